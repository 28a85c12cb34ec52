/*
 * Runs the built ChromeKiller and EmailExtractor programs as separate dotnet processes through Run
 * and checks what they print, and calls Data directly for a failing save and an empty load. Each
 * test uses its own temporary directory or random path, so tests share no files.
 */
using System;
using System.Diagnostics;
using System.IO;
using EmailExtractor;
using Xunit;

namespace Tests
{
    public class ProgramTests
    {
        // Runs a built program of the project the way a user starts it, and returns what it printed.
        private static string Run(string program, params string[] args)
        {
            ProcessStartInfo info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
            info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, program + ".dll"));
            foreach (string arg in args)
            {
                info.ArgumentList.Add(arg);
            }

            using (Process process = Process.Start(info))
            {
                // All output is read before waiting, because a child that fills the pipe buffer
                // would block while the parent waits.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void ChromeKillerEndsEveryChromedriver()
        {
            // Copying sleep under the name chromedriver gives the killer matching processes, each
            // otherwise living 600 seconds.
            string driver = Path.Combine(Directory.CreateTempSubdirectory().FullName, "chromedriver");
            File.Copy("/bin/sleep", driver);
            Process[] drivers = { Process.Start(driver, "600"), Process.Start(driver, "600") };

            Assert.Contains("All Chrome and ChromeDriver processes have been killed.", Run("ChromeKiller"));
            foreach (Process process in drivers)
            {
                Assert.True(process.WaitForExit(5000));
            }
        }

        [Fact]
        public void EmailExtractorSavesRowsAndListsThemBack()
        {
            string file = Path.Combine(Directory.CreateTempSubdirectory().FullName, "contacts.xml");
            Run("EmailExtractor", file, "a@x.org", "http://x.org", "X", "mail", "DE", "shoes", "web");
            // Only this output is checked: it saves b, then lists a from the first run's file,
            // then b.
            string output = Run("EmailExtractor", file, "b@y.org", "http://y.org", "Y", "form", "FR", "hats", "news");

            Assert.Equal("Saved.\na@x.org\thttp://x.org\tX\tmail\tDE\tshoes\tweb\nb@y.org\thttp://y.org\tY\tform\tFR\thats\tnews\n", output);
        }

        [Fact]
        public void DataSaveFailsAndLoadFallsBackToEmpty()
        {
            // A random name gives a directory that does not exist, so saving inside it should
            // fail.
            string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

            Assert.False(new Data().Save(Path.Combine(missing, "contacts.xml")));
            Assert.Empty(Data.Load(missing).Items);
        }
    }
}
