/*
 * Sets up the free-end end-connection sheathing tab, using the Free-End-Outer image folder and the
 * base name EndConnectionTree_Tab4. Its TAG is the same as that of both free start/end tabs, so
 * the three differ only in caption and images.
 */
using Ac.Mui;
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
	{
		public FreeEndEndTabProvider()
		{
			TAG = "PartEndConnectionSettingsTab";

			DisplayName = Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");
			BaseImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Free-End-Outer\\";
			BaseImageName = "EndConnectionTree_Tab4";
			SetDefaultImages();
		}

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
			
        }
    }
}
