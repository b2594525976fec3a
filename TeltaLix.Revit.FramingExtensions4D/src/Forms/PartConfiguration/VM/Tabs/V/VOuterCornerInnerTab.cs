/*
 * V outer-corner, inner-sheathing tab. It takes LConnectionTree_Tab1 images from its V folder and
 * uses the same caption key and TAG as LOutterCornerInnerTabProvider.
 */
using Ac.Mui;
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerInnerTab : MouseMoveChangeImageTabBase
	{
		public VOuterCornerInnerTab()
		{
			this.TAG = "PartConnectionSettingsWithSecondaryTab";
			this.DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");
			this.BaseImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Inner-Sheating\\";
			this.BaseImageName = "LConnectionTree_Tab1";
			this.SetDefaultImages();
		}

		#region Properties
		public bool IsModification
		{
			get;
			set;
		}
		#endregion
	}
}
