/*
 * Outer sheathing layout tab with the same TAG as the inner tab, plus the outer caption and the
 * Sheathing_LayoutTree_Tab2 images from the shared SheathingLayout folder.
 */
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;
using TeltaLix.Revit.FramingExtensions4D.Classes.Utils;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingLayoutOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingLayoutOuterTabProvider()
		{
			TAG = "SheathingLayoutTab";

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
