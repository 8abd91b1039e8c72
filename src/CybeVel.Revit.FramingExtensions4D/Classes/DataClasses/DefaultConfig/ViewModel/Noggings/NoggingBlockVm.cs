namespace CybeVel.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// Tab of one block of noggings; the blocks after the first are numbered.
    /// </summary>
    public class NoggingBlockVm : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }

        public string GroupName { get; set; }

        public StudType StudsType { get; set; }

        public string DisplayName { get; set; }

        public int Index { get; set; }

        /// <summary>
        /// Zero-based Index is shown one-based: 0 gives "", 1 gives " 2", 4 gives " 5"; negatives
        /// give "".
        /// </summary>
        public string GetIndexString()
        {
            return Index > 0 ? " " + (Index + 1) : "";
        }
    }
}
