/*
 * Detects installed Office products in the local machine registry and returns them as a JSON list
 * inside a ManageResult. Click-to-Run detection runs first: product ids from the ClickToRun
 * configuration are expanded through the active configuration's subkeys, then matched against
 * Uninstall entries to get a display name. Only when that yields nothing does the MSI path run,
 * which probes fixed id prefixes against the same Uninstall entries. Both paths share
 * FindDisplayName, and each lookup tries the 64-bit registry view before the 32-bit one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace LMSOfficeManage
{
    public class ManageOffice : ManageRegistryKey
    {

        /// <summary>
        /// Reports success whatever is found. Result holds the serialized list, which is "[]" when
        /// neither path finds anything, and it is serialized again when RunCommand serializes the
        /// whole result.
        /// </summary>
        public ManageResult FindOfficeVersion()
        {
            var result = new ManageResult();

            List<OfficeInfo> officeInfo = FindClickToRun();

            // FindClickToRun returns null rather than an empty list when no Click-to-Run product
            // resolved to a display name, and that null is what triggers the MSI scan.
            if (officeInfo == null)
            {
                officeInfo = FindMSIInstallation();

            }
            result.Result = Newtonsoft.Json.JsonConvert.SerializeObject(officeInfo);
            result.Message = "Successfully completed!";
            result.Successfully = true;
            return result;
        }

        #region ClickToRun

        /// <summary>
        /// Returns the Click-to-Run products that have a matching Uninstall entry, each flagged
        /// C2RInstallation. Returns null when none match in either registry view.
        /// </summary>
        private List<OfficeInfo> FindClickToRun()
        {
            List<OfficeInfo> officeInfo = null;
            List<OfficeInfo> result = null;

            using (var localMachineKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                officeInfo = FindClickToRunDetail(localMachineKey);
            }

            if (officeInfo == null)
            {
                using (var localMachineKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                {
                    officeInfo = FindClickToRunDetail(localMachineKey);
                }
            }
            if (officeInfo != null)
            {
                // FindDisplayNameHelper returns null when nothing matched, which sends the same
                // product list on to the 32-bit view.
                using (var localMachineKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                {
                    result = FindDisplayNameHelper(localMachineKey, officeInfo);
                }
                if (result == null)
                {
                    using (var localMachineKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                    {
                        result = FindDisplayNameHelper(localMachineKey, officeInfo);
                    }
                }
            }
            if (result != null)
            {
                // Flags every resolved entry so UserOfficeInfo can tell Click-to-Run installs from
                // MSI installs.
                result.ForEach(x => x.C2RInstallation = true);
            }
            return result;

        }

        /// <summary>
        /// Concatenates the FindDisplayName results for every template and collapses an empty total
        /// to null, so the caller can decide on a fallback with one null check.
        /// </summary>
        private List<OfficeInfo> FindDisplayNameHelper(RegistryKey localMachineKey, List<OfficeInfo> officeInfoAux)
        {
            List<OfficeInfo> result = new List<OfficeInfo>();

            foreach (var productReleaseId in officeInfoAux)
            {
                List<OfficeInfo> officeInfoF = FindDisplayName(productReleaseId, localMachineKey);
                if (officeInfoF != null)
                {
                    result.AddRange(officeInfoF);
                }
            }


            if (result.Count > 0)
            {
                return result;
            }
            return null;
        }






        /// <summary>
        /// Reads one registry view's ClickToRun Configuration and builds one OfficeInfo per
        /// matching subkey of the active configuration. Returns an empty list when the ClickToRun
        /// key is absent or no subkey matches.
        /// </summary>
        private List<OfficeInfo> FindClickToRunDetail(RegistryKey localMachineKey)
        {
            List<OfficeInfo> result = new List<OfficeInfo>();

            List<string> listProductReleaseIds = new List<string>();

            string platform = null;
            string channel = null;
            string version = null;

            string cdnBaseUrl = null;

            using (RegistryKey key = localMachineKey.OpenSubKey(@"Software\Microsoft\Office\ClickToRun", false))
            {
                if (key != null)
                {
                    using (RegistryKey keyConfiguration = key.OpenSubKey("Configuration", false))
                    {
                        if (keyConfiguration != null)
                        {
                            // GetKeyValue returns a missing value as an empty string, so an absent
                            // ProductReleaseIds leaves the list empty and the loop below adds
                            // nothing.
                            string productReleaseIds = GetKeyValue(keyConfiguration, "ProductReleaseIds");
                            if (!string.IsNullOrWhiteSpace(productReleaseIds))
                            {
                                // Example: "A, B,," splits into "A", " B", "", "". Blank pieces
                                // are dropped before trimming, giving ["A", "B"].
                                listProductReleaseIds = productReleaseIds.Split(',').
                                    Where(x => !string.IsNullOrWhiteSpace(x)).
                                    Select(x => x.Trim()).ToList();
                            }

                            // These four values are read once and copied into every entry built
                            // below.
                            platform = GetKeyValue(keyConfiguration, "Platform");
                            version = GetKeyValue(keyConfiguration, "VersionToReport");
                            cdnBaseUrl = GetKeyValue(keyConfiguration, "CDNBaseUrl");

                            channel = GetKeyValue(keyConfiguration, "UpdateChannel");

                        }
                    }




                    foreach (string ProductReleaseId in listProductReleaseIds)
                    {



                        // Reopened for every product id. Its ActiveConfiguration value names the
                        // child key whose subkeys are matched against the id.
                        using (RegistryKey keySubKey = key.OpenSubKey("ProductReleaseIDs", false))
                        {

                            if (keySubKey != null)
                            {
                                string activeConfiguration = GetKeyValue(keySubKey, "ActiveConfiguration");
                                if (!string.IsNullOrWhiteSpace(activeConfiguration))
                                {
                                    using (RegistryKey key2 = keySubKey.OpenSubKey(activeConfiguration, false))
                                    {
                                        if (key2 != null)
                                        {
                                            string[] subKeyNames = key2.GetSubKeyNames();

                                            foreach (var subKeyName in subKeyNames)
                                            {
                                                // The match is a case-insensitive prefix, so id "X"
                                                // matches both "X.1" and "XY". Each match becomes
                                                // its own entry, and the full subkey name is kept in
                                                // ProductReleaseFullIds.
                                                if (subKeyName.StartsWith(ProductReleaseId, StringComparison.OrdinalIgnoreCase))
                                                {
                                                    result.Add(new OfficeInfo()
                                                    {
                                                        ProductReleaseId = ProductReleaseId,
                                                        ProductReleaseFullIds = subKeyName,
                                                        Platform = platform,
                                                        UpdateChannel = channel,
                                                        CDNBaseUrl = cdnBaseUrl,
                                                        Build = version
                                                    });
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }


                }
            }
            return result;
        }



        #endregion

        #region MSI




        /// <summary>
        /// Scans Uninstall subkeys whose names begin with the template's ProductReleaseId. Each one
        /// with both a DisplayName and a DisplayVersion becomes a copy of the template. Returns
        /// null, not an empty list, when none qualify.
        /// </summary>
        private List<OfficeInfo> FindDisplayName(OfficeInfo officeInfo, RegistryKey localMachineKey)
        {
            List<OfficeInfo> result = null;


            using (RegistryKey key = localMachineKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", false))
            {
                if (key != null)
                {
                    string[] subKeyNames = key.GetSubKeyNames();

                    foreach (var subKeyName in subKeyNames)
                    {
                        if (subKeyName.StartsWith(officeInfo.ProductReleaseId, StringComparison.OrdinalIgnoreCase))
                        {
                            // If OpenSubKey returns null, GetKeyValue yields null for both values
                            // and the check below skips the entry.
                            using (RegistryKey subKey = key.OpenSubKey(subKeyName, false))
                            {
                                string displayName = GetKeyValue(subKey, "DisplayName");
                                string displayVersion = GetKeyValue(subKey, "DisplayVersion");

                                if (!string.IsNullOrWhiteSpace(displayName) && !string.IsNullOrWhiteSpace(displayVersion))
                                {
                                    // A separate clone per match lets several Uninstall entries
                                    // share one template without overwriting each other's
                                    // ProductName.
                                    OfficeInfo officeInfoLocal = (OfficeInfo)officeInfo.Clone();
                                    officeInfoLocal.ProductName = displayName;

                                    // Build and ProductReleaseFullIds from Click-to-Run detection
                                    // take precedence. The Uninstall values fill them only when
                                    // blank, as on the MSI path, whose templates carry only an id.
                                    if (string.IsNullOrWhiteSpace(officeInfoLocal.Build))
                                    {
                                        officeInfoLocal.Build = displayVersion;
                                    }
                                    if (string.IsNullOrWhiteSpace(officeInfoLocal.ProductReleaseFullIds))
                                    {
                                        officeInfoLocal.ProductReleaseFullIds = subKeyName;
                                    }

                                    // The 64-bit probe runs first. If neither probe finds its key,
                                    // Platform stays blank.
                                    if (string.IsNullOrWhiteSpace(officeInfoLocal.Platform))
                                    {
                                        if (!FindMSIPlatformInRegistry(localMachineKey, officeInfoLocal, true))
                                        {
                                            FindMSIPlatformInRegistry(localMachineKey, officeInfoLocal, false);
                                        }
                                    }

                                    if (result == null)
                                    {
                                        result = new List<OfficeInfo>();
                                    }
                                    result.Add(officeInfoLocal);
                                }
                            }
                        }
                    }

                }
            }
            return result;
        }

        /// <summary>
        /// Fills the list from the 64-bit view and scans the 32-bit view only when that found
        /// nothing. The list comes back empty, never null, when both views find nothing.
        /// </summary>
        public List<OfficeInfo> FindMSIInstallation()
        {
            List<OfficeInfo> officeInfo = new List<OfficeInfo>();




            using (var localMachineKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                FindMSIInstallationInRegistry(officeInfo, localMachineKey);
            }


            if (officeInfo.Count == 0)
            {
                using (var localMachineKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                {
                    FindMSIInstallationInRegistry(officeInfo, localMachineKey);
                }
            }
            return officeInfo;
        }

        /// <summary>
        /// Sets Platform to "x64" or "x86" and returns true when a subkey with the name built by
        /// BuildKeyToFindPlatform exists under the given key. Otherwise it leaves Platform
        /// untouched and returns false.
        /// </summary>
        public bool FindMSIPlatformInRegistry(RegistryKey uninstallKey, OfficeInfo officeInfo, bool is64bits)
        {


            using (RegistryKey keyDisplayName = uninstallKey.OpenSubKey(string.Format(@"{0}", officeInfo.BuildKeyToFindPlatform(is64bits)), false))
            {
                if (keyDisplayName != null)
                {
                    officeInfo.Platform = is64bits ? "x64" : "x86";
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Appends to the caller's list instead of returning a new one, so FindMSIInstallation can
        /// check the count between views.
        /// </summary>
        public void FindMSIInstallationInRegistry(List<OfficeInfo> officeInfo, RegistryKey localMachineKey)
        {

            List<OfficeInfo> officeInfoAux = CreateMSIProductIds();


            foreach (var productReleaseId in officeInfoAux)
            {
                List<OfficeInfo> officeInfoF = FindDisplayName(productReleaseId, localMachineKey);
                if (officeInfoF != null && officeInfoF.Count > 0)
                {
                    officeInfo.AddRange(officeInfoF);
                }
            }
        }

        /// <summary>
        /// Templates that hold only a ProductReleaseId. FindDisplayName uses each id as a
        /// case-insensitive prefix, and BuildKeyToFindPlatform maps each to its two-digit key part.
        /// </summary>
        public List<OfficeInfo> CreateMSIProductIds()
        {
            return new List<OfficeInfo>()
            {
                new OfficeInfo(){ProductReleaseId="Office15"},
                new OfficeInfo(){ProductReleaseId="Office16"},
                new OfficeInfo(){ProductReleaseId="Office17"},
                new OfficeInfo(){ProductReleaseId="Office18"},
                  new OfficeInfo(){ProductReleaseId="Office19"}
            };
        }



        #endregion



    }
}
