/*
 * Holds one frame configuration entry: a name, an optional display name, an id string, a
 * ConfigurationType and a structural material. Public setters and a parameterless constructor let
 * XmlSerializer read and write it. DisplayName is excluded from XML and falls back to Name, so
 * only the stored name round-trips. GetNone builds the placeholder entry, whose name comes from
 * the NONE description.
 */
using System.Xml.Serialization;
using Autodesk.Revit.DB.Structure;
using CybeVel.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using CybeVel.Revit.FramingExtensions4D.Classes.Utils;

namespace Ac.Revit.Framing4D.UI.ViewModels
{
    /// <summary>
    /// Describes a frame configuration by name, id, type and structural material.
    /// </summary>
    public class FrameConfigurationBase
    {
        private string _name;
        private string _displayName;
        private string _guid;
        private ConfigurationType _ct;

        public ConfigurationType Ct
        {
            get
            {
                return _ct;
            }
            set
            {
                _ct = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Returns Name when the stored display name is null, empty or whitespace, so a display
        /// name of "  " yields Name.
        /// </summary>
        [XmlIgnore]
        public string DisplayName
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_displayName))
                {
                    return Name;
                }
                return _displayName;
            }
            set
            {
                _displayName = value;
            }
        }

        public string Guid
        {
            get
            {
                return _guid;
            }
            set
            {
                _guid = value;
            }
        }

        public StructuralMaterialType StrMaterialType = StructuralMaterialType.Wood;

        public FrameConfigurationBase()
        {
        }

        /// <summary>
        /// An int outside the enum's named values is kept as that number. Because displayName
        /// defaults to null, DisplayName then returns Name.
        /// </summary>
        public FrameConfigurationBase(string name, string guid, ConfigurationType configurationType, int structuralMaterialType, string displayName = null)
        {
            _name = name;
            _guid = guid;
            Ct = configurationType;
            try
            {
                StrMaterialType = (StructuralMaterialType)structuralMaterialType;
            }
            catch
            {
            }
            _displayName = displayName;
        }

        public static FrameConfigurationBase GetNone()
        {
            // The placeholder uses "-1" as its id, ConfigurationType.NONE and material value 0.
            return new FrameConfigurationBase(GetNoneString(), "-1", ConfigurationType.NONE, 0, null);
        }

        public static string GetNoneString()
        {
            return EnumHellper.GetDescription(ConfigurationType.NONE);
        }
    }
}
