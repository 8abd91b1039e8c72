/*
 * A plain tree tab whose caption and tag are both supplied by the caller instead of being fixed in
 * the class.
 */
using CybeVel.CommonControls.UI.TreeConfiguration.Classes;
using System.Xml.Serialization;

namespace CybeVel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class TreeWindowTab : TreeViewTabProviderBase
    {
        public TreeWindowTab(string displayName, string tag)
        {
            TAG = tag;
            DisplayName = displayName;
        }
    }
}
