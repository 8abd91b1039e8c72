using Autodesk.Revit.DB;

namespace CybeVel.ElementUtils.StorageClasses
{
    /// <summary>
    /// Serializable Curve creator
    /// </summary>
    public interface ISerializableCurve
    {
        /// <inheritdoc cref="ISerializableCurve"/>
        Curve GetCurve();
    }
}
