// Stand-in for Office's Click-to-Run client program (OfficeC2RClient.exe), part of Office, a host
// program that can't be had here. It takes the two commands that 004's ManageUpdateChannel sends
// and records them where Office keeps them, in the ClickToRun Configuration key.
using System;
using System.Linq;
using Microsoft.Win32;

namespace OfficeC2RClient
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                return 1;
            }
            using (var key = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Office\ClickToRun\Configuration"))
            {
                switch (args[0].ToLowerInvariant())
                {
                    case "/changesetting":
                        // "/changesetting Channel=Current"
                        var channel = args.Skip(1).FirstOrDefault(a => a.StartsWith("Channel=", StringComparison.OrdinalIgnoreCase));
                        if (channel == null)
                        {
                            return 1;
                        }
                        key.SetValue("UpdateChannel", channel.Substring("Channel=".Length));
                        return 0;
                    case "/update":
                        // "/update USER displaylevel=True forceappshutdown=true [updatetoversion=16.0.1.2]"
                        var version = args.Skip(1).FirstOrDefault(a => a.StartsWith("updatetoversion=", StringComparison.OrdinalIgnoreCase));
                        key.SetValue("UpdateToVersion", version == null ? "" : version.Substring("updatetoversion=".Length));
                        return 0;
                    default:
                        return 1;
                }
            }
        }
    }
}
