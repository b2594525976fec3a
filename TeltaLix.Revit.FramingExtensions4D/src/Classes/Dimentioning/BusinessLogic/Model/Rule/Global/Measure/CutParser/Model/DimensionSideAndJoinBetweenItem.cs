/*
 * Describes one view position (front, back or side): whether dimensions are created there and
 * whether they join across positions. It also gives the position a localized name. Position and
 * both flags are serialized, while Name is computed on each read.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using TeltaLix.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using TeltaLix.Revit.FramingExtensions4D.Annotations;
using Ac.Mui;

namespace TeltaLix.Revit.FramingExtensions4D.Classes.Dimentioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;

public class DimensionSideAndJoinBetweenItem : INotifyPropertyChanged
{
    public DimensionElementsInViewPosition Position;

    private bool _createDimensions;

    /// <summary>
    /// Raises PropertyChanged on every set, even when the value is unchanged.
    /// </summary>
    public bool CreateDimensions
    {
        get => _createDimensions;
        set
        {
            _createDimensions = value;
            OnPropertyChanged(nameof(CreateDimensions));
        }
    }
    
    /// <summary>
    /// A plain auto-property, so changes made in code raise no notification and a bound view won't
    /// refresh.
    /// </summary>
    public bool JoinDimensionsBetweenPositions { get; set; }
        
    [XmlIgnore]
    public string Name
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            // Positions without a localization key fall back to the enum member's name, so a new
            // enum member still shows a label.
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

    public DimensionSideAndJoinBetweenItem()
    {
    }

    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
