// Stand-in for the runtime server program (the OPC server that commands the PLCs), which the
// configurator starts from its own folder as UtInfo.ServerProjName + ".exe" with /service or
// /regserver (src/FormMain.IconsAndService.cs, SetAsNtServiceMode) and whose exit code 0 means done.
// It serves nothing: it accepts those two switches, says what they ask for, and exits 0;
// anything else is refused with exit code 1.
using System;

namespace ServerProgram
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 1 && args[0] == "/service")
            {
                Console.WriteLine("Server registered to run as a service.");
                return 0;
            }
            if (args.Length == 1 && args[0] == "/regserver")
            {
                Console.WriteLine("Server registered as a local server.");
                return 0;
            }
            Console.Error.WriteLine("usage: " + AppDomain.CurrentDomain.FriendlyName + " /service | /regserver");
            return 1;
        }
    }
}
