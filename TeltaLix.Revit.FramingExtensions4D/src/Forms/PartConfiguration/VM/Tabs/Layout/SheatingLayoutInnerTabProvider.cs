/*
 * Sets up the inner sheathing layout tab with the TAG SheathingLayoutTab and the inner caption
 * from FramingLocalizationUtils, which has no default text. SetDefaultImages builds Tab1 images
 * from the SheathingLayout folder.
 */
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;
using TeltaLix.Revit.FramingExtensions4D.Classes.Utils;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingLayoutInnerTabProvider : MouseMoveChangeImageTabBase
	{
		public SheatingLayoutInnerTabProvider()
		{
			TAG = "SheathingLayoutTab";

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
