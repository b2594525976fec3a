/*
 * Sets up the sheathing dimensions tab, whose TAG equals its image base name,
 * SheathingDimensionsTree_Tab1. Its images come from the SheatingDimensions folder, and its
 * caption comes from Localization with no default text.
 */
using Ac.Mui;
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;
using TeltaLix.Revit.FramingExtensions4D.Classes.Utils;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class SheatingDimensionsTabProvider : MouseMoveChangeImageTabBase
	{

		public SheatingDimensionsTabProvider()
		{
			this.TAG = "SheathingDimensionsTree_Tab1";
			this.DisplayName = Localization.GetString("globalCaptionSheatingDimensions");
			this.BaseImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheatingDimensions\\";
			this.BaseImageName = "SheathingDimensionsTree_Tab1";
			this.SetDefaultImages();
		}

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }

}
