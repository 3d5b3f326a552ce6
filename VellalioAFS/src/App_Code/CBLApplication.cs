/*
 * Keeps the application's shared state in static fields and drives synchronisation with a SOAP web
 * service. SynchronizeDbValues checks the network, attaches a client certificate, refreshes the
 * stored user, uploads pending history rows and then bulk-inserts the data set the service
 * returns. The single AFS_settings row is read and written through GetSettings and UpdateSettings.
 * That row carries the port, the sync date, the application status and the user serialized with
 * BinaryFormatter. Other helpers decide whether a sync or an update is due by comparing the stored
 * sync date, or the AFS_update version, with the running assembly's version. Because everything is
 * static, every caller in the process sees the same values.
 */
using System;
using System.Data.SqlServerCe;
using System.Data;
using System.Text;
using System.Runtime.InteropServices; //To allow Win32 DLL import
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Security.Cryptography;
using Vellalio.AFS.App_Code.Common;
using Vellalio.App_Misc;
using Vellalio.AFS.Sync;

namespace Vellalio.AFS.App_Code
{
    /// <summary>
    /// CBLApplication is the application class to be used when running the Service Pocket PC software
    /// on a device that has a cable connection to a Vellalio AC-300 or AC-500 CBL.
    /// </summary>
    public class CBLApplication
    {
        public const string vbCrLf = "\r\n";
        /// <summary>
        /// Folder that SynchronizeDbValues joins with a fixed file name to find the client
        /// certificate; it must be set before a sync, or the path becomes just a leading backslash
        /// and the file name.
        /// </summary>
        public static string DataDirectory { get; set; }

        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(CBLApplication));

        /// <summary>
        /// Values that StatusMsg compares against ApplicationStatus; ApplicationStatus is a plain
        /// int, so it can also hold values outside these three, including its initial 0.
        /// </summary>
        public enum StatusSync
        {
            SyncOk = 1,
            SyncNotComplete = 2,
            NoSync = 3
        }
        /// <summary>
        /// Starts at 0, which matches no StatusSync member, so StatusMsg returns the unknown text
        /// until a caller sets ApplicationStatus.
        /// </summary>
        private static int status = 0;
        private static string productNo = string.Empty;
        private static string seriesNo = string.Empty;
        private static string desc = string.Empty;
        private static bool piExists = false;
        private static bool fakeCBL = false;
        private static bool allValuesSynchronized = true;

        public static int ApplicationStatus
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        /// <summary>
        /// Maps the numeric ApplicationStatus to a resource string; for example 2 yields the
        /// not-complete text, while 0 or any other unlisted number falls through to the unknown
        /// text.
        /// </summary>
        public static string StatusMsg
        {
            get
            {
                switch (ApplicationStatus)
                {
                    case (int)StatusSync.SyncOk:
                        return Vellalio.AFS.Properties.Resources.StatusSyncOk;
                    case (int)StatusSync.SyncNotComplete:
                        return Vellalio.AFS.Properties.Resources.StatusSyncNotComplete;
                    case (int)StatusSync.NoSync:
                        return Vellalio.AFS.Properties.Resources.StatusNoSync;
                    default:
                        return Vellalio.AFS.Properties.Resources.StatusUnknown;
                }
            }
        }

        /// <summary>
        /// Builds a one-line summary from the stored user plus the static Description and
        /// SeriesNumber; when the user cannot be read, RetrieveAndDeserialize returns a new
        /// CBLUser, so Id and Active both print as 0.
        /// </summary>
        public static string GetAppInfo()
        {
            CBLUser usrTmp = RetrieveAndDeserialize();
            return "Technician: " + usrTmp.Id.ToString() + ", Active: " + usrTmp.Active.ToString() + " Product: " + Description + " Serial number: " + SeriesNumber;
        }

        public static string ProductNumber
        {
            get
            {
                return CBLApplication.productNo;
            }
            set
            {
                CBLApplication.productNo = value;
            }
        }

        public static string SeriesNumber
        {
            get
            {
                return CBLApplication.seriesNo;
            }
            set
            {
                CBLApplication.seriesNo = value;
            }
        }

