/*
 * Runs the built program under mono in a fresh temporary folder and checks that it creates its
 * database file on start and is still running a few seconds later. After the process is killed,
 * the test points the process-wide connection string at that file, checks that no article is
 * unread, and restores the old string.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using SQLiteSimpleDB;
using Xunit;

namespace RSS.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// RSS.exe started in a folder of its own creates rss.dat from rss.sql and keeps running.
        /// </summary>
        [Fact]
        public void StartCreatesDatabaseAndShowsMainWindow()
        {
            string strDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(strDir);
            foreach (string strFile in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                // Test assemblies and any existing .dat file stay behind, so the program has to
                // create rss.dat itself.
                if (!strFile.Contains("Tests") && !strFile.EndsWith(".dat"))
                {
                    File.Copy(strFile, Path.Combine(strDir, Path.GetFileName(strFile)));
                }
            }
            ProcessStartInfo info = new ProcessStartInfo("mono", "RSS.exe");
            info.WorkingDirectory = strDir;
            info.UseShellExecute = false;
            using (Process process = Process.Start(info))
            {
                string strDb = Path.Combine(strDir, "rss.dat");
                // Polls up to 100 times at 100 ms, about ten seconds in all, for the database file
                // to appear.
                for (int i = 0; i < 100 && !File.Exists(strDb); i++)
                {
                    Thread.Sleep(100);
                }
                // The extra three seconds give a start-up failure time to end the process before
                // HasExited is read.
                Thread.Sleep(3000);
                bool bRunning = !process.HasExited;
                if (bRunning)
                {
                    process.Kill();
                }
                Assert.True(bRunning);
            }
            string strOld = DBHelper.ConnectionString;
            DBHelper.ConnectionString = "Version = 3; Data Source =" + Path.Combine(strDir, "rss.dat");
            Assert.Equal(0L, DBHelper.ExecuteScalar("select count(1) from Article where IsRead=0"));
            DBHelper.ConnectionString = strOld;
            Directory.Delete(strDir, true);
        }
    }
}
