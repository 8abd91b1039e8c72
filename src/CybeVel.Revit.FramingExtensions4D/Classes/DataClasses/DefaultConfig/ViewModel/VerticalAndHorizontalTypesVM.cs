/*
 * Holds two groups of rule parameter settings, one for vertical and one for horizontal elements,
 * each carrying a selected type, width, depth, depth-by-layer and use-for-all value.
 */
namespace CybeVel.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel {
    using CybeVel.Revit.FramingExtensions4D.Forms.RP;


    public class VerticalAndHorizontalTypesVM {
        public TypeSettingsVM VerticalElementsSettings { get; set; }
        public TypeSettingsVM HorizontalElementsSettings { get; set; }

        /// <summary>
        /// Both settings properties stay null until a caller assigns them.
        /// </summary>
        public VerticalAndHorizontalTypesVM() {

        }
    }
    public class TypeSettingsVM {
        public RuleParameterExtended SelectedType { get; set; }
        public RuleParameterExtended Width { get; set; }
        public RuleParameterExtended Depth { get; set; }
        public RuleParameterExtended DepthByLayer { get; set; }
        public RuleParameterExtended UseForAll { get; set; }
    }
}
