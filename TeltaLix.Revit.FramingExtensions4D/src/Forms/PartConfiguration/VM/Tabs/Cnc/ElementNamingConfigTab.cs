/*
 * Builds a tab with the same TAG, caption and images as ElementIdNameConfigTab. The only
 * difference is that its refresh hook takes an AdvancedConfigVM, so the TAG by itself does not
 * tell the two tabs apart.
 */
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;
using TeltaLix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TeltaLix.Revit.FramingExtensions4D.Classes.Utils;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{

	public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
	{
		

		public ElementNamingConfigTab()
		{
			TAG = "ElementIdNameConfigTab";
			DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
			BaseImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "CNC_Mark_Tab";
			SetDefaultImages();
		}

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
			
        }
    }
}
