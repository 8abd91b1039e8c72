namespace CybeVel.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    /// <summary>
    /// Tab of one row of noggings; the rows after the first are numbered in roman numerals.
    /// </summary>
    public class NoggingInfoVM : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }

        public string GroupName { get; set; }

        public StudType StudsType { get; set; }

        public string DisplayName { get; set; }

        public int Index { get; set; }

        /// <summary>
        /// " II" for index 1, " III" for index 2 and so on; nothing for the first row (index 0).
        /// </summary>
        public static string GetRomanNumberFromIndexSkipFirst(int index)
        {
            // Zero and negative indices both give an empty suffix, so the first row stays
            // unnumbered.
            if (index <= 0)
            {
                return "";
            }
            // Index is zero-based but numbering starts at I, so index 1 becomes 2 and gives " II".
            int number = index + 1;
            // Greedy from largest to smallest: index 13 becomes 14 = X + IV, giving " XIV".
            int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
            string[] numerals = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
            string roman = "";
            for (int i = 0; i < values.Length; i++)
            {
                while (number >= values[i])
                {
                    roman += numerals[i];
                    number -= values[i];
                }
            }
            // The leading space lets the result be appended straight onto a name.
            return " " + roman;
        }
    }
}
