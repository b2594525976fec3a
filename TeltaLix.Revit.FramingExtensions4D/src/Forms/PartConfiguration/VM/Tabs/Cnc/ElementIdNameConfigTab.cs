/*
 * Sets up the element identification tab with a fixed tag, a localized caption that has an English
 * default, and the CNC_Mark_Tab image base. SetDefaultImages then builds the plain _2D and _3D
 * image paths from those values. Its refresh hook takes a SheathingConfigurationVM.
 */
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;
using TeltaLix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TeltaLix.Revit.FramingExtensions4D.Classes.Utils;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{

	public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
	{
		public ElementIdNameConfigTab()
		{
			TAG = "ElementIdNameConfigTab";
			DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
			BaseImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "CNC_Mark_Tab";
			SetDefaultImages();
		}

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
			
        }
    }
}
