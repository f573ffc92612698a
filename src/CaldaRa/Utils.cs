/*
 * Validates e-mail addresses and opens the activation and upgrade purchase links. A link comes
 * from a setting named by a prefix plus the configured partner name, and for one partner it is
 * replaced by a URL read from the registry when one is present.
 */
using System.Diagnostics;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using CaldaRa.Properties;

namespace CaldaRa
{
    public static class Utils
    {
        /// <summary>
        /// Looks for the BuyURL value under a fixed key path, first in HKEY_LOCAL_MACHINE and then
        /// in HKEY_CURRENT_USER. Returns an empty string when neither hive has it. The path begins
        /// with a backslash so that it joins directly onto the hive name.
        /// </summary>
        private static string GetRegNowURL()
        {
            string reg = @"\SOFTWARE\Digital River\SoftwarePassport\GalnoTra Ltd.\RadarSync Driver Alert Service\0";
            object registryValue;

            registryValue = Registry.GetValue("HKEY_LOCAL_MACHINE" + reg, "BuyURL", null);
            if (null == registryValue)
                registryValue = Registry.GetValue("HKEY_CURRENT_USER" + reg, "BuyURL", null);

            return (null == registryValue) ? string.Empty : registryValue.ToString();
        }

        /// <summary>
        /// The e-mail check of every form that takes an address.
        /// </summary>
        public static bool IsCorrectEmail(string email)
        {
            return new Regex("^\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*$").IsMatch(email);
        }

        public static void OpenActivateLink()
        {
            // For partner name "x", this reads the setting "BuyASURL_x". A name with no matching
            // setting throws.
            string link = Settings.Default["BuyASURL_" + Settings.Default.PartnerName].ToString();
            if (Settings.Default.PartnerName == "regnow")
            {
                string regNowLink = GetRegNowURL();
                if (!string.IsNullOrEmpty(regNowLink))
                    link = regNowLink;
            }
            Process.Start(link);
        }

        public static void OpenUpdateLink()
        {
            // Uses the same partner-name pattern with the upgrade prefix. The registry override
            // reads the same BuyURL value as the activation link.
            string link = Settings.Default["BuyUpgradeURL_" + Settings.Default.PartnerName].ToString();
            if (Settings.Default.PartnerName == "regnow")
            {
                string regNowLink = GetRegNowURL();
                if (!string.IsNullOrEmpty(regNowLink))
                    link = regNowLink;
            }
                    
            Process.Start(link);
        }
    }
}
