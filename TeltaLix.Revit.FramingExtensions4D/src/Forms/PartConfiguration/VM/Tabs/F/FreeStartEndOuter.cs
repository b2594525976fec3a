/*
 * Outer-sheathing counterpart of FreeStartEndInner, with the same TAG and refresh hook. It uses
 * the Start-End-Connection-Outer folder, the EndConnectionTree_Tab2 images and its own localized
 * caption.
 */
using Ac.Mui;
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndOuter : MouseMoveChangeImageTabBase
	{
		public FreeStartEndOuter()
		{
			TAG = "PartEndConnectionSettingsTab";

			DisplayName = Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");
			BaseImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Outer\\";
			BaseImageName = "EndConnectionTree_Tab2";
			SetDefaultImages();
		}

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
			
        }
    }
}
