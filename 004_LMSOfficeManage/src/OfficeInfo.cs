/*
 * Data record for one detected Office product, filled by both detection paths and serialized to
 * JSON. It also builds the registry key name used to probe the MSI platform.
 */
using System;

namespace LMSOfficeManage
{

    public class OfficeInfo
    {
        public string ProductReleaseId { get; set; }
        public string ProductReleaseFullIds { get; set; }
        public string Platform { get; set; }
        public string ProductName { get; set; }
        public string Build { get; set; }
        public string UpdateChannel { get; set; }
        public string CDNBaseUrl { get; set; }
        public bool C2RInstallation { get; set; }


        /// <summary>
        /// MemberwiseClone makes a shallow copy, which is enough here because every property is a
        /// string or a bool.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        public string BuildKeyToFindPlatform(bool is64Bits)
        {
            // Example: ProductReleaseId "office16" with is64Bits true gives
            // "90160000-0011-0000-1000-0000000FF1CE". Ids outside the five cases keep the literal
            // "[key]", and a null id throws from ToUpper.
            string key = string.Format("90[key]0000-0011-0000-{0}000-0000000FF1CE", is64Bits ? 1 : 0);

            switch (ProductReleaseId.ToUpper())
            {
                case "OFFICE15":
                    key = key.Replace("[key]", "15");
                    break;
                case "OFFICE16":
                    key = key.Replace("[key]", "16");
                    break;
                case "OFFICE17":
                    key = key.Replace("[key]", "17");
                    break;
                case "OFFICE18":
                    key = key.Replace("[key]", "18");
                    break;
                case "OFFICE19":
                    key = key.Replace("[key]", "19");
                    break;
            }
            return key;
        }
    }

    /// <summary>
    /// The names CleanList accepts as Click-to-Run product ids; Enum.TryParse here matches them
    /// case-sensitively.
    /// </summary>
    public enum OfficeProductId
    {
        HomeStudentRetail, HomeBusinessRetail, PersonalRetail, O365PersonalRetail, O365HomePremRetail,
        O365ProPlusRetail, O365BusinessRetail, O365SmallBusinessRetail, ProPlus2019Volume, Standard2019Volume,
        HomeStudent2019Retail, HomeBusiness2019Retail, Personal2019Retail, Professional2019Retail, ProPlus2019Retail
    }
}
