/*
 * Picks one DcBioServerImplementation call from the first argument, which runs only when the
 * argument count matches exactly. It prints the call's integer result and then any text returned
 * through an out parameter. Anything else prints usage and exits with 1; a command that ran exits
 * with 0 whatever the server returned.
 */
using System;
using System.IO;
using Calbevex.IDWorks.BioServer;

namespace Calbevex.IDWorks.BioServerExample
{
    //*****************************************************************************
    // Program
    //
    // Plays the host, ID Works: creates the Biometric Server and makes the one
    // call that its arguments name, printing what comes back.
    //
    internal class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            DcBioServerImplementation server = new DcBioServerImplementation();
            // No arguments gives an empty command, which falls through to usage.
            string command = (args.Length > 0) ? args[0] : "";

            if ("config" == command && 1 == args.Length)
            {
                Console.WriteLine(server.DisplayConfigWindow());
            }
            else if ("enroll" == command && 3 == args.Length)
            {
                string biometricData;
                Console.WriteLine(server.Enroll(args[1], args[2], out biometricData));
                Console.WriteLine(biometricData);
            }
            else if ("verify" == command && 4 == args.Length)
            {
                Console.WriteLine(server.LiveVerify(args[1], args[2], args[3]));
            }
            else if ("configfile" == command && 1 == args.Length)
            {
                string configFile;
                Console.WriteLine(server.GetConfigFile(out configFile));
                Console.WriteLine(configFile);
                // The file is read only when the server returned a path; a null or empty one
                // prints just an empty line above.
                if (!string.IsNullOrEmpty(configFile))
                {
                    Console.WriteLine(File.ReadAllText(configFile));
                }
            }
            else
            {
                Console.WriteLine("usage: BioServerExample config | enroll PLUGIN CONFIG | verify PLUGIN CONFIG TEMPLATE | configfile");
                return 1;
            }

            return 0;
        }
        // Main
    }
}
