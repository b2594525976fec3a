/*
 * Sets up the outer-corner, inner-sheathing L tab using LConnectionTree_Tab1 images. Across the
 * four L tabs, each corner and sheathing side pairs with a different image base, Tab1 to Tab4.
 */
using Ac.Mui;
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LOutterCornerInnerTabProvider : MouseMoveChangeImageTabBase
	{
		public LOutterCornerInnerTabProvider()
		{
			this.TAG = "PartConnectionSettingsWithSecondaryTab";
			this.DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");
			this.BaseImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Inner-Sheating\\";
			this.BaseImageName = "LConnectionTree_Tab1";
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
