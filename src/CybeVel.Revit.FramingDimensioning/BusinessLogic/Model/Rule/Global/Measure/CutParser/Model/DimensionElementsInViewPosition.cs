namespace CybeVel.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model
{
    /// <summary>
    /// Side of the elements in view.
    /// </summary>
    public enum DimensionElementsInViewPosition
    {
        /// <summary>
        /// Values follow declaration order: Front 0, Back 1, Side 2.
        /// </summary>
        Front,
        Back,
        Side
    }
}
