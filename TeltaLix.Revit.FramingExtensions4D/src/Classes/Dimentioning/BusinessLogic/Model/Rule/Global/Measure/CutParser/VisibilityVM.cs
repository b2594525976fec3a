/*
 * Holds which element sides (front, side, back) are dimensioned, with front and side on by
 * default, and notifies bindings of changes. SettingsChangeed keeps front locked on while side or
 * back is selected and unlocks it only when both are off. Copies come from the copy constructor or
 * from the shallow GetCopy.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace TeltaLix.Revit.FramingExtensions4D.Classes.Dimentioning.BusinessLogic.Model.Rule.Global.Measure.CutParser;

public class VisibilityVM : INotifyPropertyChanged
{
    private bool _back;
    private bool _front = true;
    private bool _side = true;

    public VisibilityVM()
    {
    }

    /// <summary>
    /// Copies through the setters, so Back, Front and Side each raise PropertyChanged on the new instance.
    /// </summary>
    public VisibilityVM(VisibilityVM from)
    {
        Back = from.Back;
        Front = from.Front;
        Side = from.Side;
        // IsMainGeomentryFrontReadOnly is not copied, so the new instance starts with it true.
        IncludePrecastConcreateToConreate = from.IncludePrecastConcreateToConreate;
    }

    public bool Front
    {
        get => _front;
        set
        {
            _front = value;
            OnPropertyChanged("Front");
        }
    }

    public bool Side
    {
        get => _side;
        set
        {
            _side = value;
            OnPropertyChanged("Side");
        }
    }

    public bool Back
    {
        get => _back;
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

    private bool _isMainGeomentryFrontReadOnly = true;
    [XmlIgnore]
    public bool IsMainGeomentryFrontReadOnly
    {
        get => _isMainGeomentryFrontReadOnly;
        set
        {
            _isMainGeomentryFrontReadOnly = value;
            OnPropertyChanged("IsMainGeomentryFrontReadOnly");
        }
    }

    /// <summary>
    /// Shaped as a PropertyChanged handler. Example: Side = true makes front read-only and forces
    /// Front to true, while Side and Back both false make front editable and leave Front as it is.
    /// The setters notify unconditionally, so the equality checks stop unchanged values from
    /// raising events.
    /// </summary>
    public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
    {
        try
        {
            if (Side == false && Back == false)
            {
                if (IsMainGeomentryFrontReadOnly != false)
                {
                    IsMainGeomentryFrontReadOnly = false;
                }
            }
            else
            {
                if (IsMainGeomentryFrontReadOnly != true)
                {
                    IsMainGeomentryFrontReadOnly = true;
                }

                if (Front != true)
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
        // A shallow copy: the PropertyChanged delegate is copied too, so handlers attached to the
        // source also fire for the copy.
        return (VisibilityVM)MemberwiseClone();
    }
}
