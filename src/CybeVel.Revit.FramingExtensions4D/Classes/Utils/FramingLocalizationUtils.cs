using Ac.Mui;

namespace CybeVel.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingLocalizationUtils
    {
        /// <summary>
        /// Returns the text of <paramref name="code"/>, or <paramref name="defaultValue"/> when the table lacks it.
        /// </summary>
        public static string GetString(string code, string defaultValue = "")
        {
            // The default is used only when the lookup returns null; an empty string from the
            // table is returned as it is.
            return Localization.Strings.GetString(code) ?? defaultValue;
        }
    }
}
