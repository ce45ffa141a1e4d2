/*
 * Turns the JSON returned for GetOfficeVersion back into a single product view for display. The
 * constructor parses the ManageResult and then its Result list, filters Click-to-Run entries, and
 * keeps the first remaining entry in officeInfo. It then derives the short build id and the
 * compatibility flag from that entry. The computed properties read officeInfo on each access and
 * map raw registry values to readable labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LMSOfficeManage
{
    public class UserOfficeInfo
    {

        private string _version { get; set; }
        private bool _isCompatible { get; set; }
        private string _buildId { get; set; }
        /// <summary>
        /// False whenever parsing stopped early: blank input, a failed result, an empty list, or
        /// every entry removed by CleanList.
        /// </summary>
        public bool IsOfficeInstalled { get { return officeInfo != null; } }

        public string DisplayName
        {
            get
            {
                // Product name plus bitness label. With no officeInfo both parts are null and the
                // result is a single space.
                return string.Format("{0} {1}", officeInfo?.ProductName, GetPlatform());
            }
        }

        public string InstallationType { get { return GetInstallationType(); } }
        public string UpdateChannel { get { return GetUpdateChannel(); } }
        public string UpdateChannelToFindVersion { get { return GetUpdateChannelToFindVersion(); } }
        public string Build { get { return officeInfo?.Build; } }
        public string BuildToFindVersion { get { return _buildId; } }
        public string Version { get { return _version; } }
        public bool IsCompatible { get { return _isCompatible; } }

        public OfficeInfo officeInfo { get; set; }
        public ManageResult manageResult { get; set; }

        public bool Inspected { get; set; }

        /// <summary>
        /// Inspected only records that input was given; it is true even when nothing is installed
        /// or the result reports failure.
        /// </summary>
        public UserOfficeInfo(string manageResultValue)
        {
            if (string.IsNullOrWhiteSpace(manageResultValue))
            {
                Inspected = false;
                return;
            }
            Inspected = true;

            manageResult = Newtonsoft.Json.JsonConvert.DeserializeObject<ManageResult>(manageResultValue);

            if (manageResult.Successfully && !string.IsNullOrWhiteSpace(manageResult.Result))
            {
                List<OfficeInfo> listAux = Newtonsoft.Json.JsonConvert.DeserializeObject<List<OfficeInfo>>(manageResult.Result);
                if (listAux != null && listAux.Count > 0)
                {

                    // When any entry is Click-to-Run, CleanList drops every entry whose
                    // ProductReleaseId is not an OfficeProductId name, MSI entries included.
                    if (listAux.Any(x => x.C2RInstallation))
                    {
                        CleanList(listAux);
                    }
                    if (listAux.Count == 0)
                    {
                        return;
                    }
                    officeInfo = listAux[0];

                    string[] build = officeInfo.Build.Split('.');

                    if (officeInfo.C2RInstallation)
                    {
                        // Example: Build "16.0.12345.20000" gives BuildToFindVersion
                        // "12345.20000". Builds with any other part count leave it null.
                        if (build.Length == 4)
                        {
                            _buildId = string.Format("{0}.{1}", build[2], build[3]);
                        }
                        // OrdinalIgnoreCase lets the "Semi-annual Channel" label from
                        // GetUpdateChannel match. The targeted variant and the monthly labels do
                        // not.
                        _isCompatible = UpdateChannel.Equals("Semi-Annual Channel", StringComparison.OrdinalIgnoreCase);


                    }
                    else
                    {
                        _isCompatible = true;
                    }
                }
            }


        }


        /// <summary>
        /// Collects the removals first and removes them afterwards, because a List cannot be
        /// modified while foreach is enumerating it.
        /// </summary>
        private void CleanList(List<OfficeInfo> list)
        {

            List<OfficeInfo> listAux = new List<OfficeInfo>();
            foreach (var i in list)
            {
                OfficeProductId officeProduct;

                if (!Enum.TryParse(i.ProductReleaseId, out officeProduct))
                {
                    listAux.Add(i);
                }



            }

            foreach (var i in listAux)
            {
                list.Remove(i);
            }

        }

        /// <summary>
        /// Uses UpdateChannel unless it is blank, and CDNBaseUrl in that case. The value must equal
        /// one of four fixed URLs exactly to get a label; anything else gives an empty string.
        /// </summary>
        private string GetUpdateChannel()
        {
            string channel = officeInfo?.UpdateChannel;
            if (officeInfo?.UpdateChannel != officeInfo?.CDNBaseUrl)
            {

                if (string.IsNullOrWhiteSpace(officeInfo?.UpdateChannel))
                {
                    channel = officeInfo?.CDNBaseUrl;
                }
                else
                {
                    channel = officeInfo?.UpdateChannel;
                }
            }


            if (channel == @"http://officecdn.microsoft.com/pr/64256afe-f5d9-4f86-8936-8840a6a4f5be")
            {
                return "Monthly Channel (Targeted)";
            }
            else if (channel == @"http://officecdn.microsoft.com/pr/492350f6-3a01-4f97-b9c0-c7c6ddf67d60")
            {
                return "Monthly Channel";
            }
            else if (channel == @"http://officecdn.microsoft.com/pr/b8f9b850-328d-4355-9145-c59439a0c4cf")
            {
                return "Semi-annual Channel (Targeted)";
            }
            else if (channel == @"http://officecdn.microsoft.com/pr/7ffbc6bf-bc32-4f92-8982-f9dd17fd3114")
            {
                return "Semi-annual Channel";
            }
            return "";
        }

        /// <summary>
        /// x64 and x86 become bitness labels; any other value, null included, passes through
        /// unchanged.
        /// </summary>
        private string GetPlatform()
        {
            string result = officeInfo?.Platform;
            if (result == "x64")
            {
                return "(64-bit)";
            }
            else if (result == "x86")
            {
                return "(32-bit)";
            }
            return result;
        }

        private string GetInstallationType()
        {
            if (officeInfo == null)
            {
                return "";
            }

            if (officeInfo.C2RInstallation)
            {
                return "Click to Run";
            }
            return "Microsoft Installer (MSI)";
        }

        /// <summary>
        /// Folds the targeted monthly label into the plain one. All other labels, including both
        /// semi-annual ones, pass through.
        /// </summary>
        private string GetUpdateChannelToFindVersion()
        {
            if (UpdateChannel == "Monthly Channel (Targeted)")
            {
                return "Monthly Channel";
            }
            return UpdateChannel;
        }

    }



}
