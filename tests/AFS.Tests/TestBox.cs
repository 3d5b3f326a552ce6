using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AFS.Tests
{
    /// <summary>
    /// Control boxes for the kernel32 stand-in: one file per port, COM{port}.txt in Directory,
    /// with one line per register as address=value and a line SW=version.
    /// </summary>
    internal static class TestBox
    {
        /// <summary>
        /// The register addresses by CBL's parameter names, as IrMonAPI lists them.
        /// </summary>
        private static readonly Dictionary<string, int> Addresses = new Dictionary<string, int>
        {
            { "TAAxT", 0 }, { "TAAxTR", 4 }, { "PAAxT", 8 }, { "PAKT", 12 }, { "TADT", 16 }, { "AAS", 20 },
            { "ASERV", 24 }, { "IMED", 28 }, { "ALA", 32 }, { "AALA", 36 }, { "AOLA", 40 }, { "AABT", 44 },
            { "AEUP", 48 }, { "AEDWN", 52 }, { "SFSTAT", 56 }, { "IDNR", 60 }, { "AOLUP", 64 }, { "PADT", 68 },
            { "IMED20", 72 }, { "ELT", 76 }, { "ELTCNT", 80 }, { "CLIM_1", 84 }, { "CLIM_2", 88 }, { "SINTT", 92 },
            { "SINTAS", 96 }, { "CYCLET", 100 }, { "PAOLUP", 108 }, { "AFSERV", 112 }, { "IMAX", 124 }, { "CLCT", 128 }
        };

        /// <summary>
        /// A temporary folder, set as AFS_BOX_DIR, which the stand-in reads at each open.
        /// </summary>
        public static string Directory { get; } = CreateDirectory();

        private static string CreateDirectory()
        {
            string dir = Path.Combine(Path.GetTempPath(), "afs-box-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("AFS_BOX_DIR", dir);
            return dir;
        }

        private static string FileOf(int port)
        {
            return Path.Combine(Directory, "COM" + port + ".txt");
        }

        /// <summary>
        /// Puts a box on the port. A register left out of values holds 0.
        /// </summary>
        public static void Write(int port, IDictionary<string, int> values, string sw = "SXT 1.0")
        {
            File.WriteAllLines(FileOf(port), Addresses
                .Select(a => a.Value + "=" + (values.TryGetValue(a.Key, out int v) ? v : 0))
                .Concat(new[] { "SW=" + sw }));
        }

        /// <summary>
        /// The box's registers by name. A register missing from the file is missing here too.
        /// </summary>
        public static Dictionary<string, int> Read(int port)
        {
            Dictionary<int, int> lines = File.ReadAllLines(FileOf(port))
                .Select(l => l.Split('='))
                .Where(p => p.Length == 2 && int.TryParse(p[0], out _))
                .ToDictionary(p => int.Parse(p[0]), p => int.Parse(p[1]));
            return Addresses.Where(a => lines.ContainsKey(a.Value)).ToDictionary(a => a.Key, a => lines[a.Value]);
        }

        /// <summary>
        /// Takes the box off the port.
        /// </summary>
        public static void Remove(int port)
        {
            File.Delete(FileOf(port));
        }
    }
}
