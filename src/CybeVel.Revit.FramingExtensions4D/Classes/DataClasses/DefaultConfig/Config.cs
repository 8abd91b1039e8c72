/*
 * Nests the configuration types (wood, log, siding, vertical siding, batting) inside Config.
 */
namespace CybeVel.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    public class Config
    {
        public enum ConfigurationType
        {
            Wood,
            WoodLog,
            Siding,
            VerticalSiding,
            Batting
        }
    }
}
