/*
 * Keeps the frame host and structural material in static fields shared by all code in the process.
 * The helpers only compare these fields, so they answer for whatever was last assigned.
 */
using Autodesk.Revit.DB.Structure;

namespace CybeVel.Revit.FramingExtensions4D
{
    /// <summary>
    /// State of the running framing tool.
    /// </summary>
    public static class GLOBAL_STATE
    {
        public static FrameHostType FRAME_HOST_TYPE = FrameHostType.WallFrame;

        public static StructuralMaterialType STRUCTURAL_MATERIAL_TYPE = StructuralMaterialType.Wood;

        public static bool IsSteelTool()
        {
            return STRUCTURAL_MATERIAL_TYPE == StructuralMaterialType.Steel;
        }

        public static bool IsConcreteTool()
        {
            return STRUCTURAL_MATERIAL_TYPE == StructuralMaterialType.Concrete;
        }

        public static bool IsRoof()
        {
            return FRAME_HOST_TYPE == FrameHostType.RoofFrame;
        }

        public static string GetFrameHostString()
        {
            switch (FRAME_HOST_TYPE)
            {
                case FrameHostType.FloorFrame:
                    return "Floor";
                case FrameHostType.RoofFrame:
                    return "Roof";
                // Any value other than floor or roof, WallFrame included, gives "Wall".
                default:
                    return "Wall";
            }
        }
    }
}
