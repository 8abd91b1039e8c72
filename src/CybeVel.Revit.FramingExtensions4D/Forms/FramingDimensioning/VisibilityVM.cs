/*
 * Stores which sides of the main geometry are shown, with front and side on and back off by
 * default, and raises a change event for each side. SettingsChangeed matches the PropertyChanged
 * signature. Once attached, it forces front on and read-only while side or back is on, and unlocks
 * it when both are off. Copies drop the original's listeners.
 */
using System.ComponentModel;
using System.Xml.Serialization;

/// <summary>
/// Which sides of the main geometry are visible.
/// </summary>
public class VisibilityVM : INotifyPropertyChanged
{
    private bool _back;
    private bool _front = true;
    private bool _side = true;
    private bool _isMainGeomentryFrontReadOnly = true;

    public VisibilityVM()
    {
    }

    /// <summary>
    /// Copies the three sides and the concrete flag. The read-only flag is not copied and starts
    /// true.
    /// </summary>
    public VisibilityVM(VisibilityVM from)
    {
        Back = from.Back;
        Front = from.Front;
        Side = from.Side;
        IncludePrecastConcreateToConreate = from.IncludePrecastConcreateToConreate;
    }

    public bool Front
    {
        get
        {
            return _front;
        }
        set
        {
            _front = value;
            OnPropertyChanged("Front");
        }
    }

    public bool Side
    {
        get
        {
            return _side;
        }
        set
        {
            _side = value;
            OnPropertyChanged("Side");
        }
    }

    public bool Back
    {
        get
        {
            return _back;
        }
        set
        {
            _back = value;
            OnPropertyChanged("Back");
        }
    }

    public bool IncludePrecastConcreateToConreate { get; set; }

    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(string name)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }

    [XmlIgnore]
    public bool IsMainGeomentryFrontReadOnly
    {
        get
        {
            return _isMainGeomentryFrontReadOnly;
        }
        set
        {
            _isMainGeomentryFrontReadOnly = value;
            OnPropertyChanged("IsMainGeomentryFrontReadOnly");
        }
    }

    /// <summary>
    /// Keeps the front side switched on and locked while the side or back is visible.
    /// </summary>
    public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
    {
        try
        {
            // Each set here raises PropertyChanged again, which re-enters this handler if it is
            // attached. The flag and Front change only when they differ, so the second pass finds
            // nothing to do.
            if (!Side && !Back)
            {
                if (IsMainGeomentryFrontReadOnly)
                {
                    IsMainGeomentryFrontReadOnly = false;
                }
            }
            else
            {
                if (!IsMainGeomentryFrontReadOnly)
                {
                    IsMainGeomentryFrontReadOnly = true;
                }
                if (!Front)
                {
                    Front = true;
                }
            }
        }
        catch
        {
        }
    }

    public VisibilityVM GetCopy()
    {
        VisibilityVM copy = (VisibilityVM)MemberwiseClone();
        // MemberwiseClone also copies the event delegate, so it is cleared to keep the copy's
        // changes from reaching the original's subscribers.
        copy.PropertyChanged = null;
        return copy;
    }
}
