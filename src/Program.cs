using System;
using System.Diagnostics;

namespace StartHidden
{
    class Program
    {
        static void Main(string[] args)
        {
            // Define variables
            int numArgs = args.Length;
            String processName = "";
            String passArgs = "";

            if (numArgs > 0)
            {
                // Program/shortcut to start
                processName = args[0];

                if (numArgs > 1)
                {
                    for (int i = 1; i < numArgs; i++)
                    {
                        // Each argument gets a leading space, so "a b" becomes " a b". An argument
                        // containing spaces is put back inside double quotes, so it reaches the
                        // program whole.
                        passArgs = passArgs + " " + (args[i].Contains(" ") ? "\"" + args[i] + "\"" : args[i]);
                    }
                }
            } 
            else if (numArgs <= 0)
            {
                // Never returns, because showHelp ends the process, so the start attempt below
                // never runs with an empty process name.
                showHelp();
            }

            // Process ready to start
            try {
                ProcessStartInfo processInfo = new ProcessStartInfo(processName);
                processInfo.WindowStyle = ProcessWindowStyle.Hidden;

                // Arguments are set only when some were given. For notepad.exe "my file.txt",
                // passArgs is ` "my file.txt"`, with the leading space included.
                if (numArgs > 1)
                {
                    processInfo.Arguments = passArgs;
                }

                // Main does not wait for the started program, so the exit code stays 0 once the
                // start succeeds.
                Process.Start(processInfo);
            }
            catch (Exception ex)
            {
                // Any failure to start, such as a missing file, is printed with the exception and
                // reported as exit code 1.
                Console.Write("Error running command: \n" + ex);
                Environment.ExitCode = 1;
            }
        }

        /// <summary>
        /// Prints usage and ends the process with exit code 0, so running with no arguments counts
        /// as success.
        /// </summary>
        private static void showHelp() {
            Console.WriteLine("Created 2012\nBy: Jane Doe\nhttp://jdoe.example");
            Console.WriteLine("-------------------------------------------\n");
            Console.WriteLine("Executes a program in a hidden state.\n");
            Console.WriteLine("Usage: StartHidden.exe [command string]\n" +
                "Example: StartHidden.exe notepad.exe");
            Environment.Exit(0);
        }
    }
}
