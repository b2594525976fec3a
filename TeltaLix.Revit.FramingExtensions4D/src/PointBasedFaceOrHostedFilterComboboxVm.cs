/*
 * Combobox view model for filtering elements by point, face-based or hosted placement. The
 * selected value lives in the supplied FilterElementsConfiguration rather than in this object.
 * Callers can hide the combobox, and so can the user's proficiency level.
 */
using System.Windows;
using TeltaLix.Common.Model;
using TeltaLix.CommonControls.UI.DisplayModel;
using TeltaLix.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using Ac.Mui;

namespace TeltaLix.Revit.FramingExtensions4D;

public class PointBasedFaceOrHostedFilterComboboxVm : ComboBoxVm<PointFaceOrHostBasedFilter>
{
    private readonly FilterElementsConfiguration _model;

    private Visibility _isVisible = Visibility.Collapsed;
    public Visibility IsVisible
    {
        // Beginner proficiency always hides it, whatever SetVisibility stored, and the global
        // setting is read on every get.
        get => GLOBAL_SETTINGS.UserProficiencySmartDimensions == TeltaLix.CommonControls.UI.UserProficiencyLevel.Beginner
                ? Visibility.Collapsed
                : _isVisible;
        private set => SetProperty(ref _isVisible, value);
    }

    public PointBasedFaceOrHostedFilterComboboxVm(FilterElementsConfiguration model)
    {
        _model = model;
        Init();
    }

    /// <summary>
    /// This constructor leaves _model null, so CurrentItem works only on instances built with a
    /// model.
    /// </summary>
    public PointBasedFaceOrHostedFilterComboboxVm()
    {
        Init();
    }

    private void Init()
    {
        // Each entry pairs the enum name as its key with a localized caption; None is shown with
        // the globalCaptionAll caption.
        AvailableItems = new System.Collections.ObjectModel.ObservableCollection<DisplayModel<PointFaceOrHostBasedFilter>>
        {
            new(PointFaceOrHostBasedFilter.None.ToString(), Localization.GetString("globalCaptionAll"),
                PointFaceOrHostBasedFilter.None),
            new(PointFaceOrHostBasedFilter.FaceBased.ToString(), Localization.GetString("globalCaptionOnlyFaceBased"),
                PointFaceOrHostBasedFilter.FaceBased),
            new(PointFaceOrHostBasedFilter.Hosted.ToString(), Localization.GetString("globalCaptionOnlyHosted"),
                PointFaceOrHostBasedFilter.Hosted)
        };
    }

    public override PointFaceOrHostBasedFilter CurrentItem
    {
        get => _model.FaceOrHostBasedFilter;
        set
        {
            _model.FaceOrHostBasedFilter = value;
            OnPropertyChanged(nameof(CurrentItem));
        }
    }

    public void SetVisibility(Visibility visibility)
    {
        IsVisible = visibility;
    }
}
