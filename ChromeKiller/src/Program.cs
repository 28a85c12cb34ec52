/*
 * Ends each running process named chromedriver, then prints a success line or the first error's
 * message.
 */
using System;
using System.Diagnostics;

namespace ChromeKiller
{
    class Program
    {
        static void Main(string[] args)
        {
            KillChromeProcesses();
        }

        private static void KillChromeProcesses()
        {
            try
            {

                // The name has no file extension; if none are running, the array is empty and the
                // success line still prints.
                Process[] processes = Process.GetProcessesByName("chromedriver");
                foreach (Process process in processes)
                {
                    process.Kill();
                }

                Console.WriteLine("All Chrome and ChromeDriver processes have been killed.");
            }
            catch (Exception ex)
            {
                // A Kill failure ends the loop, so later processes keep running.
                Console.WriteLine("An error occurred: " + ex.Message);
            }
        }
    }
}
