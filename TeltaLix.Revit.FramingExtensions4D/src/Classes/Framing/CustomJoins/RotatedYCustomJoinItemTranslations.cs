/*
 * Holds the start, center and end translations of a join item rotated about Y, together with a
 * position tag and an external/internal classification. Start and end are derived from the center,
 * and SetDelta shifts all three together.
 */
using TeltaLix.Geometry;
using TeltaLix.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using Autodesk.Revit.DB;

namespace TeltaLix.Revit.FramingExtensions4D.Classes.Framing.CustomJoins;

public class RotatedYCustomJoinItemTranslations : CustomJoinItemTranslations
{
    public JoinItemRotatedPositionType RotatedPosition { get; set; }

    public JoinItemRotatedPositionType IsExternalInternal { get; set; } =
        JoinItemRotatedPositionType.Center;

    public RotatedYCustomJoinItemTranslations(JoinItemRotatedPositionType rotatedPosition)
    {
        RotatedPosition = rotatedPosition;
    }

    public RotatedYCustomJoinItemTranslations()
    {
    }

    /// <summary>
    /// Places start and end half the Y dimension either side of the center, so dimension 2 along
    /// (1,0,0) gives center ±(1,0,0). TranslationToCenter must be set first, because later changes
    /// to it alone leave start and end where they were.
    /// </summary>
    public void SetStartEndFromCenter(double dimensionInYAxis, XYZ startToEndDirection)
    {
        TranslationToEnd = TranslationToCenter + startToEndDirection * dimensionInYAxis / 2;
        TranslationToStart = TranslationToCenter - startToEndDirection * dimensionInYAxis / 2;
    }

    public void SetDelta(XYZ delta)
    {
        TranslationToCenter += delta;
        TranslationToEnd += delta;
        TranslationToStart += delta;
    }

    /// <summary>
    /// Equal axes mark the item External and opposite axes mark it Internal. Any other direction,
    /// such as a perpendicular one, falls back to Center.
    /// </summary>
    public void SetIsExternalInternal(XYZ externalAxis, XYZ usedAxis)
    {
        if (VectorUtils.IsVectorsEqual(externalAxis, usedAxis))
        {
            IsExternalInternal = JoinItemRotatedPositionType.External;
        }
        else if (VectorUtils.IsVectorsEqual(externalAxis.Negate(), usedAxis))
        {
            IsExternalInternal = JoinItemRotatedPositionType.Internal;
        }
        else
        {
            IsExternalInternal = JoinItemRotatedPositionType.Center;
        }
    }
}
