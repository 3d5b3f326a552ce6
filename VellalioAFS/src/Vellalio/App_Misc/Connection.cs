/*
 * Wraps one SQL Server Compact connection that callers open and close through methods that rethrow
 * any error as a general Exception, with the original kept as the inner exception. The connection
 * comes either from a string passed to the constructor or, after the parameterless constructor,
 * from SetConnection using the built-in string. GetConnection exposes the underlying connection
 * for running commands.
 */
using System;
using System.Data.SqlServerCe;

namespace Vellalio.App_Misc
{
    public class Connection
    {
        internal const string ConnectionString = "Data Source=|DataDirectory|\\NormeTec.sdf;Password=<DATABASE_PASSWORD>;Persist Security Info=True";


        private SqlCeConnection Conn;

        public Connection(string ConnS)
        {
            try
            {
                Conn = new SqlCeConnection(ConnS);

                if (Conn == null)
                {
                    throw new Exception("No connection created");
                }
            }
            catch (Exception e)
            {
                throw new Exception("Cannot create connection", e);
            }
        }

        public Connection()
        { }

        /// <summary>
        /// Conn stays null after the parameterless constructor until SetConnection runs, so calling
        /// Open first fails with the wrapped "Cant open connection" error.
        /// </summary>
        public void Open()
        {
            try
            {
                Conn.Open();
            }
            catch (Exception e)
            {
                throw new Exception("Cant open connection", e);
            }
        }
        public void Close()
        {
            try
            {
                Conn.Close();
            }
            catch (Exception e)
            {
                throw new Exception("Cant close connection", e);
            }
        }        

        public void SetConnection()
        {
            try
            {
                
                // An empty built-in string leaves Conn untouched; otherwise any earlier connection
                // object is replaced.
                if (!ConnectionString.Equals(""))
                {
                    Conn = new SqlCeConnection(ConnectionString);
                    if (Conn == null)
                    {
                        throw new Exception("No connection created");
                    }
                }
                

            }
            catch (Exception e)
            {
                throw new Exception("Cant create connection", e);
            }
        }

        public SqlCeConnection GetConnection()
        {
            return Conn;
        }
    }
}
