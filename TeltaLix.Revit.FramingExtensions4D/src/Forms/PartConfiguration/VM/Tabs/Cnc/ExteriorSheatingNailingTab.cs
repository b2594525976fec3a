/*
 * Creates the exterior sheathing nailing tab. Its caption and group box title are resolved from
 * localization codes and default texts supplied by the caller, so the same class can appear under
 * different wordings. The image base matches CncNailingTab, which gives it the same default
 * CNC_Nailing_Tab1 pictures.
 */
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;
using TeltaLix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TeltaLix.Revit.FramingExtensions4D.Classes.Utils;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
	{
		public ExteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
		{
			TAG = "ExteriorSheatingNailingTab";
			DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
			GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
			BaseImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "CNC_Nailing_Tab1";
			SetDefaultImages();
		}

		public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
