/*
 * Declares a check of whether a Revit curve suits a frame.
 */
using Autodesk.Revit.DB;

namespace CybeVel.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public interface IOpeningCurveValidator
    {
        bool IsCurveValidForFrame(Curve c);
    }
}
