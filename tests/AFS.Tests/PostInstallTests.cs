using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Threading;
using Xunit;

namespace AFS.Tests
{
    public class PostInstallTests
    {
        [Fact]
        public void CommitWithMissingDatabaseReturnsWithoutWarning()
        {
            string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sdf");
            PostInstall installer = new PostInstall();
            // Mono's InstallContext does not parse a command line, so the parameter is set on it
            // directly.
            installer.Context = new InstallContext();
            installer.Context.Parameters["DataBasePath"] = missing;
            Exception error = null;
            // A warning would be a modal message box, so Commit runs on its own thread and must
            // come back by itself.
            Thread commit = new Thread(() =>
            {
                try { installer.Commit(new Hashtable()); }
                catch (Exception ex) { error = ex; }
            }) { IsBackground = true };
            commit.Start();
            Assert.True(commit.Join(TimeSpan.FromSeconds(20)), "Commit showed a message");
            Assert.Null(error);
        }
    }
}
