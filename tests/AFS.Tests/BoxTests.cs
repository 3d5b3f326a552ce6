/*
 * Drives CBL and ValueHandler against boxes that TestBox writes as register maps on numbered
 * ports, then checks what the program reports against what TestBox reads back. Values pairs each
 * register's raw value with the display the program is expected to give it. ReadOnly names the
 * registers whose saved value must stay the box's own. Tests that rely on detection or on the
 * stored port first call TestEnv.NewDataDirectory, so the settings row starts with port -1. Every
 * box a test reads from is written by that same test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Vellalio.AFS.App_Code;
using Vellalio.AFS.App_Code.Common;
using Vellalio.AFS.Properties;
using Xunit;

namespace AFS.Tests
{
    /// <summary>
    /// The box jobs through CBL and ValueHandler, on boxes held by the kernel32 stand-in.
    /// </summary>
    public class BoxTests
    {
        /// <summary>
        /// In the detection test this is the lower of the two ports holding a box, and it is the
        /// port detection is expected to return.
        /// </summary>
        private const int Port = 3;

        /// <summary>
        /// Each parameter's raw register value and how it is shown: a decimal after CBL's factor,
        /// or the text.
        /// </summary>
        private static readonly Dictionary<string, (int Raw, object Shown)> Values = new Dictionary<string, (int, object)>
        {
            { "TAAxT", (7200, 2m) }, { "TAAxTR", (9000, 2.5m) }, { "PAAxT", (1800, 0.5m) }, { "PAKT", (7, "7") },
            { "TADT", (36000, 10m) }, { "AAS", (1234, "1234") }, { "ASERV", (3, "3") }, { "IMED", (1500, 1.5m) },
            { "ALA", (11, "11") }, { "AALA", (12, "12") }, { "AOLA", (13, "13") }, { "AABT", (14, "14") },
            { "AEUP", (15, "15") }, { "AFSERV", (16, "16") }, { "AEDWN", (17, "17") }, { "SFSTAT", (5, "00000101") },
            { "IDNR", (123456789, "123456789") }, { "AOLUP", (18, "18") }, { "PADT", (5400, 1.5m) },
            { "IMED20", (2250, 2.25m) }, { "ELT", (360000, 100m) }, { "ELTCNT", (2, "2") }, { "CLIM_1", (45, 4.5m) },
            { "CLCT", (1500, 1500m) }, { "CLIM_2", (12, 1.2m) }, { "SINTT", (24, "24") }, { "SINTAS", (72000, 20m) },
            { "CYCLET", (10800, 3m) }, { "PAOLUP", (19, "19") }
        };

        /// <summary>
        /// Saving one of these returns the box's current raw value and leaves it unchanged on the
        /// box, whatever value was sent.
        /// </summary>
        private static readonly string[] ReadOnly = { "SFSTAT", "IDNR", "ELT", "CLIM_1", "CLCT", "CLIM_2" };

        private static Dictionary<string, int> Raw()
        {
            // Keeps only the raw half of each Values entry, which is the form TestBox.Write takes.
            return Values.ToDictionary(v => v.Key, v => v.Value.Raw);
        }

        private static void StorePort(int port)
        {
            // Read-modify-write of the settings row, so only PortNumber changes; -1 leaves no port
            // stored, and a parameterless CBL then detects.
            AFSSettings settings = CBLApplication.GetSettings();
            settings.PortNumber = port;
            CBLApplication.UpdateSettings(settings);
        }

        /// <summary>
        /// Takes every box off ports 1 to 9, the ports that detection tries.
        /// </summary>
        private static void NoBoxes()
        {
            // The loop bound of 10 covers ports 1 through 9.
            for (int port = 1; port < 10; port++)
                TestBox.Remove(port);
        }

        [Fact]
        public void OpenConnectionUsesStoredPortElseDetectsAndStoresIt()
        {
            TestEnv.NewDataDirectory();
            NoBoxes();
            // The two boxes are told apart only by IDNR: 33 on port 3 and 55 on port 5.
            TestBox.Write(Port, new Dictionary<string, int> { { "IDNR", 33 } });
            TestBox.Write(5, new Dictionary<string, int> { { "IDNR", 55 } });
            try
            {
                // With port 5 stored, the parameterless CBL uses it even though a box also answers
                // on the lower port 3, so IDNR reads 55.
                StorePort(5);
                CBL cbl = new CBL();
                cbl.OpenConnection();
                Assert.Equal(55, cbl.GetIDNR(false).Value);
                cbl.CloseConnection();

                // With no stored port, detection settles on port 3, and afterwards both the CBL
                // instance and the settings row hold 3.
                StorePort(-1);
                cbl = new CBL();
                cbl.OpenConnection();
                Assert.Equal(33, cbl.GetIDNR(false).Value);
                cbl.CloseConnection();
                Assert.Equal(Port, cbl.ComPort);
                Assert.Equal(Port, CBLApplication.GetSettings().PortNumber);
            }
            finally
            {
                // Only the extra box on port 5 is taken off here.
                TestBox.Remove(5);
            }
        }

        [Fact]
        public void ValueHandlerReadsAllParametersScaled()
        {
            TestEnv.NewDataDirectory();
            TestBox.Write(Port, Raw());
            StorePort(Port);
            List<CBLParameter> read = new List<CBLParameter>();
            Exception error = null;
            // Each read is awaited before the next call, so only one request is in flight and
            // results arrive in GetParameterNames order; Error also sets the event, so a failure
            // ends the wait at once.
            AutoResetEvent done = new AutoResetEvent(false);
            ValueHandler handler = new ValueHandler();
            handler.RetrieveCompleted += (s, e) => { read.Add(e.parameter); done.Set(); };
            handler.Error += (s, e) => { error = e.Exception; done.Set(); };
            try
            {
                foreach (string name in CBL.GetParameterNames())
                {
                    handler.CallAsyncGetValue(name);
                    Assert.True(done.WaitOne(5000));
                }
            }
            finally
            {
                // Close sits in finally, so a failed wait still releases the handler.
                handler.Close();
            }

            Assert.Null(error);
            Assert.Equal(CBL.GetParameterNames(), read.Select(p => p.Name));
            foreach (CBLParameter p in read)
            {
                object shown = Values[p.Name].Shown;
                // Decimals are compared as text made by ToString("f"). For example, TAAxT raw 7200
                // is expected to show as 2, so the expected text is "2.00" in the current culture.
                // Text values such as SFSTAT's "00000101" are compared as they stand.
                Assert.Equal(shown is decimal d ? d.ToString("f") : shown, p.FormattedValue);
            }
        }

        [Fact]
        public void SaveParameterWritesAndChecksEachParameter()
        {
            TestBox.Write(Port, Raw());
            CBL cbl = new CBL(Port);
            cbl.OpenConnection();
            try
            {
                foreach (string name in CBL.GetParameterNames())
                {
                    // Adding 1000 makes every written value differ from the box's, e.g. AAS 1234
                    // is written as 2234, so a save that changed nothing would fail the check.
                    CBLParameter param = new CBLParameter(CBLParameter.VType.intValue, 1) { Name = name, Value = Values[name].Raw + 1000 };
                    // The read-only names are not written: the box's own value comes back.
                    int expected = ReadOnly.Contains(name) ? Values[name].Raw : Values[name].Raw + 1000;
                    // Both the returned value and the box itself are checked.
                    Assert.Equal(expected, cbl.SaveParameter(param, false).Value);
                    Assert.Equal(expected, TestBox.Read(Port)[name]);
                }
            }
            finally
            {
                cbl.CloseConnection();
            }

            // This save runs after CloseConnection, with true, and its value still reaches the
            // box.
            cbl.SaveParameter(new CBLParameter(CBLParameter.VType.intValue, 1) { Name = "AAS", Value = 1 }, true);
            Assert.Equal(1, TestBox.Read(Port)["AAS"]);
        }

        [Fact]
        public void ClearServiceEltResetAndSoftwareVersion()
        {
            // The third argument gives the box's software version text.
            TestBox.Write(Port, Raw(), "SXT 2.1");
            CBL cbl = new CBL(Port);
            Assert.Equal("SXT 2.1", cbl.GetSoftwareVersion(true));

            // ClearService zeroes the four PA counters and raises ASERV from 3 to 4, while TAAxTR
            // stays 9000 and ELTCNT stays 2.
            cbl.ClearService(true);
            Dictionary<string, int> box = TestBox.Read(Port);
            Assert.Equal(new[] { 0, 0, 0, 0, 4, 9000, 2 }, new[] { "PAAxT", "PAKT", "PADT", "PAOLUP", "ASERV", "TAAxTR", "ELTCNT" }.Select(n => box[n]));

            // ClearElt zeroes TAAxTR and raises ELTCNT from 2 to 3, while ASERV stays 4 and TAAxT
            // stays 7200.
            cbl.ClearElt(true);
            box = TestBox.Read(Port);
            Assert.Equal(new[] { 0, 3, 4, 7200 }, new[] { "TAAxTR", "ELTCNT", "ASERV", "TAAxT" }.Select(n => box[n]));
        }

        [Fact]
        public void BoxErrorsReachTheCaller()
        {
            TestEnv.NewDataDirectory();
            NoBoxes();
            // An explicit port with no box behind it also throws.
            Assert.Throws<Exception>(() => new CBL(4).OpenConnection());
            // Detection finds no box on ports 1 to 9 and stores nothing.
            Assert.Equal(Resources.MsgConnectionFailed, Assert.Throws<Exception>(() => new CBL().OpenConnection()).Message);
            Assert.Equal(-1, CBLApplication.GetSettings().PortNumber);

            TestBox.Write(Port, Raw());
            CBL cbl = new CBL(Port);
            cbl.OpenConnection();
            try
            {
                // The stand-in's test hook: the box's replies carry a wrong checksum.
                File.AppendAllText(Path.Combine(TestBox.Directory, "COM" + Port + ".txt"), "BADCHK=1\n");
                Assert.Contains("bad checksum", Assert.Throws<Exception>(() => cbl.GetTAAxT(false)).Message);
                // A box taken off the cable gives no reply.
                TestBox.Remove(Port);
                Assert.Contains("no reply", Assert.Throws<Exception>(() => cbl.GetTAAxT(false)).Message);
            }
            finally
            {
                cbl.CloseConnection();
            }
        }
    }
}
