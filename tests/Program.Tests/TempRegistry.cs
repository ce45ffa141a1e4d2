using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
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

        private static readonly Type KeyHandler = typeof(RegistryKey).Assembly.GetType("Microsoft.Win32.KeyHandler");
        private const BindingFlags AnyStatic = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;

        static TempRegistry()
        {
            Directory.CreateDirectory(Path.Combine(Root, "home"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "machine"));
            Environment.SetEnvironmentVariable("HOME", Path.Combine(Root, "home"));
            // Mono took its stores from HOME and MONO_REGISTRY_PATH once; the programs that the
            // tests start read the variables above, and this process is pointed at the same folders.
            KeyHandler.GetField("user_store", AnyStatic).SetValue(null, Path.Combine(Root, "home", ".mono", "registry"));
            KeyHandler.GetField("machine_store", AnyStatic).SetValue(null, Path.Combine(Root, "machine"));
            // The tests run in an application domain of their own, unloaded when the run ends.
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => Directory.Delete(Root, true);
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

        /// <summary>
        /// Empties the machine and user stores; call at the start of a test. Refuses to empty a
        /// hive that is kept outside the temporary folder.
        /// </summary>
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
            foreach (var hive in new[] { Registry.LocalMachine, Registry.ClassesRoot, Registry.CurrentUser, Registry.Users })
            {
                // A hive that was opened before the stores were pointed here stays on the machine's store.
                object handler = KeyHandler.GetMethod("Lookup", AnyStatic).Invoke(null, new object[] { hive, true });
                string dir = (string)KeyHandler.GetField("Dir").GetValue(handler);
                if (!dir.StartsWith(Root + Path.DirectorySeparatorChar))
                {
                    throw new InvalidOperationException(hive.Name + " is kept in " + dir + ", outside " + Root + ": nothing is deleted.");
                }
                foreach (var name in hive.GetSubKeyNames())
                {
                    hive.DeleteSubKeyTree(name, false);
                }
            }
        }
    }
}
