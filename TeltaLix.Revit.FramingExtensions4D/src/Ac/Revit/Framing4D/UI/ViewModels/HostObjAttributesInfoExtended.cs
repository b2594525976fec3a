/*
 * Wraps a host object type, such as a wall type, for display. It adds a lazily built preview
 * image, a visibility flag for curtain-wall settings and a serialized centerline option. The Revit
 * type and the image are runtime-only, so only the centerline flag and base members reach XML.
 */
using System.Windows;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;
using TeltaLix.ElementUtils.ElementTypeUtils;
using TeltaLix.Revit.FramingExtensions4D.FrameHost.HostObjAttributes;
using Autodesk.Revit.DB;

namespace Ac.Revit.Framing4D.UI.ViewModels;

public class HostObjAttributesInfoExtended : HostObjAttributesInfoBase
{

    private BitmapSource _previewImage;

    [XmlIgnore]
    public BitmapSource PreviewImage
    {
        get
        {
            // Fetched once and then cached. The `as` cast yields null for a result that is not a
            // BitmapSource, so the next read tries again. With no host type, this returns whatever
            // was set, or null.
            if (_previewImage == null && FrameHostType != null)
            {
                _previewImage = FrameHostType.GetPreviewImage(
                    new System.Drawing.Size(256, 256),
                    new System.Drawing.Size(32, 32)) as BitmapSource;
            }

            return _previewImage;
        }
        set => _previewImage = value;
    }

    public HostObjAttributesInfoExtended()
    {
    }

    [XmlIgnore]
    public HostObjAttributes FrameHostType { get; set; }

    [XmlIgnore]
    public Visibility IsCurtainWallSettingsVisible
    {
        get
        {
            // Only a WallType whose Kind is Curtain shows the settings; every other host type
            // collapses them.
            if (FrameHostType is WallType wallType && wallType.Kind == WallKind.Curtain)
            {
                return Visibility.Visible;
            }

            return Visibility.Collapsed;
        }
    }

    public bool CurtainWallCenterlineIsInCoreLayer { get; set; }

    public HostObjAttributesInfoExtended(HostObjAttributes frameHostType, bool curtainWallCenterlineIsInCoreLayer): base(frameHostType)
    {
        CurtainWallCenterlineIsInCoreLayer = curtainWallCenterlineIsInCoreLayer;
        FrameHostType = frameHostType;
    }

}
