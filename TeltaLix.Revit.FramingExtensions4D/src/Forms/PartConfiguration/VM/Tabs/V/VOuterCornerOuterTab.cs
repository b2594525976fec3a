/*
 * V outer-corner, outer-sheathing tab. It uses LConnectionTree_Tab3 images from its V folder, with
 * the same caption key and TAG as LOuterCornerOuterTabProvider.
 */
using Ac.Mui;
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerOuterTab : MouseMoveChangeImageTabBase
	{
		public VOuterCornerOuterTab()
		{
			this.TAG = "PartConnectionSettingsWithSecondaryTab";
			this.DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");
			this.BaseImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Outer-Sheating\\";
			this.BaseImageName = "LConnectionTree_Tab3";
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
