namespace CybeVel.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    /// <summary>
    /// A tab of rule parameters in the configuration tree.
    /// </summary>
    public interface IRuleParameterExtendedProvider
    {
        string TAG { get; }

        string GroupName { get; }

        StudType StudsType { get; }

        /// <summary>
        /// The only member with a setter, so callers may rename a tab.
        /// </summary>
        string DisplayName { get; set; }
    }
}
