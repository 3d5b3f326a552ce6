-- Schema and seed of the local database NormeTec.sdf (SQLite, read through the SqlServerCe stand-in).
CREATE TABLE AFS_settings (
  settings_id int PRIMARY KEY,
  port_number int,
  sync_date datetime,
  app_status int,
  user_info image
);

CREATE TABLE AFS_update (
  id int PRIMARY KEY,
  version nvarchar(20),
  source nvarchar(255),
  active int,
  contact_info nvarchar(255),
  contact_number nvarchar(50),
  preg_match nvarchar(255)
);

CREATE TABLE AFS_history (
  history_id int PRIMARY KEY,
  history_type int,
  item_number nvarchar(50),
  item_serial nvarchar(50),
  data_TAAxT int,
  data_TAAxTR int,
  data_PAAxT int,
  data_PAKT int,
  data_TADT int,
  data_AAS int,
  data_ASERV int,
  data_IMED int,
  data_ALA int,
  data_AALA int,
  data_AOLA int,
  data_AABT int,
  data_AEUP int,
  data_AEDWN int,
  data_SFSTAT int,
  data_IDNR int,
  data_AOLUP int,
  data_PADT int,
  data_IMED20 int,
  data_EOL int,
  data_EOLCNT int,
  data_CLIM_1 int,
  data_CLCT int,
  data_CLIM_2 int,
  data_SINTT int,
  data_SINTAS int,
  data_CYCLET int,
  data_AFSERV int,
  data_PAOLUP int,
  log_date datetime,
  log_user int,
  update_required int
);

CREATE TABLE AFS_history_elt (
  history_elt_id int PRIMARY KEY,
  history_id int,
  elt_list_id int,
  elt_serial_number nvarchar(50),
  elt_replaced bit
);

CREATE TABLE AFS_elt_list (
  elt_list_id int PRIMARY KEY,
  elt_item_number nvarchar(50),
  item_number nvarchar(50),
  item_description nvarchar(255),
  item_serial_required bit,
  active bit,
  item_preg_match nvarchar(255),
  item_preg_match_info nvarchar(255)
);

CREATE TABLE AFS_item_number (
  item_number nvarchar(50),
  Description1 nvarchar(255),
  item_serial_min int,
  item_serial_max int
);

CREATE TABLE AFS_serial_history (
  snbox int,
  item_number nvarchar(50),
  item_serial nvarchar(50),
  record_date datetime,
  record_type int
);

CREATE TABLE AFS_default_values (
  item_number nvarchar(50) PRIMARY KEY,
  data_TAAxT int,
  data_TAAxTR int,
  data_PAAxT int,
  data_PAKT int,
  data_TADT int,
  data_AAS int,
  data_ASERV int,
  data_IMED int,
  data_ALA int,
  data_AALA int,
  data_AOLA int,
  data_AABT int,
  data_AEUP int,
  data_AEDWN int,
  data_SFSTAT int,
  data_IDNR int,
  data_AOLUP int,
  data_PADT int,
  data_IMED20 int,
  data_EOL int,
  data_EOLCNT int,
  data_CLIM_1 int,
  data_CLCT int,
  data_CLIM_2 int,
  data_SINTT int,
  data_SINTAS int,
  data_CYCLET int,
  data_AFSERV int,
  data_PAOLUP int
);

INSERT INTO AFS_settings (settings_id, port_number, sync_date, app_status, user_info)
VALUES (1, -1, '0001-01-01 00:00:00', -1, NULL);

INSERT INTO AFS_update (id, version, source, active, contact_info, contact_number, preg_match)
VALUES (1, '1.0', 'http://update.vendor-example.test/afs/', 1, 'Your local service centre', '000 000 000',
        '^[A-Za-z0-9._%+-]+@[A-Za-z0-9.-]+\.[A-Za-z]{2,}$');
