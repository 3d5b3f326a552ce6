// Stand-in for SQL Server Compact (System.Data.SqlServerCe) over SQLite, through Mono.Data.Sqlite.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();
        private string connectionString;

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// |DataDirectory| comes from the AppDomain's "DataDirectory" data and "\" reads as the
        /// path separator. The password and the other keys are not used.
        /// </summary>
        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                DbConnectionStringBuilder b = new DbConnectionStringBuilder { ConnectionString = value };
                string path = ((string)b["Data Source"]).Replace("|DataDirectory|", (string)AppDomain.CurrentDomain.GetData("DataDirectory"));
                Inner.ConnectionString = "Data Source=" + path.Replace('\\', '/') + ";FailIfMissing=True";
            }
        }

        public override string Database { get { return ""; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }
        public new SqlCeTransaction BeginTransaction() { return new SqlCeTransaction(this); }
        public new SqlCeCommand CreateCommand() { return new SqlCeCommand(null, this); }
        /// <summary>
        /// The isolation level is dropped in this stub, unlike SQL Server Compact, which begins the
        /// transaction at the level asked for.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return BeginTransaction(); }
        protected override DbCommand CreateDbCommand() { return CreateCommand(); }
    }

    public sealed class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection connection;
        internal readonly SqliteTransaction Inner;

        internal SqlCeTransaction(SqlCeConnection connection)
        {
            this.connection = connection;
            Inner = connection.Inner.BeginTransaction();
        }

        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        protected override DbConnection DbConnection { get { return connection; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
    }

    public sealed class SqlCeCommand : DbCommand
    {
        // One pass over the text: string literals are kept, and the SQL Server Compact forms that
        // SQLite lacks are rewritten.
        private static readonly Regex Dialect = new Regex(
            @"(?<lit>'(?:[^']|'')*')|(?<pos>\?)|\bTOP\s*\(\s*(?<top>\d+)\s*\)\s*|(?<cat>\+(?=\s*')|(?<='\s*)\+)|(?<info>\bINFORMATION_SCHEMA\.COLUMNS\b)",
            RegexOptions.IgnoreCase);

        private const string Columns = "(SELECT m.name COLLATE NOCASE AS TABLE_NAME, c.name COLLATE NOCASE AS COLUMN_NAME " +
                                       "FROM sqlite_master m, pragma_table_info(m.name) c WHERE m.type = 'table')";

        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();
        private SqlCeConnection connection;
        private SqlCeTransaction transaction;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            this.connection = connection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        /// <summary>
        /// CommandType is stored but never read by ToSqlite, so TableDirect has no effect, and it
        /// starts at 0 rather than at Text as it does in SQL Server Compact.
        /// </summary>
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new SqlCeParameterCollection Parameters { get { return parameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbConnection DbConnection { get { return connection; } set { connection = (SqlCeConnection)value; } }
        protected override DbTransaction DbTransaction { get { return transaction; } set { transaction = (SqlCeTransaction)value; } }
        public override void Cancel() { }
        /// <summary>
        /// Prepare does nothing in this stub, while SQL Server Compact compiles the command on the
        /// data source; here every execution builds a new SQLite command through ToSqlite.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new SqlCeParameter(); }

        public new SqlCeDataReader ExecuteReader() { return new SqlCeDataReader(ToSqlite().ExecuteReader()); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return ToSqlite().ExecuteReader(behavior); }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = ToSqlite())
                return cmd.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand cmd = ToSqlite())
                return cmd.ExecuteScalar();
        }

        /// <summary>
        /// TOP (n) becomes LIMIT n, + next to a string literal becomes ||, INFORMATION_SCHEMA.COLUMNS
        /// reads SQLite's table info, and the n-th ? marker takes the n-th parameter's name.
        /// Names without @ get it; DateTime values go as 'yyyy-MM-dd HH:mm:ss' text.
        /// </summary>
        private SqliteCommand ToSqlite()
        {
            int position = 0;
            string limit = "";
            string sql = Dialect.Replace(CommandText, m =>
            {
                if (m.Groups["pos"].Success) return NameOf(parameters[position++]);
                if (m.Groups["top"].Success) { limit = " LIMIT " + m.Groups["top"].Value; return ""; }
                if (m.Groups["cat"].Success) return "||";
                if (m.Groups["info"].Success) return Columns;
                return m.Value;
            });
            SqliteCommand cmd = new SqliteCommand(sql + limit, connection.Inner, transaction == null ? null : transaction.Inner);
            foreach (SqlCeParameter p in parameters)
            {
                // The format drops fractions of a second, which SQL Server Compact keeps in its
                // datetime values.
                object value = p.Value is DateTime ? ((DateTime)p.Value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : p.Value;
                cmd.Parameters.Add(new SqliteParameter(NameOf(p), value ?? DBNull.Value));
            }
            return cmd;
        }

        internal static string NameOf(DbParameter p)
        {
            return p.ParameterName.StartsWith("@") ? p.ParameterName : "@" + p.ParameterName;
        }
    }

    public sealed class SqlCeParameter : DbParameter
    {
        public SqlCeParameter() { }

        public SqlCeParameter(string parameterName, SqlDbType dbType)
        {
            // The SqlDbType argument is ignored in this stub, unlike SQL Server Compact, which
            // sets the parameter's type from it.
            ParameterName = parameterName;
        }

        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() { }
    }

    public sealed class SqlCeParameterCollection : DbParameterCollection
    {
        private readonly List<SqlCeParameter> items = new List<SqlCeParameter>();

        public SqlCeParameter Add(SqlCeParameter value) { items.Add(value); return value; }
        public SqlCeParameter Add(string parameterName, SqlDbType type) { return Add(new SqlCeParameter(parameterName, type)); }

        public SqlCeParameter Add(string parameterName, SqlDbType type, int size, string sourceColumn)
        {
            return Add(new SqlCeParameter(parameterName, type) { Size = size, SourceColumn = sourceColumn });
        }

        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            return Add(new SqlCeParameter { ParameterName = parameterName, Value = value });
        }

        public override int Add(object value) { items.Add((SqlCeParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains((SqlCeParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override int Count { get { return items.Count; } }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }
        public override int IndexOf(object value) { return items.IndexOf((SqlCeParameter)value); }

        /// <summary>
        /// Names match with or without the leading @.
        /// </summary>
        public override int IndexOf(string parameterName)
        {
            string name = parameterName.StartsWith("@") ? parameterName : "@" + parameterName;
            return items.FindIndex(p => string.Equals(SqlCeCommand.NameOf(p), name, StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value) { items.Insert(index, (SqlCeParameter)value); }
        public override void Remove(object value) { items.Remove((SqlCeParameter)value); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        protected override void SetParameter(int index, DbParameter value) { items[index] = (SqlCeParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = (SqlCeParameter)value; }
        public override object SyncRoot { get { return ((ICollection)items).SyncRoot; } }
    }

    public sealed class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter() { }

        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public new SqlCeCommand SelectCommand
        {
            get { return (SqlCeCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }
    }

    /// <summary>
    /// Only name indexing, Read and Close exist here, whereas the SQL Server Compact reader is a
    /// full DbDataReader; DbDataAdapter.Fill gets the SQLite reader from ExecuteDbDataReader
    /// instead.
    /// </summary>
    public sealed class SqlCeDataReader
    {
        private readonly SqliteDataReader inner;

        internal SqlCeDataReader(SqliteDataReader inner)
        {
            this.inner = inner;
        }

        public object this[string name] { get { return inner[name]; } }
        public bool Read() { return inner.Read(); }
        public void Close() { inner.Close(); }
    }
}
