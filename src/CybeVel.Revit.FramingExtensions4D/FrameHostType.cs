/*
 * Kinds of frame host; WallFrame comes first, so it is the default value.
 */
namespace CybeVel.Revit.FramingExtensions4D
{
    public enum FrameHostType
    {
        WallFrame,
        FloorFrame,
        RoofFrame
    }
}
