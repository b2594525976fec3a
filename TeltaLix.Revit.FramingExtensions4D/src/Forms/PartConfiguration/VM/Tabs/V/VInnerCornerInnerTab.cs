/*
 * Inner-corner, inner-sheathing tab for V connections. It reuses the L base name
 * LConnectionTree_Tab2 but reads it from the V folder, and unlike the L tabs it has no refresh
 * hook.
 */
using Ac.Mui;
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerInnerTab : MouseMoveChangeImageTabBase
	{
		public VInnerCornerInnerTab()
		{
			this.TAG = "PartConnectionSettingsWithSecondaryTab";
			this.DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");
			this.BaseImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Inner-Sheating\\";
			this.BaseImageName = "LConnectionTree_Tab2";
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
