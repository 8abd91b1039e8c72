namespace CybeVel.Revit.FramingExtensions4D
{
    /// <summary>
    /// Settings of the running framing tool.
    /// </summary>
    public static class GLOBAL_SETTINGS
    {
        /// <summary>
        /// Shows every node of the configuration tree, whatever the configuration type.
        /// </summary>
        public static bool OPEN_ALL_TREE = false;
    }
}
