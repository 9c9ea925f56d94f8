/*
 * Waits for the first running process whose name matches a target to exit, then launches another
 * executable and exits with code 0, or exits with 1 if nothing matches. Optional arguments
 * override the target name and the executable path.
 */
using System;
using System.Diagnostics;

namespace RestartSPM
{
    class Program
    {
        static void Main(string[] args)
        {
            String spmProcessName = "RP_SETUP64";

            if (args.Length > 0)
            {
                spmProcessName = args[0];
            }

            String cassandraAppName;

            if (args.Length > 1)
            {
                cassandraAppName = args[1];
            } else
            {
                cassandraAppName = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\Talbebex\\Cassandra\\Cassandra.exe";
            }

            Process[] runningProcesses = Process.GetProcesses();

            foreach (Process item in runningProcesses)
            {
                // The match ignores case, and ProcessName has no ".exe" extension, so the name
                // argument should omit it.
                if (item.ProcessName.ToLower().Equals(spmProcessName.ToLower()))
                {
                    // Blocks until that process ends; only the first match is handled because Exit
                    // stops the loop.
                    item.WaitForExit();
                    Process.Start(cassandraAppName);

                    Environment.Exit(0);
                }
            }

            // Code 1 means no process matched.
            Environment.Exit(1);
        }
    }
}
