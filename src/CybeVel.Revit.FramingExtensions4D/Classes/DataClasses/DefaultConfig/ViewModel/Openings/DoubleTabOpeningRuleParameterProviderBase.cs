/*
 * Implements the rule-parameter tab with plain settable properties and a RuleParameters list that
 * is created with the object. Because that property has no setter, callers fill the list in place.
 */
using System.Collections.Generic;
using CybeVel.Revit.FramingExtensions4D.Forms.RP;

namespace CybeVel.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    /// <summary>
    /// Tab of an opening whose rule parameters hold further tabs.
    /// </summary>
    public class DoubleTabOpeningRuleParameterProviderBase : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }

        public string GroupName { get; set; }

        public StudType StudsType { get; set; }

        public string DisplayName { get; set; }

        public List<RuleParameterExtended> RuleParameters { get; } = new List<RuleParameterExtended>();
    }
}
