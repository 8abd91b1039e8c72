using Autodesk.Revit.DB;
using CybeVel.Revit.FramingExtensions4D.Classes.Mark;
using CybeVel.Revit.FramingExtensions4D.Classes.Utils;

/// <summary>
/// Mark parameters that also write the framing and framing layer values.
/// </summary>
public class MarkParametersWithFramingLayer : MarkParameters
{
    public string Framing { get; set; }

    /// <summary>
    /// Defaults to an empty string, so a layer never set is written as empty text rather than null.
    /// </summary>
    public string FramingLayer { get; set; } = "";

    /// <summary>
    /// Writes the framing values and then the base mark parameters to the element.
    /// </summary>
    /// <param name="element">The element to write to.</param>
    /// <param name="applyFmWoodGrade">Whether the wood grade is written as well.</param>
    public void Apply(Element element, bool applyFmWoodGrade = false)
    {
        // Both framing values are written before the base mark parameters are applied.
        FramingParameterUtils.SetParameterValue(element, "Framing", Framing);
        FramingParameterUtils.SetParameterValue(element, "Framing Layer", FramingLayer);
        base.Apply(element, applyFmWoodGrade);
    }
}
