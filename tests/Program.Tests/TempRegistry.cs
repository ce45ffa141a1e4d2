using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Program.Tests
{
    /// <summary>
    /// Points Mono's registry (HKLM, HKCR: MONO_REGISTRY_PATH; HKCU: HOME) at a temporary folder
    /// before the first registry call of the test run, and clears it for each test.
    /// </summary>
    public static class TempRegistry
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "program-tests-" + Guid.NewGuid().ToString("N"));

        static TempRegistry()
        {
            Directory.CreateDirectory(Path.Combine(Root, "home"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "machine"));
            Environment.SetEnvironmentVariable("HOME", Path.Combine(Root, "home"));
            // Mono took its HKCU folder from HOME when the process started; the programs that the
            // tests start read the variable above, and this process is pointed at the same folder.
            typeof(Microsoft.Win32.RegistryKey).Assembly.GetType("Microsoft.Win32.KeyHandler")
                .GetField("user_store", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .SetValue(null, Path.Combine(Root, "home", ".mono", "registry"));
        }

        /// <summary>
        /// Makes a key whose name keeps its capitals (Mono lower-cases the names of the keys it
        /// creates); the path is below the machine store, with backslashes.
        /// </summary>
        public static void CreateKeyFolder(string path)
        {
            Directory.CreateDirectory(Path.Combine(Root, "machine", path.Replace('\\', '/')));
        }

        /// <summary>
        /// Writes every key to its folder now (Mono writes a changed key a few seconds later), so
        /// that a program the test starts reads what the test set.
        /// </summary>
        public static void Flush()
        {
            foreach (var hive in new[] { Microsoft.Win32.Registry.LocalMachine, Microsoft.Win32.Registry.ClassesRoot, Microsoft.Win32.Registry.CurrentUser })
            {
                Flush(hive);
            }
        }

        private static void Flush(Microsoft.Win32.RegistryKey key)
        {
            key.Flush();
            foreach (var name in key.GetSubKeyNames())
            {
                using (var subKey = key.OpenSubKey(name))
                {
                    if (subKey != null)
                    {
                        Flush(subKey);
                    }
                }
            }
        }

        /// <summary>Empties the machine and user stores; call at the start of a test.</summary>
        public static void Reset()
        {
            // The folders made by CreateKeyFolder can't be opened through the registry: remove them first.
            string machine = Path.Combine(Root, "machine");
            foreach (var hiveDir in Directory.Exists(machine) ? Directory.GetDirectories(machine) : new string[0])
            {
                foreach (var dir in Directory.GetDirectories(hiveDir, "*", SearchOption.AllDirectories))
                {
                    if (Directory.Exists(dir) && Path.GetFileName(dir) != Path.GetFileName(dir).ToLowerInvariant())
                    {
                        Directory.Delete(dir, true);
                    }
                }
            }
            foreach (var hive in new[] { Microsoft.Win32.Registry.LocalMachine, Microsoft.Win32.Registry.ClassesRoot, Microsoft.Win32.Registry.CurrentUser, Microsoft.Win32.Registry.Users })
            {
                foreach (var name in hive.GetSubKeyNames())
                {
                    hive.DeleteSubKeyTree(name, false);
                }
            }
        }
    }
}
