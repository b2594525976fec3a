/*
 * V inner-corner, outer-sheathing tab. It uses LConnectionTree_Tab4 images from the V
 * Inner-Corner-Outer-Sheating folder, the shared connection TAG and an IsModification flag.
 */
using Ac.Mui;
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerOuterTab : MouseMoveChangeImageTabBase
	{
		public VInnerCornerOuterTab()
		{
			this.TAG = "PartConnectionSettingsWithSecondaryTab";
			this.DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");
			this.BaseImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Outer-Sheating\\";
			this.BaseImageName = "LConnectionTree_Tab4";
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
