/*
 * Defines the L-connection tab for outer sheathing at an inner corner, with LConnectionTree_Tab4
 * images from the Inner-Corner-Outer-Sheating folder and a localized caption. The V tabs reuse the
 * same base names under V folders.
 */
using Ac.Mui;
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LInnerCornerOuterTabProvider : MouseMoveChangeImageTabBase
	{
		public LInnerCornerOuterTabProvider()
		{
			this.TAG = "PartConnectionSettingsWithSecondaryTab";
			this.DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");
			this.BaseImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Outer-Sheating\\";
			this.BaseImageName = "LConnectionTree_Tab4";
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
