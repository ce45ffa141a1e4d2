/*
 * Shared registry read helper: a null key gives null, and a missing value gives an empty string
 * through Convert.ToString.
 */
using System;

using Microsoft.Win32;

namespace LMSOfficeManage
{
    public class ManageRegistryKey
    {
        public string GetKeyValue(RegistryKey key, string valueName)
        {
            if (key != null)
            {
                return Convert.ToString(key.GetValue(valueName));
            }
            return null;
        }
    }
}
