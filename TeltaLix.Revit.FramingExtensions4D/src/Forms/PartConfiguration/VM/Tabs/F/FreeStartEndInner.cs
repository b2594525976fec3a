/*
 * Sets up the inner-sheathing start/end connection tab. Its default images come from the
 * Start-End-Connection-Inner folder with the base name EndConnectionTree_Tab1, and its caption
 * comes from Localization with no default text.
 */
using Ac.Mui;
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndInner : MouseMoveChangeImageTabBase
	{
		public FreeStartEndInner()
		{
			TAG = "PartEndConnectionSettingsTab";

			DisplayName = Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");
			BaseImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Inner\\";
			BaseImageName = "EndConnectionTree_Tab1";
			SetDefaultImages();
		}
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
			
        }

    }
}
