/*
 * Sets up the T-connection inner sheathing tab, pointing its images at the T folder with the base
 * name TConnectionTree_Tab1. Its caption comes from Localization.GetString with no default text.
 * It shares its TAG with the L and V corner tabs.
 */
using Ac.Mui;
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class ConnectionTabProvider : MouseMoveChangeImageTabBase
	{

		public ConnectionTabProvider()
		{
			this.TAG = "PartConnectionSettingsWithSecondaryTab";
			this.DisplayName = Localization.GetString("globalCaptionTConnectionInnerSheating");
			this.BaseImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\T\\";
			this.BaseImageName = "TConnectionTree_Tab1";
			this.SetDefaultImages();
		}

        public bool IsModification { get; set; }

        public void RefreshTabImages(SheathingConfigurationVM settings)
		{
			
		}
    }
}
