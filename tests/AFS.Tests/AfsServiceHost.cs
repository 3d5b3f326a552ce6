using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Vellalio.AFS.App_Code;
using Vellalio.AFS.Properties;
using Vellalio.AFS.Sync;

namespace AFS.Tests
{
    /// <summary>
    /// Runs the web service stand-in (stubs/AfsService) on a free port with a data file the test
    /// writes, and points the program's web service setting at it until disposed.
    /// </summary>
    internal sealed class AfsServiceHost : IDisposable
    {
        private const string SettingName = "Vellalio_AFS_Sync_AfsService";
        private readonly Process process;
        private readonly object oldUrl = Settings.Default[SettingName];

        public string DataFile { get; }

        /// <summary>The stand-in's shipped data (schema included), for a test to change and serve.</summary>
        public static DataSet ShippedData()
        {
            DataSet ds = new DataSet();
            ds.ReadXml(Path.Combine(TestEnv.RepoRoot, "stubs", "AfsService", "AfsData.xml"), XmlReadMode.ReadSchema);
            return ds;
        }

        /// <summary>
        /// Points the setting at a free port where nothing answers, until disposed: the web
        /// service is down.
        /// </summary>
        public static IDisposable Down()
        {
            return new AfsServiceHost();
        }

        private AfsServiceHost()
        {
            Settings.Default[SettingName] = "http://127.0.0.1:" + FreePort() + "/AfsService.asmx";
        }

        public AfsServiceHost(DataSet data)
        {
            DataFile = Path.Combine(Path.GetTempPath(), "afs-service-" + Guid.NewGuid().ToString("N") + ".xml");
            data.WriteXml(DataFile, XmlWriteMode.WriteSchema);
            int port = FreePort();
            ProcessStartInfo psi = new ProcessStartInfo("dotnet", "\"" + ServiceDll() + "\" " + port + " \"" + DataFile + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            process = Process.Start(psi);
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            Settings.Default[SettingName] = "http://127.0.0.1:" + port + "/AfsService.asmx";
            Stopwatch sw = Stopwatch.StartNew();
            while (true)
            {
                try
                {
                    new AfsService { Timeout = 2000 }.HelloWorld();
                    return;
                }
                catch (WebException) when (!process.HasExited && sw.Elapsed.TotalSeconds < 60)
                {
                    Thread.Sleep(100);
                }
                catch
                {
                    Dispose();
                    throw;
                }
            }
        }

        /// <summary>What the stand-in holds now (it writes its file after each change).</summary>
        public DataSet Data()
        {
            DataSet ds = new DataSet();
            ds.ReadXml(DataFile, XmlReadMode.ReadSchema);
            return ds;
        }

        public void Dispose()
        {
            Settings.Default[SettingName] = oldUrl;
            if (process == null) return;
            try
            {
                if (!process.HasExited) process.Kill();
                process.WaitForExit(10000);
            }
            catch (InvalidOperationException) { }
            process.Dispose();
        }

        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The stand-in as the solution build left it beside the tests (artifacts layout or
        /// bin/Config/TFM layout); when missing, it is built once into a temporary folder.
        /// </summary>
        private static string ServiceDll()
        {
            string testDir = Path.GetDirectoryName(new Uri(typeof(AfsServiceHost).Assembly.CodeBase).LocalPath);
            string project = Path.Combine(TestEnv.RepoRoot, "stubs", "AfsService");
            string[] candidates =
            {
                Path.Combine(testDir, "..", "..", "AfsService", Path.GetFileName(testDir), "AfsService.dll"),
                Path.Combine(project, "bin", Path.GetFileName(Path.GetDirectoryName(testDir)), "net10.0", "AfsService.dll")
            };
            foreach (string candidate in candidates)
            {
                if (File.Exists(candidate)) return Path.GetFullPath(candidate);
            }
            string artifacts = Path.Combine(Path.GetTempPath(), "afs-service-build");
            using (Process build = Process.Start(new ProcessStartInfo("dotnet", "build \"" + project + "\" --artifacts-path \"" + artifacts + "\"") { UseShellExecute = false }))
            {
                build.WaitForExit();
                if (build.ExitCode != 0) throw new Exception("Building the web service stand-in failed with " + build.ExitCode);
            }
            return Path.Combine(artifacts, "bin", "AfsService", "debug", "AfsService.dll");
        }
    }

    /// <summary>
    /// Answers the program's FrmMessage dialogs for a test that runs on the UI thread.
    /// </summary>
    internal static class Dialogs
    {
        /// <summary>
        /// Runs action, answering each modal FrmMessage that opens with answer and collecting its text
        /// (any other dialog under its type name), then pumps messages until done returns true (at
        /// most 60 s).
        /// </summary>
        public static List<string> Answer(Action action, Func<List<string>, bool> done = null, DialogResult answer = DialogResult.OK)
        {
            using (Modals modals = new Modals { Answer = answer })
            {
                action();
                if (done != null) FormTest.Pump(() => done(modals.Texts), 60);
                return modals.Texts;
            }
        }
    }
}