        public static string Description
        {
            get
            {
                return CBLApplication.desc;
            }
            set
            {
                CBLApplication.desc = value;
            }
        }



        /// <summary>
        /// The data-event which indicates that the data retrieval from Vellalio has completed.
        /// </summary>
        public static event EventHandler RetrieveCompleted;

        /// <summary>
        /// The data-event which indicates that the data retrieved from Vellalio has been saved.
        /// </summary>
        public static event EventHandler SaveCompleted;

        /// <summary>
        /// Asks sensapi whether any network connection is alive; flags is passed by reference so
        /// the native call can fill in NetworkAliveState bits, but only the boolean result is
        /// returned.
        /// </summary>
        public static bool IsConnected()
        {
            NetworkAliveState flags = new NetworkAliveState();
            return IsNetworkAlive(ref flags);
        }






        //Important! NetworkAliveState. Don't use ! to detect network. 
        //Ex. IsNetworkAlive Returns 1 - regardless of whether Wide Area Network (WAN) connections exist. Introduced in: Windows CE 4.2
        public enum NetworkAliveState
        {
            NETWORK_ALIVE_LAN = 0x00000001, //Returns TRUE if there are any operational, non-RAS network connections on the device
            NETWORK_ALIVE_WAN = 0x00000002, //Returns TRUE if there are any known, operational RAS connections present
            NETWORK_ALIVE_AOL = 0x00000004//Note: a Windows CE 5.0-based device will treat a connected ActiveSync session as LAN.
        }

        [DllImport("sensapi.dll", CharSet = CharSet.Ansi)]
        static extern bool IsNetworkAlive(ref NetworkAliveState flags); //CharSet Ansi and return 1 = true or 0 = false.

        /// <summary>
        /// The native call writes InternetConnectionState bits into flags; ReservedValue is passed
        /// straight through to it.
        /// </summary>
        [DllImport("wininet.dll")]
        public static extern bool InternetGetConnectedState(ref InternetConnectionState flags, int ReservedValue);
        /// <summary>
        /// Bit flags that can be combined; for example a configured LAN connection reports 0x2 |
        /// 0x40 = 0x42.
        /// </summary>
        public enum InternetConnectionState : int
        {
            INTERNET_CONNECTION_MODEM = 0x1, INTERNET_CONNECTION_LAN = 0x2, INTERNET_CONNECTION_PROXY = 0x4, INTERNET_RAS_INSTALLED = 0x10, INTERNET_CONNECTION_OFFLINE = 0x20, INTERNET_CONNECTION_CONFIGURED = 0x40
        }
        /// <summary>
        /// Returns the native result code; SetLastError lets a caller read
        /// Marshal.GetLastWin32Error afterwards.
        /// </summary>
        [DllImport("wininet.dll", SetLastError = true)]
        public static extern int InternetAttemptConnect(uint res);

        public static bool PeriodicInspectionExists
        {
            get
            {
                return piExists;
            }
            set
            {
                piExists = value;
            }
        }

        public static bool FakeCBLConnection
        {
            get
            {
                return fakeCBL;
            }
        }

        public static bool AllValuesSynchronized
        {
            get
            {
                return allValuesSynchronized;
            }
            set
            {
                allValuesSynchronized = value;
            }
        }

        /// <summary>
        /// Raise an event to indicate that the retrieve information from web service has completed.
        /// </summary>
        protected static void OnRetrieveCompletion(CBLEventArgs e)
        {
            // The null check avoids a NullReferenceException when nobody has subscribed; sender is
            // null because the event is static.
            if (RetrieveCompleted != null)
            {
                RetrieveCompleted(null, e);
            }
        }

        /// <summary>
        /// Raise an event to indicate that the retrieved data from Vellalio has been saved.
        /// </summary>
        protected static void OnSaveCompletion(CBLEventArgs e)
        {
            // Same pattern as OnRetrieveCompletion, raised with a null sender.
            if (SaveCompleted != null)
            {
                SaveCompleted(null, e);
            }
        }

