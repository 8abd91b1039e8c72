using Autodesk.Revit.DB;

namespace CybeVel.ElementUtils
{
    /// <summary>
    /// Contains data abput the element that needs to be shifted to get special distance between back of the element and dimension line.<br></br><br></br>
    /// NOTE: This system can work with reduced distance only(i.e. _neededOffset always smaller than _realOffset)
    /// </summary>
    public struct ShiftDimensionLineItem
    {
        /// <summary>
        /// Direction of the dimension line.
        /// </summary>
        public XYZ _dimVec;
        /// <summary>
        /// Dimension plane.
        /// </summary>
        public Plane _dimPlane;
        /// <summary>
        /// Perpandicular direction of the dimension line.
        /// </summary>
        public XYZ _elementToDimVec;
        /// <summary>
        /// Direction of movement.
        /// </summary>
        public XYZ _shiftVec;
        /// <summary>
        /// Direct distance to shift to achive the needed distance.
        /// </summary>
        public double _distanceToShift;
        /// <summary>
        /// Actual distance between back of the element and dimenstion line
        /// </summary>
        public double _realOffset;
        /// <summary>
        /// Needed distance between back of the element and dimenstion line
        /// </summary>
        public double _neededOffset;
    }
}
