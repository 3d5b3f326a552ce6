using System;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Vellalio.AFS.App_Code;
using Vellalio.AFS.App_Code.Common;
using Vellalio.AFS.Sync;
using Vellalio.App_Misc;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AFS.Tests
{
    /// <summary>
    /// Shared test state: a fresh data folder made by the install step, the registration a test
    /// writes for itself, and raw SQL on the current test database.
    /// </summary>
    internal static class TestEnv
    {
        public static string RepoRoot { get; } = typeof(TestEnv).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>()
            .First(a => a.Key == "RepoRoot").Value;

        /// <summary>
        /// Runs VellalioAFS/install.sh on a new temporary folder and points the program at it.
        /// </summary>
        public static string NewDataDirectory()
        {
            string dir = Path.Combine(Path.GetTempPath(), "afs-test-" + Guid.NewGuid().ToString("N"));
            string script = Path.Combine(RepoRoot, "VellalioAFS", "install.sh");
            using (Process install = Process.Start(new ProcessStartInfo("bash", "\"" + script + "\" \"" + dir + "\"") { UseShellExecute = false }))
            {
                install.WaitForExit();
                if (install.ExitCode != 0)
                    throw new Exception("install.sh failed with " + install.ExitCode);
            }
            CBLApplication.DataDirectory = dir;
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            CBLApplication.ProductNumber = "";
            CBLApplication.SeriesNumber = "";
            CBLApplication.Description = "";
            return dir;
        }

        /// <summary>
        /// Stores app_status 0 and the given technician, as registration and a sync would.
        /// </summary>
        public static void Register(int technicianId, int active)
        {
            AFSSettings setting = CBLApplication.GetSettings();
            setting.Status = AFSSettings.AppStatus.OK;
            CBLApplication.UpdateSettings(setting);
            CBLApplication.SerializeAndSave(new CBLUser { Id = technicianId, Active = active });
        }

        /// <summary>
        /// Runs sql with its values as parameters, given as name/value pairs.
        /// </summary>
        public static object Scalar(string sql, params object[] parameters)
        {
            return Run(sql, parameters, cmd => cmd.ExecuteScalar());
        }

        public static int Exec(string sql, params object[] parameters)
        {
            return Run(sql, parameters, cmd => cmd.ExecuteNonQuery());
        }

        private static T Run<T>(string sql, object[] parameters, Func<SqlCeCommand, T> run)
        {
            SqlCeConnection conn = new SqlCeConnection(Connection.ConnectionString);
            conn.Open();
            try
            {
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                for (int i = 0; i < parameters.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
                return run(cmd);
            }
            finally
            {
                conn.Close();
            }
        }
    }
}
