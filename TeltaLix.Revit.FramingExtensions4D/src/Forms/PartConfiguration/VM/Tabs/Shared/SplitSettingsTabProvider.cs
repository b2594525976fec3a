/*
 * Sets up the special layout tab, tagged SplitSettingsTab, with a localized caption that has an
 * English default. It uses the same Sheathing_LayoutTree_Tab2 images as the outer layout tabs.
 */
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;
using TeltaLix.Revit.FramingExtensions4D.Classes.Utils;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared
{
    public class SplitSettingsTabProvider : MouseMoveChangeImageTabBase
    {
        public SplitSettingsTabProvider()
		{
			TAG = "SplitSettingsTab";

			DisplayName = FramingLocalizationUtils.GetString("globalCaptionSpecialLayout", "Special Layout");
			this.BaseImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
			this.BaseImageName = "Sheathing_LayoutTree_Tab2";
			this.SetDefaultImages();
		}

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
