using System.Text.RegularExpressions;
using Autodesk.Revit.DB.Structure;
using CybeVel.Revit.FramingExtensions4D.Classes.DataClasses;
using CybeVel.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;

namespace CybeVel.Revit.FramingExtensions4D.Classes.Utils
{
    public static class StudTypeUtilities
    {
        /// <summary>
        /// Display name of a stud type: its words, "TopTrimmerStud" gives "Top Trimmer Stud".
        /// </summary>
        public static string GetEnumName(StudType studType, Config.ConfigurationType configurationType, StructuralMaterialType materialType, string tabTag)
        {
            // A space goes between a lower-case and an upper-case letter, so "INVALID" stays whole
            // and "BottomCripleStud" gives "Bottom Criple Stud".
            return Regex.Replace(studType.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
        }
    }
}
