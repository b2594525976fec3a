/*
 * Sets up the L-connection tab for inner sheathing at an inner corner, loading
 * LConnectionTree_Tab2 default images from its own folder. It carries an IsModification flag and
 * shares its TAG with the other corner tabs and the T-connection tab.
 */
using Ac.Mui;
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LInnerCornerInnerTabProvider : MouseMoveChangeImageTabBase
	{
		public LInnerCornerInnerTabProvider()
		{
			this.TAG = "PartConnectionSettingsWithSecondaryTab";
			this.DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");
			this.BaseImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Inner-Sheating\\";
			this.BaseImageName = "LConnectionTree_Tab2";
			this.SetDefaultImages();
		}

        #region Properties
        public bool IsModification { get; set; }
        #endregion

        public void RefreshTabImages(SheathingConfigurationVM settings)
		{
		}
	}
}
