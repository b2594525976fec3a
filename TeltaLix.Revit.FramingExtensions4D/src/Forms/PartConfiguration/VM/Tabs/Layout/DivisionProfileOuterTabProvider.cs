/*
 * Outer division profile tab. It shares the TAG DivisionProfileTab with the inner tab and loads
 * the Sheathing_LayoutTree_Tab2 images with the outer sheathing caption.
 */
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;
using TeltaLix.Revit.FramingExtensions4D.Classes.Utils;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class DivisionProfileOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public DivisionProfileOuterTabProvider()
		{
			TAG = "DivisionProfileTab";

			DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating");
			this.BaseImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
			this.BaseImageName = "Sheathing_LayoutTree_Tab2";
			this.SetDefaultImages();
		}

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
