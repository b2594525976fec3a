/*
 * Matches PointEndFacesTab except for its tag and the side-faces image, so both tabs share the
 * base class behaviour and differ only in the values set in the constructor.
 */
using System.Runtime.InteropServices;
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;
using TeltaLix.Revit.FramingExtensions4D.Classes.Utils;
using TeltaLix.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointSideFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Same GDI handle-release binding as in PointEndFacesTab, declared separately on this
        /// class.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(nint hObject);

        public PointSideFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
            : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "PointSideFacesTab";
            // The name passes through LocalizedFileNameProvider before being joined to the folder
            // URI.
            TabInnerImage =
                "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" +
                LocalizedFileNameProvider.GetLocalizedFileName("PointSideFacesTree_Tab1_2D_X.png");
        }
    }
}
