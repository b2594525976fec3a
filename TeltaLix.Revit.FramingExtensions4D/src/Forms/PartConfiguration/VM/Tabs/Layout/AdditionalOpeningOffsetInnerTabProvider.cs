/*
 * Builds the inner-sheathing tab for additional opening offsets, using the shared SheathingLayout
 * folder and Sheathing_LayoutTree_Tab1. These are the same default images used by the inner
 * division profile, sheathing layout and mark tabs.
 */
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;
using TeltaLix.Revit.FramingExtensions4D.Classes.Utils;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class AdditionalOpeningOffsetInnerTabProvider : MouseMoveChangeImageTabBase
	{
		public AdditionalOpeningOffsetInnerTabProvider()
		{
			TAG = "AdditionalOpeningOffsetTab";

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
