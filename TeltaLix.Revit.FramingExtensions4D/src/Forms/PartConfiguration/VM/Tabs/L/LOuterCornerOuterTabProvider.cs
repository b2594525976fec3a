/*
 * Sets up the outer-corner, outer-sheathing L tab. It uses LConnectionTree_Tab3 images from the
 * Outer-Corner-Outer-Sheating folder, a localized caption with no default text, and the shared
 * connection TAG.
 */
using Ac.Mui;
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LOuterCornerOuterTabProvider : MouseMoveChangeImageTabBase
	{
		public LOuterCornerOuterTabProvider()
		{
			this.TAG = "PartConnectionSettingsWithSecondaryTab";
			this.DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");
			this.BaseImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Outer-Sheating\\";
			this.BaseImageName = "LConnectionTree_Tab3";
			this.SetDefaultImages();
		}

		public bool IsModification
		{
			get;
			set;
		}

		public void RefreshTabImages(SheathingConfigurationVM settings)
		{
		}
	}
}
