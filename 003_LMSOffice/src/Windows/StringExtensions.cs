using System;

namespace LMSOHelpers
{
    public static class StringExtensions
    {
        /// <summary>
        /// Equal texts, ignoring case; two nulls are equal.
        /// </summary>
        public static bool IsEqualTo(this string sValue, string sOther)
        {
            return String.Equals(sValue, sOther, StringComparison.OrdinalIgnoreCase);
        }
    }
}
