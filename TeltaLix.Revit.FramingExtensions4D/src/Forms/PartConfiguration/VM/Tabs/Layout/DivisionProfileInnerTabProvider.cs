/*
 * Sets up the inner-sheathing division profile tab with the TAG DivisionProfileTab, the inner
 * caption, and Sheathing_LayoutTree_Tab1 default images from the SheathingLayout folder.
 */
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;
using TeltaLix.Revit.FramingExtensions4D.Classes.Utils;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class DivisionProfileInnerTabProvider : MouseMoveChangeImageTabBase
	{
		public DivisionProfileInnerTabProvider()
		{
			TAG = "DivisionProfileTab";

			DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating");
			this.BaseImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
			this.BaseImageName = "Sheathing_LayoutTree_Tab1";
			this.SetDefaultImages();
		}

		public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
