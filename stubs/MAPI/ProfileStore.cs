// Stand-in for MAPI's profile store, which the MAPI profile and RDO loaders (BratarexopLoader,
// BratarexoLoader) reach through Outlook; MAPI comes with Outlook, a host program that can't be had here.
// The profiles are kept where Outlook keeps them: one key per profile under the user's
// Software\Microsoft\Office\<version>\Outlook\Profiles, and the name of the default profile in the
// DefaultProfile value of the Outlook key. <version> comes from Outlook's App Paths entry, as Outlook's
// install folder (Office16 gives 16.0). What is added to a profile (services, stores, accounts, saved
// items) is kept as one subkey of the profile key per addition.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Microsoft.Win32;

namespace SelreVia
{
    public static partial class ProfileStore
    {
        public static string OutlookKeyPath
        {
            get
            {
                using (RegistryKey appPath = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\OUTLOOK.EXE", false))
                {
                    string path = appPath?.GetValue("Path") as string;
                    if (string.IsNullOrWhiteSpace(path) || !Directory.Exists(path))
                    {
                        throw new Exception("MAPI is not installed: Outlook's App Paths entry is missing");
                    }
                    decimal version = decimal.Parse(new DirectoryInfo(path).Name.ToUpper().Replace("OFFICE", ""), CultureInfo.InvariantCulture);
                    return string.Format(CultureInfo.InvariantCulture, @"Software\Microsoft\Office\{0:0.0}\Outlook", version);
                }
            }
        }

        public static RegistryKey OpenProfiles()
        {
            return Registry.CurrentUser.CreateSubKey(OutlookKeyPath + @"\Profiles");
        }

        public static string DefaultProfileName
        {
            get
            {
                using (RegistryKey outlook = Registry.CurrentUser.CreateSubKey(OutlookKeyPath))
                {
                    return outlook.GetValue("DefaultProfile") as string;
                }
            }
            set
            {
                using (RegistryKey outlook = Registry.CurrentUser.CreateSubKey(OutlookKeyPath))
                {
                    if (value == null)
                    {
                        outlook.DeleteValue("DefaultProfile", false);
                    }
                    else
                    {
                        outlook.SetValue("DefaultProfile", value);
                    }
                }
            }
        }

        public static bool Exists(string profileName)
        {
            if (string.IsNullOrEmpty(profileName))
            {
                return false;
            }
            using (RegistryKey profiles = OpenProfiles())
            {
                using (RegistryKey profile = profiles.OpenSubKey(profileName))
                {
                    return profile != null;
                }
            }
        }

        /// <summary>Adds one subkey to the profile's key holding the given values.</summary>
        public static void AddSection(string profileName, IDictionary<string, object> values)
        {
            if (!Exists(profileName))
            {
                throw new Exception(string.Format("The profile \"{0}\" does not exist", profileName));
            }
            using (RegistryKey profiles = OpenProfiles())
            {
                using (RegistryKey section = profiles.CreateSubKey(profileName + @"\" + Guid.NewGuid().ToString("N")))
                {
                    foreach (var value in values)
                    {
                        section.SetValue(value.Key, value.Value);
                    }
                }
            }
        }
    }
}
