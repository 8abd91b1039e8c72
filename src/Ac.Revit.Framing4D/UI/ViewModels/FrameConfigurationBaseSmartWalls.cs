/*
 * Adds a wall thickness to the frame configuration. ThicknessApi is excluded from XML, so it holds
 * -1 after deserialization or the parameterless constructor; only the full constructor sets it.
 */
using System.Xml.Serialization;
using CybeVel.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace Ac.Revit.Framing4D.UI.ViewModels
{
    /// <summary>
    /// Frame configuration for walls, with the wall thickness.
    /// </summary>
    public class FrameConfigurationBaseSmartWalls : FrameConfigurationBase
    {
        [XmlIgnore]
        public double ThicknessApi = -1d;

        public FrameConfigurationBaseSmartWalls()
        {
        }

        public FrameConfigurationBaseSmartWalls(string name, string guid, ConfigurationType configurationType, int structuralMaterialType, double thicknessApi) : base(name, guid, configurationType, structuralMaterialType, null)
        {
            ThicknessApi = thicknessApi;
        }
    }
}
