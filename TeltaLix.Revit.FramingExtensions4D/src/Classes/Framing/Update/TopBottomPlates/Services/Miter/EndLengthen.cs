/*
 * Holds an end-cut plane, a tag for how the end length was obtained, and an optional settings bag
 * that is created on the first SetSetting call. Both constructors default the tag to
 * auto-calculated from the profile.
 */
using TeltaLix.CollectionExtensions;
using TeltaLix.Revit.FramingExtensions4D.Classes.DataClasses.Opening;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;


namespace TeltaLix.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.Miter;

public class EndLengthen {
    public AdditionalSerializableSettingsBase? Settings { get; set; }
    public EndLengthenType LengthenType;

    public EndLengthen(Plane plane, EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile) {
        Plane = plane;
        LengthenType = lengthenType;
    }

    public EndLengthen(XYZ normal, XYZ origin, EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile) {
        Plane = Plane.CreateByNormalAndOrigin(normal, origin);
        LengthenType = lengthenType;
    }

    public readonly Plane Plane;

    public static EndLengthen CreateOrSetToPoint(EndLengthen endLengthen, XYZ origin, XYZ normal, double distance) {
        // Shifts the origin along the normal by distance: origin (0,0,0), normal (1,0,0) and
        // distance 2 give a plane origin of (2,0,0). The result is always a new instance tagged as
        // externally lengthened.
        return new EndLengthen(normal, origin + (normal * distance), EndLengthenType.ExternallyLengthenedByOtherElements);
    }

    public void SetSetting<T>(string key, T value) {
        // Settings is created lazily, so it stays null until a first setting is written.
        if (Settings == null) {
            Settings = new AdditionalSerializableSettingsBase();
        }

        Settings.SetSerializedSetting(key, value);
    }
}
