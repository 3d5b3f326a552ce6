using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Vellalio.App_Misc
{
	/// <summary>
	/// Database handler class. Common access to database and some basic functionality needed.
	/// </summary>
	public class DbHandler
	{
		// SQL Server 2000 (CE) datatypes for parameter value
		public const SqlDbType INT = SqlDbType.Int;
		public const SqlDbType VARCHAR = SqlDbType.VarChar;
		public const SqlDbType DATETIME = SqlDbType.DateTime;
		public const SqlDbType FLOAT = SqlDbType.Float;
		public const SqlDbType TEXT = SqlDbType.Text;
		public const SqlDbType UNIQUEIDENTIFIER = SqlDbType.UniqueIdentifier;
		public const SqlDbType IMAGE = SqlDbType.Image;
		public const SqlDbType BIT = SqlDbType.Bit;
		public const SqlDbType SMALLINT = SqlDbType.SmallInt;
		public const SqlDbType TINYINT = SqlDbType.TinyInt;
		public const SqlDbType DECIMAL = SqlDbType.Decimal;
		public const SqlDbType NVARCHAR = SqlDbType.NVarChar;
		public const SqlDbType MONEY = SqlDbType.Money;

		static readonly private log4net.ILog logger = log4net.LogManager.GetLogger(typeof(DbHandler));
        private SqlCeDataAdapter Adapter;
        private SqlCeDataReader Reader;
        private SqlCeCommand Cmd;
		private Connection Conn;
		private string Name;
		private bool bUseReader;
		
		public DbHandler()
		{		
			Adapter = new SqlCeDataAdapter();
			Conn = new Connection();
			Conn.SetConnection();
		}

		public DbHandler(string Qry) : this(Qry, "result", false, false)
		{
		}

		public DbHandler(string Qry, string DataName) : this(Qry, DataName, false, false)
		{
		}

		/// <summary>
		/// Class constructor.
		/// <param name="Qry">The query to run</param>
		/// <param name="DataName">A name for the result</param>
		/// <param name="UseReader">If true a datareader will be used, else a dataadapter</param>
		/// </summary>
		public DbHandler(string Qry, string DataName, bool UseReader, bool rawQuery)
		{
			try
			{
				Conn = new Connection();
				Conn.SetConnection();
				// The connection is opened here already. GetDataSet and GetSingleValue close it
				// afterwards.
				Conn.Open();				
				Cmd = new SqlCeCommand(Qry, Conn.GetConnection());

				// When rawQuery is false, the text is run as a stored procedure name rather than
				// as SQL.
				if(rawQuery)
					Cmd.CommandType = System.Data.CommandType.Text;
				else
					Cmd.CommandType = System.Data.CommandType.StoredProcedure;

				// bUseReader is only set in reader mode. In adapter mode it stays false, so the
				// parameter methods route to Adapter.SelectCommand, which here is the same Cmd
				// object.
				if(UseReader)
				{
					bUseReader = UseReader;
				}
				else
				{
					Adapter = new SqlCeDataAdapter(Cmd);
					Name = DataName;
				}
			}
			catch (Exception e)
			{
				throw new Exception("Error when creating Query " + Qry, e);
			}
		}

		/// <summary>
		/// Method to return the Dataset
		/// </summary>
		/// <returns>DataSet</returns>
		public DataSet GetDataSet()
		{
           DataSet DS = new DataSet();
		
			try
			{
				Adapter.Fill(DS, Name);
			}
			catch (Exception e)
			{
				throw new Exception("Cant GetDataSet", e);
			}
			finally
			{
                // Fill leaves an already opened connection open, so it is closed here once the
                // data has been read.
                if (Conn.GetConnection().State.Equals(System.Data.ConnectionState.Open))
                    Conn.Close();
			}
			return DS;
		}

        /// <summary>
        /// Method to return the datareader
        /// </summary>
        /// <returns>SqlCeDataReader</returns>
        public SqlCeDataReader GetDataReader()
		{
			try
			{
				if( bUseReader )
				{
					// The connection may have been closed by an earlier call on this instance, so
					// it is reopened before the reader is created.
					if(Conn.GetConnection().State == System.Data.ConnectionState.Closed)
						Conn.Open();
					
					Reader = Cmd.ExecuteReader();
				}
				else
				{
					// In adapter mode there is no reader, and this is reported as an error instead
					// of returning null.
					throw new Exception("This method should only be called when a SqlCeDataReader is used");
				}			
			}
			catch (Exception e)
			{
				throw new Exception("Error in DbHandler, GetDataReader().", e);
			}
			return Reader;
		}

		/// <summary>
		/// Method to return a single value
		/// </summary>
		/// <returns>The value as an object</returns>
		public Object GetSingleValue()
		{
			try
			{
				if(Conn.GetConnection().State == System.Data.ConnectionState.Closed)
					Conn.Open();
					
				// The connection is closed in the finally block, so the returned value must not
				// depend on an open connection.
				return Cmd.ExecuteScalar();
				
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				if(Conn.GetConnection().State == System.Data.ConnectionState.Open)
				{
					Conn.Close();
				}
			}
		}
		/// <summary>
        /// Method to clear the SqlCeCommand parameters
		/// </summary>
		public void ClearParameter()
		{
			Cmd.Parameters.Clear();
		}		


		/// <summary>
		/// Method to add a parameter to the sql stored procedure.
		/// </summary>
		/// <param name="ParamName">The name of the parameter</param>
		/// <param name="Type">The datatype of the parameter</param>
		/// <param name="Val">Value for the parameter</param>
		public void AddParameter(string ParamName, SqlDbType Type, object Val)
		{				
			try
			{
				if( bUseReader )
					Cmd.Parameters.Add(ParamName, Type).Value = Val;
				else
					Adapter.SelectCommand.Parameters.Add(ParamName, Type).Value = Val;					
			}
			catch (Exception e)
			{
				throw new Exception("Cant AddParameter", e);
			}
		}

        /// <summary>
        /// Method to change a already existing parameter
        /// </summary>
        /// <param name="ParamName">The name of the parameter</param>
        /// <param name="Val">The new value</param>
        public void SetParameter(string ParamName, object Val)
		{				
			try
			{
				if( bUseReader )
					Cmd.Parameters[ParamName].Value = Val;
				else
					Adapter.SelectCommand.Parameters[ParamName].Value = Val;					
			}
			catch (Exception e)
			{
				throw new Exception("Cant AddParameter", e);
			}
		}
		
		/// <summary>
		/// Method to add a OutputParameter parameter to the sql stored procedure.
		/// </summary>
		/// <param name="ParamName">The name of the parameter</param>
		/// <param name="Type">The datatype of the parameter</param>
		public void AddOutputParameter(string ParamName, SqlDbType Type)
		{					
			try
			{
				SqlCeParameter Parameter = new SqlCeParameter(ParamName, Type);
				Parameter.Direction = System.Data.ParameterDirection.Output;

				if( bUseReader )
					Cmd.Parameters.Add(Parameter);
				else
					Adapter.SelectCommand.Parameters.Add(Parameter);
			}	
			catch (Exception e)
			{
				throw new Exception("Error in DbHandler, AddOutputParameter(string, sqldbtype)", e);
			}
		}

		/// <summary>
		/// Method to retrive value matching a specific paramname.
		/// </summary>
		/// <param name="paramName">The parametername to look for</param>
		/// <returns>The value as an object</returns>
		public object GetParameterValue(string paramName)
		{						
			object Val = null;
			try
			{
				if( bUseReader )
					Val = Cmd.Parameters[paramName].Value;
				else
					Val = Adapter.SelectCommand.Parameters[paramName].Value;
			}
			catch (Exception e)
			{
				throw new Exception("Cant GetParameterValue", e);
			}
			return Val;
		}

		/// <summary>
		/// Method to set the name of the result
		/// </summary>
		/// <param name="NewName">The new name</param>
		public void SetName(string NewName)
		{
			Name = NewName;
		}
		
		/// <summary>
		/// Method to return the name of the result
		/// </summary>
		public string GetName()
		{
			return Name;
		}
		
		/// <summary>
		/// This method enables the option of a new query for using the class.
		/// </summary>
		public void SetQuery(string query, CommandType cmdType)
		{
            // In adapter mode the adapter takes the new command too, so that the parameter
            // methods reach the command that runs.
            Cmd = new SqlCeCommand(query, Conn.GetConnection());
			Cmd.CommandType = cmdType;
			if (!bUseReader)
				Adapter.SelectCommand = Cmd;
		}

		/// <summary>
        /// Wrapper method for the SqlCeCommands ExecuteNonQuery
        /// </summary>
		/// <returns>The number of affected records</returns>
		public int Update()
		{		
			int Num = 0;
			try
			{
				if(Conn.GetConnection().State == System.Data.ConnectionState.Closed)
					Conn.Open();
					
				// Output parameter values are available on the command after this call, even
				// though the connection is closed afterwards.
				Num = Cmd.ExecuteNonQuery();                
			}
			catch(Exception e)
			{
                logger.Error("DbHandler, Update. " + e.Message, e);
				throw new Exception("Cant Update database", e);
			}
			finally
			{
				if(Conn.GetConnection().State != System.Data.ConnectionState.Closed)
					Conn.Close();
			}
			return Num;
		}

        /// <summary>
        /// Insert a DataSet into a Sql Server CE 3 database.
        /// Every Table in the DataSet must have a primary key attached and
        /// match the database table both in schema and name (not case sensetive).
        /// </summary>
        public static bool InsertMassiveBulk(DataSet ds)
        {            
            SqlCeConnection conn = new SqlCeConnection("Data Source=|DataDirectory|\\NormeTec.sdf;Password=<password>;Persist Security Info=True");
            conn.Open();
            // The deletes and inserts share one transaction, so a failure on any table rolls every
            // table back to its earlier contents.
            SqlCeTransaction tx = conn.BeginTransaction();            
            try
            {
                //empty tables before the insert
                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    DataTable table = ds.Tables[i];
                    SqlCeCommand deleteCmd = conn.CreateCommand();
                    // Every table named in the DataSet is emptied first, so rows absent from the
                    // downloaded data are removed. A closing bracket in the name is doubled so the
                    // name stays inside the [ ] quoting.
                    deleteCmd.CommandText = "DELETE FROM [" + table.TableName.Replace("]", "]]") + "]";
                    deleteCmd.Transaction = tx;
                    deleteCmd.ExecuteNonQuery();
                }
                DbHandler.DataSet2SQLCE(ds, ref conn, ref tx);
                tx.Commit();
            }
            catch (Exception ex)
            {
                // Rollback undoes the deletes as well, so the database is never left with emptied
                // tables after a failed insert.
                tx.Rollback();
                throw new Exception("Error inserting data.", ex);
            }
            finally
            {
                conn.Close();
            }
            
            // This only returns true. Every failure reaches the caller as an exception.
            return true;
        }


        /// <summary>
        /// This maps a .NET column type to the parameter type used for the bulk insert. Unsigned
        /// types map to the signed type of the same size, decimal maps to Money, string maps to
        /// NText and byte[] maps to Image. Any other type throws.
        /// </summary>
        public static System.Data.SqlDbType GetSQLType(Type t)
        {
            if (t == typeof(sbyte))
                return SqlDbType.TinyInt;
            else if (t == typeof(short))
                return SqlDbType.SmallInt;
            else if (t == typeof(int))
                return SqlDbType.Int;
            else if (t == typeof(long))
                return SqlDbType.BigInt;
            else if (t == typeof(byte))
                return SqlDbType.TinyInt;
            else if (t == typeof(ushort))
                return SqlDbType.SmallInt;
            else if (t == typeof(uint))
                return SqlDbType.Int;
            else if (t == typeof(ulong))
                return SqlDbType.BigInt;
            else if (t == typeof(float))
                return SqlDbType.Real;
            else if (t == typeof(double))
                return SqlDbType.Float;
            else if (t == typeof(decimal))
                return SqlDbType.Money;
            else if (t == typeof(bool))
                return SqlDbType.Bit;
            else if (t == typeof(Guid))
                return SqlDbType.UniqueIdentifier;
            else if (t == typeof(byte[]))
                return SqlDbType.Image;
            else if (t == typeof(string))
                return SqlDbType.NText;
            else if (t == typeof(DateTime))
                return SqlDbType.DateTime;
            else if (t == typeof(char))
                return SqlDbType.NChar;
            else if (t == typeof(byte[]))
                return SqlDbType.Binary;
            else
                throw new Exception("Unable to get matching SQL CE type for type " + t.Name);
        }

       

        public static void DataSet2SQLCE(DataSet data, ref SqlCeConnection con,
                                                    ref SqlCeTransaction tx)
        {
            foreach (DataTable table in data.Tables)
            {
                // The adapter's Update only inserts rows whose state is Added. Rows that were
                // loaded and accepted are Unchanged, so they are marked Added here. SetAdded only
                // accepts Unchanged rows and throws for any other state.
                for (int i = 0; i < table.Rows.Count; i++)
                    table.Rows[i].SetAdded();

                SqlCeCommand cmd = con.CreateCommand();
                cmd.Transaction = tx;

                StringBuilder sb = new StringBuilder(1024);
                SqlCeDataAdapter a = new SqlCeDataAdapter();

                sb.Remove(0, sb.Length);
                sb.Append("Insert Into ");
                sb.Append(table.TableName);
                sb.Append(" (");
                int numValues = 0;
                // The column list and the parameters are built in the same pass, so the order of
                // the positional ? markers matches the order of the parameters.
                foreach (DataColumn dc in table.Columns)
                {
                    //check if the column exists in the database first
                    if (ColumnExists(ref con, table.TableName, dc.ColumnName))
                    {
                        numValues++;
                        sb.Append(dc.ColumnName);
                        sb.Append(",");
                        // The source column is the DataColumn's name, so each row supplies its own
                        // value for each parameter. A MaxLength of -1 (unlimited) becomes size 0.
                        cmd.Parameters.Add("@" + dc.ColumnName, GetSQLType(dc.DataType),
                                           dc.MaxLength > 0 ? dc.MaxLength : 0, dc.ColumnName);
                    }
                }
                // This drops the trailing comma after the last column name. With two matching
                // columns A and B the text is now "Insert Into T (A,B".
                sb.Remove(sb.Length - 1, 1);
                sb.Append(") Values (");
                // One ? is added per included column. For two columns this gives "?,?,".
                while (numValues-- > 0)
                    sb.Append("?,");

                // The final comma becomes the closing bracket, which gives "Insert Into T (A,B)
                // Values (?,?)".
                sb.Replace(',', ')', sb.Length - 1, 1);

                cmd.CommandText = sb.ToString();
                a.InsertCommand = cmd;
                a.Update(table);
                // The command belongs to this table only. Clearing it keeps these parameters from
                // being reused with the next table's command.
                cmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// Any error in the lookup is logged and treated as "column not present", so that column is
        /// skipped rather than the insert failing.
        /// </summary>
        private static bool ColumnExists(ref SqlCeConnection conn, string tableName, string columnName)
        {
            bool returnValue = false;

            try
            {
                string SqlCmd = "SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE (TABLE_NAME = @tableName) AND (COLUMN_NAME = @columnName)";
                SqlCeCommand cmd = new SqlCeCommand(SqlCmd, conn);
                cmd.Parameters.AddWithValue("@tableName", (object)tableName ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@columnName", (object)columnName ?? DBNull.Value);
                object sResult = cmd.ExecuteScalar();

                // ExecuteScalar returns null when no row matches, which means the table has no
                // such column.
                if (sResult != null)
                    returnValue = true;
            }
            catch (Exception ex)
            {
                logger.Error("Error in DbHandler, ColumnExists ", ex);
            }

            return returnValue;
        }

        /// <summary>
        /// Return an int from the DataRow object
        /// </summary>
        /// <param name="Row">DataRow</param>
        /// <param name="ColumnName">ColumnName</param>
        /// <param name="defaultValue">return default value if null</param>
        /// <returns>value</returns>
        public static int GetIntColumn(DataRow Row, string ColumnName, int defaultValue)
        {
            try
            {
                // A DBNull value gives the default. Any other value must be a boxed int, otherwise
                // the cast throws.
                if (Row[ColumnName] is DBNull)
                    return defaultValue;
                else
                    return (int)Row[ColumnName];
            }
            catch (Exception e)
            {
                throw new Exception("Error in DbHandler, GetIntColumn.", e);
            }
        }

        /// <summary>
        /// Return an int from the DataRow object
		/// </summary>
        /// <param name="Row">DataRow</param>
        /// <param name="ColumnName">ColumnName</param>
        /// <returns>value</returns>
        public static int GetIntColumn(DataRow Row, string ColumnName)
        {
            try
            {
                // The unboxing cast needs a boxed Int32. A smallint column holds Int16 and would
                // throw here, so use GetSmallIntColumn for those.
                return (int)Row[ColumnName];
            }
			catch (Exception e)
			{			
				throw new Exception("Error in DbHandler, GetIntColumn.", e);
			}
        }


        /// <summary>
        /// Return an int from the SqlCeDataReader object
        /// </summary>
        /// <param name="Row">SqlCeDataReader</param>
        /// <param name="ColumnName">ColumnName</param>
        /// <returns>value</returns>
        public static int GetIntColumn(SqlCeDataReader dr, string ColumnName)
        {
            try
            {
                return (int)dr[ColumnName];
            }
            catch (Exception e)
            {
                throw new Exception("Error in DbHandler, GetIntColumn.", e);
            }
        }

        /// <summary>
        /// Return a short (Int16) from the DataRow object
        /// </summary>
        /// <param name="Row">DataRow</param>
        /// <param name="ColumnName">ColumnName</param>
        /// <returns>value</returns>
        public static int GetSmallIntColumn(DataRow Row, string ColumnName)
        {
            try
            {
                // Convert accepts any numeric type and DBNull. A boxed short 5 gives 5 and DBNull
                // gives 0, where a plain (int) cast would throw.
                return Convert.ToInt32(Row[ColumnName]);
            }
            catch (Exception e)
            {
                throw new Exception("Error in DbHandler, GetSmallIntColumn.", e);
            }
        }

        /// <summary>
        /// Return a short from the SqlCeDataReader object
        /// </summary>
        /// <param name="Row">SqlCeDataReader</param>
        /// <param name="ColumnName">ColumnName</param>
        /// <returns>value</returns>
        public static int GetSmallIntColumn(SqlCeDataReader dr, string ColumnName)
        {
            try
            {
                return Convert.ToInt32(dr[ColumnName]);
            }
            catch (Exception e)
            {
                throw new Exception("Error in DbHandler, GetSmallIntColumn.", e);
            }
        }

		/// <summary>
		/// Return an int from the DataRow object
		/// </summary>
		/// <param name="Row">DataRow</param>
		/// <param name="ColumnName">ColumnName</param>
        /// <param name="defaultValue">Default Value</param>
		/// <returns>value</returns>
		public static string GetIntColumnAsString(DataRow Row, string ColumnName, string defaultValue)
		{
			try
			{ 
				// A DBNull value gives an empty string, not defaultValue. The default is only
				// returned when the lookup throws, for example when the column does not exist.
				return Row[ColumnName].ToString();          
			}
			catch
			{
                return defaultValue;
			}
		}

        /// <summary>
        /// Return an int from the SqlCeDataReader object
        /// </summary>
        /// <param name="Row">SqlCeDataReader</param>
        /// <param name="ColumnName">ColumnName</param>
        /// <param name="defaultValue">Default Value</param>
        /// <returns>value</returns>
        public static string GetIntColumnAsString(SqlCeDataReader dr, string ColumnName, string defaultValue)
        {
            try
            {
                // As with the DataRow version, DBNull gives an empty string, and the default is
                // only used when the read throws.
                return dr[ColumnName].ToString();
            }
            catch
            {
                return defaultValue;
            }
        }

		/// <summary>
		/// Return a datetime from the DataRow object
		/// </summary>
		/// <param name="Row">DataRow</param>
		/// <param name="ColumnName">ColumnName</param>
		/// <returns>value</returns>
		public static DateTime GetDateTimeColumn(DataRow Row, string ColumnName)
		{
			try
			{
				// A DBNull value makes this cast throw. There is no default for dates.
				return (DateTime)Row[ColumnName];
			}
			catch (Exception e)
			{
				throw new Exception("Error in DbHandler, GetDateTimeColumn.", e);
			}
		}

        /// <summary>
        /// Return a datetime from the SqlCeDataReader object
        /// </summary>
        /// <param name="Row">SqlCeDataReader</param>
        /// <param name="ColumnName">ColumnName</param>
        /// <returns>value</returns>
        public static DateTime GetDateTimeColumn(SqlCeDataReader dr, string ColumnName)
        {
            try
            {
                return (DateTime)dr[ColumnName];
            }
            catch (Exception e)
            {
                throw new Exception("Error in DbHandler, GetDateTimeColumn.", e);
            }
        }


        /// <summary>
        /// Return a string from the DataRow object
		/// </summary>
        /// <param name="Row">DataRow</param>
        /// <param name="ColumnName">ColumnName</param>
        /// <returns>value</returns>
        public static string GetStringColumn(DataRow Row, string ColumnName)
        {
            try
            {
                return (string)Row[ColumnName];                
            }
			catch (Exception e)
			{			
				throw new Exception("Error in DbHandler, GetStringColumn.", e);
			}
        }

        /// <summary>
        /// Return a string from the SqlCeDataReader object
        /// </summary>
        /// <param name="Row">SqlCeDataReader</param>
        /// <param name="ColumnName">ColumnName</param>
        /// <returns>value</returns>
        public static string GetStringColumn(SqlCeDataReader dr, string ColumnName)
        {
            try
            {
                return (string)dr[ColumnName];
            }
            catch (Exception e)
            {
                throw new Exception("Error in DbHandler, GetStringColumn.", e);
            }
        }

        /// <summary>
        /// Return a string from the DataRow object
        /// </summary>
        /// <param name="Row">DataRow</param>
        /// <param name="ColumnName">ColumnName</param>
        /// <returns>value</returns>
        public static string GetStringColumn(DataRow Row, string ColumnName, string defaultValue)
        {
            try
            {
                // DBNull is detected by type name. Any other non-string value still makes the cast
                // throw.
                if (Row[ColumnName].GetType().ToString().Equals("System.DBNull"))
                    return defaultValue;
                else
                    return (string)Row[ColumnName];
            }
            catch (Exception e)
            {
                throw new Exception("Error in DbHandler, GetStringColumn.", e);
            }
        }

        /// <summary>
        /// Return a string from the SqlCeDataReader object
        /// </summary>
        /// <param name="Row">SqlCeDataReader</param>
        /// <param name="ColumnName">ColumnName</param>
        /// <returns>value</returns>
        public static string GetStringColumn(SqlCeDataReader dr, string ColumnName, string defaultValue)
        {
            try
            {
                if (dr[ColumnName].GetType().ToString().Equals("System.DBNull"))
                    return defaultValue;
                else
                    return (string)dr[ColumnName];
            }
            catch (Exception e)
            {
                throw new Exception("Error in DbHandler, GetStringColumn.", e);
            }
        }



		/// <summary>
		/// Return a guid from the DataRow object
		/// </summary>
		/// <param name="Row">DataRow</param>
		/// <param name="ColumnName">ColumnName</param>
		/// <returns>value</returns>
		public static Guid GetGuidColumn(DataRow Row, string ColumnName)
		{
			try
			{
				return (Guid) Row[ColumnName];               
			}
			catch (Exception e)
			{			
				throw new Exception("Error in DbHandler, GetGuidColumn.", e);
			}
		}

        /// <summary>
        /// Return a guid from the SqlCeDataReader object
        /// </summary>
        /// <param name="Row">SqlCeDataReader</param>
        /// <param name="ColumnName">ColumnName</param>
        /// <returns>value</returns>
        public static Guid GetGuidColumn(SqlCeDataReader dr, string ColumnName)
        {
            try
            {
                return (Guid)dr[ColumnName];
            }
            catch (Exception e)
            {
                throw new Exception("Error in DbHandler, GetGuidColumn.", e);
            }
        }

        /// <summary>
        /// Return a Guid from the DataRow object
        /// </summary>
        /// <param name="Row">DataRow</param>
        /// <param name="ColumnName">ColumnName</param>
        /// <returns>value</returns>
        public static Guid GetGuidColumn(DataRow Row, string ColumnName, Guid defaultValue)
        {
            try
            {
                // Only DBNull gives the default. A value of any other type makes the Guid cast
                // throw.
                if (Row[ColumnName].GetType().ToString().Equals("System.DBNull"))
                    return defaultValue;
                else
                    return (Guid)Row[ColumnName];
            }
            catch (Exception e)
            {
                throw new Exception("Error in DbHandler, GetGuidColumn.", e);
            }
        }

        /// <summary>
        /// Return a Guid from the SqlCeDataReader object
        /// </summary>
        /// <param name="Row">SqlCeDataReader</param>
        /// <param name="ColumnName">ColumnName</param>
        /// <returns>value</returns>
        public static Guid GetGuidColumn(SqlCeDataReader dr, string ColumnName, Guid defaultValue)
        {
            try
            {
                if (dr[ColumnName].GetType().ToString().Equals("System.DBNull"))
                    return defaultValue;
                else
                    return (Guid)dr[ColumnName];
            }
            catch (Exception e)
            {
                throw new Exception("Error in DbHandler, GetGuidColumn.", e);
            }
        }

        /// <summary>
        /// Return a byte array from the DataRow object
		/// </summary>
        /// <param name="Row">DataRow</param>
        /// <param name="ColumnName">ColumnName</param>
        /// <returns>value</returns>
        public static byte[] GetByteArrayColumn(DataRow Row, string ColumnName)
        {
            try
            {
                // A DBNull value makes this cast throw and does not return null.
                return (byte[])Row[ColumnName];
            }
			catch (Exception e)
			{			
				throw new Exception("Error in DbHandler, GetByteArrayColumn.", e);
			}
        }


        /// <summary>
        /// Return a byte array from the SqlCeDataReader object
        /// </summary>
        /// <param name="Row">SqlCeDataReader</param>
        /// <param name="ColumnName">ColumnName</param>
        /// <returns>value</returns>
        public static byte[] GetByteArrayColumn(SqlCeDataReader dr, string ColumnName)
        {
            try
            {
                return (byte[])dr[ColumnName];
            }
            catch (Exception e)
            {
                throw new Exception("Error in DbHandler, GetByteArrayColumn.", e);
            }
        }

		/// <summary>
		/// Method to call when you want to enumerate through a result using the SqlCeDataReader object.
		/// </summary>
		/// <returns>bool</returns>
		public bool Read()
		{					
			try
			{
				bool ReadSuccess = false;
				// Outside reader mode this always returns false without touching Reader.
				if( bUseReader )
				{				
					if(Reader.Read())
						ReadSuccess = true;
				}				
				return ReadSuccess;
			}
			catch (Exception e)
			{
				throw new Exception("Error in DbHandler, Read().", e);
			}			
		}

		/// <summary>
		/// Method to call when you want to close a connection under the SqlDataReader sceme.
        /// Will also close the SqlCeConnection
		/// </summary>
		public void Close()
		{
			try
			{				
				// Close only acts in reader mode. In adapter mode the connection has already been
				// closed by GetDataSet.
				if( bUseReader )
				{					
					// The reader is closed before the connection, because an open reader still
					// holds the connection.
					if(Reader != null)
						Reader.Close();					

					if(Conn.GetConnection().State == System.Data.ConnectionState.Open)
					{
						Conn.Close();                                                
					}
				}				
			}
			catch (Exception e)
			{
				throw new Exception("Error in DbHandler, Close().", e);
			}			
		}

        /// <summary>
        /// DEPRICATED
        /// Shink the system.
        /// </summary>
        public void TruncateLog(string logFile, int size)
        {
            try
            {                
                Conn = new Connection();
                Conn.SetConnection();
                Conn.Open();
                // The file name and size are put straight into the statement text.
                Cmd = new SqlCeCommand("DBCC SHRINKFILE (" + logFile + ", " + size +")", Conn.GetConnection());
                Cmd.CommandType = System.Data.CommandType.Text;
                Cmd.ExecuteNonQuery();
                Conn.Close();
            }
            
            catch (Exception e)
            {
                throw new Exception("Cant truncate log", e);
            }
            finally
            {
                if(Conn.GetConnection().State != System.Data.ConnectionState.Closed)
                    Conn.Close();
            }
            return;
        }

        /// <summary>
        /// Detach the local Sql Server database. Requires the user to start the NormeTec manually.
        /// Will be used when the user is to update the local database.
        /// </summary>
        public void DetachDB()
        {
            // Both statements are sent together as one text command.
            string stmt = "ALTER DATABASE AFS SET OFFLINE WITH ROLLBACK IMMEDIATE; EXEC sp_detach_db 'AFS', 'true';";
            try
            {                
                Conn.SetConnection();
                Conn.Open();
                Cmd = new SqlCeCommand(stmt, Conn.GetConnection());
                Cmd.CommandType = System.Data.CommandType.Text;
                Cmd.ExecuteNonQuery();
                Conn.Close();
            }
            catch (Exception e)
            {
                throw new Exception("Could not detach database", e);
            }
            finally
            {
                if(Conn.GetConnection().State != System.Data.ConnectionState.Closed)
                    Conn.Close();
            }
        }
	}
}
