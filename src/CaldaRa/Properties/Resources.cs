using System;

namespace CaldaRa.Properties
{
    /// <summary>
    /// Texts of the program: CaldaRaResources holds each one under its code, and a culture's
    /// version under the code plus the culture's name.
    /// </summary>
    internal partial class Resources
    {
        private static string cultureName = string.Empty;

        internal static void SetCulture(string cultureName)
        {
            Resources.cultureName = cultureName;
        }

        /// <summary>
        /// The text for the current culture, else the plain code's; a "&lt;br&gt;" in it becomes
        /// a line break.
        /// </summary>
        internal static string GetString(string code)
        {
            string text = CaldaRaResources.ResourceManager.GetString(code + cultureName, CaldaRaResources.Culture)
                ?? CaldaRaResources.ResourceManager.GetString(code, CaldaRaResources.Culture);
            return (text == null) ? null : text.Replace("<br>", Environment.NewLine);
        }
    }
}
