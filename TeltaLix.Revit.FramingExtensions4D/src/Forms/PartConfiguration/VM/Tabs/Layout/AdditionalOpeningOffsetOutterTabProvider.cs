/*
 * Outer counterpart of the additional opening offset tab, with the same TAG, the outer caption and
 * the Sheathing_LayoutTree_Tab2 images. Inner and outer are therefore told apart by caption and
 * image, not by TAG.
 */
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;
using TeltaLix.Revit.FramingExtensions4D.Classes.Utils;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class AdditionalOpeningOffsetOutterTabProvider : MouseMoveChangeImageTabBase
    {
        public AdditionalOpeningOffsetOutterTabProvider()
		{
			TAG = "AdditionalOpeningOffsetTab";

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
