/*
 * Mirrors ExteriorSheatingNailingTab, with caller-supplied localization codes and defaults for the
 * caption and group box title and the same CNC_Nailing_Tab1 image base. Only the TAG differs, and
 * it is the sole value that separates the interior tab from the exterior one.
 */
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;
using TeltaLix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TeltaLix.Revit.FramingExtensions4D.Classes.Utils;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
	{
		public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
		{
			TAG = "InteriorSheatingNailingTab";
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
