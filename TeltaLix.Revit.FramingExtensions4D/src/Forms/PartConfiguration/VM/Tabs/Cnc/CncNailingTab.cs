/*
 * Sets up a CNC nailing tab whose tab caption and group box caption come from the same
 * localization key. It then loads the plain 2D and 3D default images from the CNC folder through
 * SetDefaultImages.
 */
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;
using TeltaLix.Revit.FramingExtensions4D.Classes.Utils;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class CncNailingTab : MouseMoveChangeImageTabBase
	{
		public CncNailingTab()
		{
			TAG = "CncNailingTab";
			DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing");
			GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing");
			this.BaseImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			this.BaseImageName = "CNC_Nailing_Tab1";
			this.SetDefaultImages();
		}
    }
}
