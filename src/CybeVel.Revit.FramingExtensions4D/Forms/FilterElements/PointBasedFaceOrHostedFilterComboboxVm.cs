/*
 * Supplies three filter choices for a combo box: all, only face based, and only hosted. The
 * selection is read and written directly on the shared FilterElementsConfiguration, so the model
 * is the only store of the current item. Visibility is set from outside through SetVisibility, but
 * users at the Basic level of the global proficiency setting never see the box.
 */
using System.Collections.ObjectModel;
using System.Windows;
using Ac.Mui;
using CybeVel.Common.Model;
using CybeVel.CommonControls.UI;
using CybeVel.CommonControls.UI.DisplayModel;
using CybeVel.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using CybeVel.Revit.FramingExtensions4D;

/// <summary>
/// Combo box view model to choose between all, face based only or hosted only elements.
/// </summary>
public class PointBasedFaceOrHostedFilterComboboxVm : ComboBoxVm<PointFaceOrHostBasedFilter>
{
    private readonly FilterElementsConfiguration _model;

    public Visibility IsVisible
    {
        get
        {
            // The Basic check runs on every read, so the stored visibility is kept and applies
            // again on a read made once the level is above Basic.
            if (GLOBAL_SETTINGS.UserProficiencySmartDimensions == UserProficiencyLevel.Basic)
            {
                return Visibility.Collapsed;
            }
            return _isVisible;
        }
        private set
        {
            SetProperty(ref _isVisible, value, "IsVisible");
        }
    }

    private Visibility _isVisible = Visibility.Collapsed;

    public PointBasedFaceOrHostedFilterComboboxVm(FilterElementsConfiguration model)
    {
        _model = model;
        Init();
    }

    public PointBasedFaceOrHostedFilterComboboxVm()
    {
        Init();
    }

    private void Init()
    {
        // Each entry pairs the enum name as key, a localized caption and the enum value.
        AvailableItems = new ObservableCollection<DisplayModel<PointFaceOrHostBasedFilter>>
        {
            new DisplayModel<PointFaceOrHostBasedFilter>(PointFaceOrHostBasedFilter.NoFilter.ToString(), Localization.GetString("globalCaptionAll"), PointFaceOrHostBasedFilter.NoFilter),
            new DisplayModel<PointFaceOrHostBasedFilter>(PointFaceOrHostBasedFilter.OnlyFaceBased.ToString(), Localization.GetString("globalCaptionOnlyFaceBased"), PointFaceOrHostBasedFilter.OnlyFaceBased),
            new DisplayModel<PointFaceOrHostBasedFilter>(PointFaceOrHostBasedFilter.OnlyHosted.ToString(), Localization.GetString("globalCaptionOnlyHosted"), PointFaceOrHostBasedFilter.OnlyHosted)
        };
    }

    public override PointFaceOrHostBasedFilter CurrentItem
    {
        get
        {
            return _model.FaceOrHostBasedFilter;
        }
        set
        {
            // The model is written before the change notification, so listeners reading
            // CurrentItem see the new value.
            _model.FaceOrHostBasedFilter = value;
            OnPropertyChanged("CurrentItem");
        }
    }

    public void SetVisibility(Visibility visibility)
    {
        IsVisible = visibility;
    }
}
