/*
 * Recycles an IIS application pool through the ADSI provider, with the pool name and server taken
 * from the first two command-line arguments or left at their defaults. Any exception is turned
 * into an error message and exit code 1.
 */
using System;
using System.DirectoryServices;

namespace RecycleApplicationPool
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            //Defaults
            string poolName = "DefaultAppPool";
            string server = "LOCALHOST";

            if (args.Length > 0)
            {
                poolName = args[0];
            }
            if (args.Length > 1)
            {
                server = args[1];
            }

            string errorMessage = null;

            DirectoryEntry directoryEntry = null;

            try
            {
                Console.WriteLine("Restarting Application Pool " + poolName + " on " + server + "...");

                directoryEntry = new DirectoryEntry("IIS://" + server + "/W3SVC/AppPools/" + poolName);

                Console.WriteLine(directoryEntry.InvokeGet("Name"));

                // Recycle takes no parameters, hence the empty argument array.
                directoryEntry.Invoke("Recycle", new object[0]);

                Console.WriteLine("Application Pool recycling complete...");
            }
            catch (Exception ex)
            {

                errorMessage = "Error: Unable to access AppPool: " + ex.Message;
            }

            // errorMessage is set only in the catch block, so a value here means the recycle
            // failed.
            if (!String.IsNullOrEmpty(errorMessage))
            {
                Console.WriteLine(errorMessage);
                Environment.ExitCode = 1;
            }
            else
            {
                // On success the exit code stays 0 and the program waits for a key, while failure
                // returns without waiting.
                Console.ReadKey();
            }
        }
    }

}
