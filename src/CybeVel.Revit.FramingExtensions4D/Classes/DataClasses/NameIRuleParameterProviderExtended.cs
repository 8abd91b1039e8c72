using CybeVel.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using CybeVel.Wpf.Extensions.ObservableCollections;

namespace CybeVel.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// A node of the configuration tree with the rule parameter providers of its tabs.
    /// </summary>
    public class NameIRuleParameterProviderExtended
    {
        public string TAG { get; set; }

        public string Name { get; set; }

        public string ImageResourceName { get; set; }

        /// <summary>
        /// Visible unless a caller hides the node.
        /// </summary>
        public bool IsVisible { get; set; } = true;

        /// <summary>
        /// Settable with no initializer, so it is null until assigned.
        /// </summary>
        public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; set; }
    }
}
