/*
 * Sets up the membrane nailing tab with a fixed tag, a localized caption that has an English
 * default, and the MembraneNailing_Tab image base in the CNC folder. No group box title is
 * assigned, so it keeps whatever value the base class starts with.
 */
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;
using TeltaLix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TeltaLix.Revit.FramingExtensions4D.Classes.Utils;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
    {
        public MembraneNailingConfigTab()
		{
			TAG = "MembraneNailingConfigTab";
			DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");
			BaseImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "MembraneNailing_Tab";
			SetDefaultImages();
		}

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
			
        }
    }
}
