/*
 * Builds the tab view model for point end faces: the four weak add/remove delegates and checks go
 * unchanged to MouseMoveChangeImageTabBase, then the tab sets its tag and its localized inner
 * image.
 */
using System.Runtime.InteropServices;
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;
using TeltaLix.Revit.FramingExtensions4D.Classes.Utils;
using TeltaLix.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointEndFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Binds the GDI DeleteObject function, which frees a GDI object handle such as a bitmap.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(nint hObject);

        public PointEndFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
            : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "PointEndFacesTab";
            // The result is a WPF pack URI into this assembly's Tabs image folder, with the file
            // name localized first.
            TabInnerImage =
                "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" +
                LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png");
        }
    }
}
