/*
 * Rebar orientations; zero is Horizontal, so an unset value reads as Horizontal, not None.
 */
namespace CybeVel.ElementUtils
{
    public enum RebarOrientation
    {
        Horizontal,
        Vertical,
        None
    }
}
