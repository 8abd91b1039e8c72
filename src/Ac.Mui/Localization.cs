using System.Resources;

namespace Ac.Mui
{
    /// <summary>
    /// Texts of the user interface, read from the string table that ships with the add-in (Strings.resx).
    /// </summary>
    public static class Localization
    {
        internal static ResourceManager Strings { get; } = new ResourceManager("Ac.Mui.Strings", typeof(Localization).Assembly);

        /// <summary>
        /// Returns the text of <paramref name="code"/>, or the code itself when the table lacks it.
        /// </summary>
        public static string GetString(string code)
        {
            // ResourceManager returns null for a key it lacks, so the caller sees the code instead
            // of nothing.
            return Strings.GetString(code) ?? code;
        }
    }
}
