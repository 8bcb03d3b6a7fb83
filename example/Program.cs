// Runs one call of CallFlowProvisioningManager from the command line and prints what comes back.
namespace Example
{
    using System;
    using System.IO;
    using SYRIVO.Sdk.CallFlowProvisioningCapability;

    public static class Program
    {
        /// <summary>
        /// Printed to standard error with exit code 2, both for an unknown or missing command and
        /// for a command given too few arguments; TEXT must reach the program as one argument, so
        /// quote it in the shell.
        /// </summary>
        private const string Usage = @"usage:
  Example.exe put LOCAL_FILE NAME [overwrite]
  Example.exe list
  Example.exe get NAME LOCAL_FILE
  Example.exe delete NAME
  Example.exe speech NAME VOICE TEXT [overwrite]";

        public static int Main(string[] args)
        {
            CallFlowProvisioningManager manager = new CallFlowProvisioningManager();
            // Only a last argument that is exactly overwrite sets the flag, so put a.xml NAME
            // overwrite replaces NAME; only put and speech pass it on.
            bool overwrite = args.Length > 0 && args[args.Length - 1] == "overwrite";
            try
            {
                // No arguments at all become the empty command, which falls to the usage branch.
                switch (args.Length == 0 ? "" : args[0])
                {
                    case "put":
                        // The stored name is the third argument and the local file the second, the
                        // reverse of get.
                        Console.WriteLine(manager.PutFile(args[2], File.ReadAllBytes(args[1]), overwrite));
                        break;
                    case "list":
                        foreach (var file in manager.ListFiles())
                        {
                            Console.WriteLine(file.LastUpdateTime.ToString("u") + "  " + file.Name);
                        }
                        break;
                    case "get":
                        byte[] content = manager.GetFile(args[1]);
                        File.WriteAllBytes(args[2], content);
                        Console.WriteLine(content.Length + " bytes written to " + args[2]);
                        break;
                    case "delete":
                        Console.WriteLine(manager.DeleteFile(args[1]));
                        break;
                    case "speech":
                        Console.WriteLine(manager.GenerateSpeech(args[1], args[3], args[2], overwrite));
                        break;
                    default:
                        Console.Error.WriteLine(Usage);
                        return 2;
                }
                return 0;
            }
            catch (IndexOutOfRangeException)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            catch (Exception e)
            {
                // Any other failure, such as a missing local file or an exception from the
                // manager, prints its type and message and exits with 1.
                Console.Error.WriteLine(e.GetType().Name + ": " + e.Message);
                return 1;
            }
        }
    }
}
