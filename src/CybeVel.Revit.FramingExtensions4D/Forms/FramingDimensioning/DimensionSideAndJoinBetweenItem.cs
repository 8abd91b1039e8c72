/*
 * Holds the settings for one position of elements in view (front, back or side): whether
 * dimensions are created there and whether they are joined with other positions. Only
 * CreateDimensions raises a change notification. The Name shown in the UI is computed from
 * Position and excluded from XML.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Ac.Mui;
using CybeVel.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using CybeVel.Revit.FramingExtensions4D.Annotations;

/// <summary>
/// Settings of one side of the elements in view: whether it is dimensioned and joined with the others.
/// </summary>
public class DimensionSideAndJoinBetweenItem : INotifyPropertyChanged
{
    public DimensionElementsInViewPosition Position;

    private bool _createDimensions;

    public bool CreateDimensions
    {
        get
        {
            return _createDimensions;
        }
        set
        {
            _createDimensions = value;
            OnPropertyChanged("CreateDimensions");
        }
    }

    public bool JoinDimensionsBetweenPositions { get; set; }

    [XmlIgnore]
    public string Name
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            // Front, Back and Side map to localized labels. Any other value displays as its enum
            // name, or as its number if it has no name.
            switch (Position)
            {
                case DimensionElementsInViewPosition.Front:
                    return Localization.GetString("labelFrontElementsInView");
                case DimensionElementsInViewPosition.Back:
                    return Localization.GetString("labelBackElementsInView");
                case DimensionElementsInViewPosition.Side:
                    return Localization.GetString("labelSideElementsInView");
                default:
                    return Position.ToString();
            }
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        // The name defaults to the calling member's name, though CreateDimensions passes it
        // explicitly.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
