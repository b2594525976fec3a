/*
 * Defines the nailers marking tab, whose TAG drops the Provider suffix of the class name. It loads
 * the NailersMarking_Tab default images from the CNC folder and takes a localized caption with
 * default text.
 */
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;
using TeltaLix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TeltaLix.Revit.FramingExtensions4D.Classes.Utils;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{

	public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
	{
		public NailersMarkingConfigTabProvider()
		{
			TAG = "NailersMarkingConfigTab";
			DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");
			BaseImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "NailersMarking_Tab";
			SetDefaultImages();
		}

		public void RefreshTabImages(AdvancedConfigVM settings)
		{
		}
	}
}