        /// <summary>
        /// Returns false without calling the service when the network check fails, or when the
        /// refreshed user's Active is not 1. Returns true only when both the history upload and the
        /// bulk insert report success. Any exception is logged together with the certificate path
        /// and rethrown to the caller.
        /// </summary>
        public static bool SynchronizeDbValues()
        {
            bool returnValue = false;
            DataSet responseDs = null;
            string xcPath = string.Empty;
            logger.Info("SynchronizeDbValues");
            try
            {
                if (CBLApplication.IsConnected())
                {
                    AfsService AfsServiceObject = new AfsService();

                    System.Security.Cryptography.X509Certificates.X509Certificate store;

                    // The certificate file must sit directly inside DataDirectory.
                    xcPath = CBLApplication.DataDirectory + @"\" + "304e746b74236e39.crt";

                    // Loaded through the constructor: Mono refuses Import on an existing certificate object.
                    store = new System.Security.Cryptography.X509Certificates.X509Certificate(xcPath, "CERTIFICATE_PASSWORD", System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.DefaultKeySet);
                    // Attaching the certificate to the proxy means every later SOAP call in this
                    // method presents it.
                    AfsServiceObject.ClientCertificates.Add(store);

                    // Only the local user's Id is used; if reading fails the blank user's Id of 0
                    // is what gets sent to GetUserInfo.
                    CBLUser userTmpLocal = RetrieveAndDeserialize();

                    CBLUser userTmpRemote = AfsServiceObject.GetUserInfo(userTmpLocal.Id);

                    // The server's copy replaces the stored user before the Active check, so a
                    // deactivation is saved locally even though no data is exchanged afterwards.
                    SerializeAndSave(userTmpRemote);

                    //Check if user is activated
                    if (userTmpRemote.Active == 1)
                    {
                        //Save syncronization history
                        responseDs = new DataSet();
                        // History rows flagged update_required = 1 and their ELT child rows are
                        // merged into one data set, so both tables go to the server in a single
                        // call.
                        responseDs.Merge(CBLApplication.GetHistory());
                        responseDs.Merge(CBLApplication.GetEltHistory());

                        // The entry assembly's Major, Minor and Revision numbers accompany the
                        // upload.
                        returnValue = AfsServiceObject.SaveHistoryForSpecificClient(
                         responseDs, CBLApplication.ClientVersion.Major, CBLApplication.ClientVersion.Minor, CBLApplication.ClientVersion.Revision);
                        // SaveCompleted fires after the upload whether or not it succeeded, with
                        // null event args.
                        CBLApplication.OnSaveCompletion(null);

                        // Sync data is requested only after a successful upload; otherwise
                        // responseDs still holds the uploaded history and is not saved, because of
                        // the check below.
                        if (returnValue)
                        {
                            //Get all relevant data from master!
                            responseDs = AfsServiceObject.GetSyncDataForSpecificClient(
                                CBLApplication.ClientVersion.Major, CBLApplication.ClientVersion.Minor, CBLApplication.ClientVersion.Revision);


                        }

                        // RetrieveCompleted fires even when no data was requested.
                        CBLApplication.OnRetrieveCompletion(null);

                        if (returnValue)
                        {
                            // The method's result becomes the bulk insert's outcome, replacing the
                            // upload's true.
                            returnValue = CBLApplication.SaveSyncData(responseDs);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The certificate path is logged because loading that file is one of the steps
                // that can throw here.
                logger.Error("Could not synchronize data with Vellalio. Certificatepath: " + xcPath, e);
                throw e;
            }
            return returnValue;
        }
         
        /// <summary>
        /// Save data.
        /// </summary>
        private static bool SaveSyncData(DataSet ds)
        {
            try
            {
                // GetSize runs before Debug is called, so the data set is serialized once here
                // whatever the log level.
                logger.Debug("Size of retrieved data from Vellalio in bytes = " + GetSize(ds));
                // Returns DbHandler.InsertMassiveBulk's result; any exception from it reaches
                // SynchronizeDbValues.
                return DbHandler.InsertMassiveBulk(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// GetHistory.
        /// </summary>
        private static DataSet GetHistory()
        {
            // Selects every history row still flagged update_required = 1, oldest log_date first;
            // the second argument names the DataTable in the returned set, as GetSettingsTable
            // relies on.
            DbHandler dh = new DbHandler("SELECT * FROM AFS_history WHERE update_required = 1 " + 
                                         "ORDER BY log_date", "AFS_history", false, true);
            return dh.GetDataSet();
        }

        /// <summary>
        /// GetELTHistory
        /// </summary>
        private static DataSet GetEltHistory()
        {
            // Picks the ELT rows that belong to those same flagged histories; coalesce turns a
            // null elt_replaced into 0.
            DbHandler dh = new DbHandler("SELECT history_elt_id, history_id, elt_list_id, elt_serial_number, coalesce(elt_replaced,0) as elt_replaced " +
                                         "FROM AFS_history_elt WHERE history_id IN (SELECT history_id FROM AFS_history WHERE update_required = 1)", "AFS_history_elt", false, true);
            return dh.GetDataSet();
        }
        //************************ Settings *********************

        public static AFSSettings GetSettings()
        {
            // Returns null when AFS_settings yields no table or no rows; only the first row is
            // read.
            AFSSettings setting = null;
            DataTable dtSettings = GetSettingsTable();
            if (dtSettings != null && dtSettings.Rows.Count > 0)
            {
                setting = new AFSSettings(Convert.ToInt32(dtSettings.Rows[0]["settings_id"]));
                // A DBNull port_number becomes -1.
                setting.PortNumber = dtSettings.Rows[0]["port_number"] is System.DBNull ? -1 : Convert.ToInt32(dtSettings.Rows[0]["port_number"]);
                setting.SyncDate = dtSettings.Rows[0]["sync_date"] == null ? DateTime.MinValue : Convert.ToDateTime(dtSettings.Rows[0]["sync_date"]);
                setting.ApplicationStatus = dtSettings.Rows[0]["app_status"] is System.DBNull ? -1 : Convert.ToInt32(dtSettings.Rows[0]["app_status"]);
                // AFSSettings.Status maps any number outside AppStatus to NotRegistered; for
                // example a DBNull app_status gives -1 and therefore NotRegistered.
                setting.Status = (AFSSettings.AppStatus)setting.ApplicationStatus; 
                // user_info holds the BinaryFormatter bytes written by SerializeAndSave.
                setting.UserInfo = dtSettings.Rows[0]["user_info"] is System.DBNull ? null : (byte[])dtSettings.Rows[0]["user_info"];
            }
            return setting;
        }

        /// <summary>
        /// Updates the row chosen by SettingsId and throws unless exactly one row changed.
        /// user_info is written only when UserInfo is non-null, so passing null leaves the stored
        /// user as it was.
        /// </summary>
        public static void UpdateSettings(AFSSettings setting)
        {
            string sql = "UPDATE [AFS_settings] set " +
                         "port_number = @portNumber, sync_date = @syncDate, app_status = @appStatus " +
                         ((setting.UserInfo != null) ? ",user_info = @userInfo " : "") +
                         " where settings_id = @settingsId";
            DbHandler dh = new DbHandler(sql, "Settings", false, true);
            dh.AddParameter("@portNumber", SqlDbType.Int, setting.PortNumber);
            dh.AddParameter("@syncDate", SqlDbType.NVarChar, setting.SyncDate);
            dh.AddParameter("@appStatus", SqlDbType.Int, setting.ApplicationStatus);
            if (setting.UserInfo != null)
                dh.AddParameter("@userInfo", SqlDbType.Image, setting.UserInfo);
            dh.AddParameter("@settingsId", SqlDbType.Int, setting.SettingsId);
            if (dh.Update() != 1)
            {
                throw new Exception("Error updating settings");
            }
        }

        /// <summary>
        /// Returns null when DbHandler yields no data set; a data set without a table of this name
        /// also gives null, from the Tables indexer.
        /// </summary>
        private static DataTable GetSettingsTable()
        {
            string tableName = "Settings";
            DbHandler dh = new DbHandler("SELECT * FROM AFS_settings", tableName, false, true);
            DataSet dsSettings = dh.GetDataSet();
            if (dsSettings != null)
                return dsSettings.Tables[tableName];
            else
                return null;
        }

        private static DataTable GetUpdateTable()
        {
            string tableName = "Update";
            // TOP (1) keeps a single active update row; with no ORDER BY, which row that is when
            // several are active is left to the database.
            DbHandler dh = new DbHandler("SELECT TOP (1) * FROM AFS_update where (active = 1)", tableName, false, true);
            DataSet dsUpdate = dh.GetDataSet();
            if (dsUpdate != null)
                return dsUpdate.Tables[tableName];
            else
                return null;
        }

        /// <summary>
        /// Returns null when no active update row exists.
        /// </summary>
        public static AFSUpdate GetUpdate()
        {
            AFSUpdate update = null;
            DataTable dtUpdate = GetUpdateTable();
            if (dtUpdate != null && dtUpdate.Rows.Count > 0)
            {
                update = new AFSUpdate(Convert.ToInt32(dtUpdate.Rows[0]["id"]));
                update.Active = dtUpdate.Rows[0]["active"] == null ? -1 : Convert.ToInt32(dtUpdate.Rows[0]["active"]);
                update.Source = dtUpdate.Rows[0]["source"] == null ? string.Empty : Convert.ToString(dtUpdate.Rows[0]["source"]);
                update.ContactInfo = dtUpdate.Rows[0]["contact_info"] == null ? string.Empty : Convert.ToString(dtUpdate.Rows[0]["contact_info"]);
                update.ContactNumber = dtUpdate.Rows[0]["contact_number"] == null ? string.Empty : Convert.ToString(dtUpdate.Rows[0]["contact_number"]);
                update.EmailRegex = dtUpdate.Rows[0]["preg_match"] == null ? string.Empty : Convert.ToString(dtUpdate.Rows[0]["preg_match"]);
                try
                {
                    // Version text that cannot be parsed, such as an empty string, lands in the
                    // catch and becomes version 0.0.
                    update.Version = dtUpdate.Rows[0]["version"] == null ? null : new Version(Convert.ToString(dtUpdate.Rows[0]["version"]));
                }
                catch
                {
                    update.Version = new Version();
                }
            }
            return update;
        }

        /// <summary>
        /// Throws unless exactly one row matched update.ID; update.Version must not be null,
        /// because ToString is called on it.
        /// </summary>
        public static void UpdateUpdate(AFSUpdate update)
        {
            string sql = "UPDATE [AFS_update] set " +
                         "version = @version, source = @source, active = @active, contact_info = @contact_info, contact_number = @contact_number, preg_match = @preg_match " + 
                         "where id = @id";
            DbHandler dh = new DbHandler(sql, "Update", false, true);
            dh.AddParameter("version", SqlDbType.NVarChar,  update.Version.ToString());
            dh.AddParameter("source", SqlDbType.NVarChar, update.Source);
            dh.AddParameter("active", SqlDbType.Int, update.Active);
            dh.AddParameter("contact_info", SqlDbType.NVarChar, update.ContactInfo);
            dh.AddParameter("contact_number", SqlDbType.NVarChar, update.ContactNumber);
            dh.AddParameter("preg_match", SqlDbType.NVarChar, update.EmailRegex);
            dh.AddParameter("id", SqlDbType.Int, update.ID);
            if (dh.Update() != 1)
                throw new Exception("Error updating update");
        }

        /// <summary>
        /// True when no sync has been recorded (SyncDate equals DateTime.MinValue), or when at
        /// least one calendar month has passed since the last one. AddMonths clamps to the end of
        /// the month, so a sync on the 31st becomes due on the 30th of a 30-day month. syncDate
        /// receives the stored value in both cases. A settings row must exist, because GetSettings
        /// returns null otherwise.
        /// </summary>
        public static bool NeedToSynchronize(ref DateTime syncDate)
        {
            bool needToSync = false;
            AFSSettings setting = GetSettings();
            if (setting.SyncDate.Equals(DateTime.MinValue))
            {
                syncDate = DateTime.MinValue;
                needToSync = true;
            }
            else
            {
                syncDate = setting.SyncDate;
                // GetDecryptedDate returns its argument unchanged, so this is the stored date plus
                // one month.
                DateTime encryptedDate = GetDecryptedDate(setting.SyncDate).AddMonths(1);
                DateTime currentDate = DateTime.Now;
                if (currentDate.CompareTo(encryptedDate) >= 0)
                    needToSync = true;
            }

            return needToSync;

        }

        /// <summary>
        /// Stamps the settings row with the current local time and returns that same value.
        /// </summary>
        public static DateTime SetSyncDate()
        {
            AFSSettings setting = GetSettings();
            setting.SyncDate = DateTime.Now;
            CBLApplication.UpdateSettings(setting);
            return setting.SyncDate;
        }

        private static DateTime GetDecryptedDate(DateTime encryptedDate)
        {
            return encryptedDate;
        }

       

        /// <summary>
        /// Counts the whole days since the stored sync date, truncating; 2 days and 23 hours gives
        /// 2, and a never-set MinValue gives a very large count.
        /// </summary>
        public static int GetDays(DateTime syncDate)
        {
            AFSSettings setting = GetSettings();
            syncDate = setting.SyncDate;
            DateTime encryptedDate = GetDecryptedDate(setting.SyncDate);
            DateTime currentDate = DateTime.Now;
            return ((TimeSpan)(currentDate - encryptedDate)).Days;
        }

        /// <summary>
        /// True when there is no active update row, or when its Major or Minor differs from the
        /// running assembly. Build and Revision are ignored, so 2.3.7 against 2.3.1 gives false but
        /// 2.4.0 against 2.3.9 gives true.
        /// </summary>
        public static bool NeedToUpdate()
        {
            bool needToUpdate = false;
            AFSUpdate update = GetUpdate();
            Version version = ClientVersion;

            if (update==null || update.Version.Major != version.Major || update.Version.Minor != version.Minor)
                needToUpdate = true;

            return needToUpdate;
        }

        /// <summary>
        /// Only Status OK (0) counts as registered; WaitingForRegCode and NotRegistered both give
        /// false.
        /// </summary>
        public static bool IsRegistered()
        {
            
            AFSSettings setting = GetSettings();
            return (setting.Status == AFSSettings.AppStatus.OK);

        }

        //******************** Serialize/Deserialize user ********************

        /// <summary>
        /// BinaryFormatter.Serialize user
        /// </summary>
        public static void SerializeAndSave(CBLUser u)
        {
            // Any exception from serializing or saving is caught here and not passed on to the
            // caller.
            MemoryStream stream = new MemoryStream();
            try
            {
                BinaryFormatter binSer = new BinaryFormatter();

                // Code to serialize the array.
                binSer.Serialize(stream, u);
                stream.Seek(0, SeekOrigin.Begin);
                AFSSettings setting = GetSettings();
                setting.UserInfo = stream.ToArray();
                // UpdateSettings includes the user_info column, because UserInfo is now non-null.
                CBLApplication.UpdateSettings(setting);
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }
            finally
            {
                stream.Close();
            }
        }
        /// <summary>
        /// BinaryFormatter.Serialize user. Special case for setting the status to 0 when a new Service App has been applied.
        /// </summary>
        public static void SerializeAndSaveForDebug(CBLUser u)
        {
            // Same as SerializeAndSave, but the same update also writes ApplicationStatus 0, so
            // IsRegistered reads true after a later GetSettings.
            MemoryStream stream = new MemoryStream();
            try
            {
                BinaryFormatter binSer = new BinaryFormatter();

                // Code to serialize the array.
                binSer.Serialize(stream, u);
                stream.Seek(0, SeekOrigin.Begin);
                AFSSettings setting = GetSettings();
                setting.UserInfo = stream.ToArray();
                setting.ApplicationStatus=(int)AFSSettings.AppStatus.OK;
                CBLApplication.UpdateSettings(setting);
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }
            finally
            {
                stream.Close();
            }
        }


        /// <summary>
        /// BinaryFormatter.Deserialize user
        /// </summary>
        public static CBLUser RetrieveAndDeserialize()
        {
            // Returns a new, empty CBLUser instead of throwing when user_info is missing, is not a
            // byte array, or cannot be deserialized.
            MemoryStream memoryStream = new MemoryStream();
            CBLUser user = new CBLUser();
            try
            {

                // The query has no WHERE clause; the settings table is read as if it holds a
                // single row.
                DbHandler dh = new DbHandler("SELECT user_info from [AFS_settings]", "Settings", false, true);
                byte[] settingStream = (byte[])dh.GetSingleValue();
                memoryStream.Write(settingStream, 0, settingStream.Length);
                memoryStream.Seek(0, SeekOrigin.Begin);
                BinaryFormatter binFormatter = new BinaryFormatter();
                user = (CBLUser)binFormatter.Deserialize(memoryStream);
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }
            finally
            {
                memoryStream.Close();
            }
            return user;
        }
        /// <summary>
        /// Makes a HelloWorld round trip with a 7000 ms timeout; any exception, a timeout included,
        /// is logged as a warning and reported as false.
        /// </summary>
        public static bool IsConnectedToWS()
        {
            try
        {
                AfsService AfsServiceObject = new AfsService() { Timeout = 7000 };
               
                AfsServiceObject.HelloWorld();
            return true;
        }
        catch (Exception e)
        {
                logger.Warn("Could not contact web service", e);
            return false;
        }
        }
        /// <summary>
        /// This method checks if the technician is suspended.
        /// </summary>
        public static bool IsSuspended()
        {
            // Only Active == 0 counts as suspended; when no user can be read, the blank user's
            // Active is also 0, so that case reports true as well.
            try
            {
                CBLUser u = RetrieveAndDeserialize();
                if( u.Active == 0)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                logger.Warn("Could not check for IsSuspended", e);
            }
            return false;
        }

        /// <summary>
        /// Returns a date string made of the short date and the short time.
        /// </summary>
        public static string FormatDate(DateTime date)
        {
            // Both parts use the current culture's short patterns.
            return (date.ToShortDateString() + " " + date.ToShortTimeString());
        }
        

        /// <summary>
        /// Measures a data set by serializing it with BinaryFormatter into memory and returning the
        /// byte count as text, so the figure is the serialized size.
        /// </summary>
        public static string GetSize(DataSet ds)
        {
            MemoryStream stream = new MemoryStream();
            BinaryFormatter binSer = new BinaryFormatter();

            binSer.Serialize(stream, ds);
            stream.Seek(0, SeekOrigin.Begin);
            byte[] byteArray = stream.ToArray();
            stream.Close();
            return byteArray.Length.ToString();
        }

        /// <summary>
        /// Record types used by GetSerialHistory, which returns information about the last serial number set.
        /// </summary>
        public enum SerialHistoryType
        {
            Scala=1,
            FileMaker=2,
            Fictitious=4
        }

        /// <summary>
        /// Filters AFS_serial_history by box number and record type. Each matching row overwrites
        /// the same fields, so the last row read wins, and with no ORDER BY that order is left to
        /// the database. With no rows, an AFSSerialHistory with default values (null strings, SnBox
        /// 0) is returned.
        /// </summary>
        public static AFSSerialHistory GetSerialHistory(int serialNumberBox, SerialHistoryType recordType)
        {
            string sql = "SELECT item_number, item_serial, record_date FROM AFS_serial_history h WHERE h.snbox = @snbox AND record_type = @record_type ";
            StringBuilder sb = new StringBuilder(sql);
            DbHandler dh = new DbHandler(sb.ToString(), "SerialHistory", false, true);
            dh.AddParameter("snbox", SqlDbType.Int, serialNumberBox);
            dh.AddParameter("record_type", SqlDbType.Int, (int)recordType);

            DataSet ds = dh.GetDataSet();

            AFSSerialHistory serNo = new AFSSerialHistory();
            if (ds.Tables[0].Rows.Count != 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    serNo.SnBox = serialNumberBox;
                    serNo.ItemNumber = row["item_number"] == null ? "" : Convert.ToString(row["item_number"]).Trim();
                    serNo.RecordDate = row["record_date"] == null ? DateTime.MinValue : Convert.ToDateTime(row["record_date"]);
                    serNo.RecordType = (int)recordType;
                    serNo.ItemSerial = row["item_serial"] == null ? "" : Convert.ToString(row["item_serial"]).Trim();
                }
            }

            return serNo;

        }

        /// <summary>
        /// Version of the entry assembly, that is, the launching executable.
        /// </summary>
        private static Version ClientVersion
        {
            get
            {
                return System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
            }
        }

        public enum HistoryType
        {
            ClearService = 1,
            ClearELT = 2,
            NewCBL = 3
        }


    }
}
