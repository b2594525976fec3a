/*
 * Plain tree tab without hover images, whose TAG and caption are taken directly from the
 * constructor.
 */
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class TreeWindowTab : TreeViewTabProviderBase
	{
		public TreeWindowTab(string displayName, string tag)
		{
			TAG = tag;
			DisplayName = displayName;
		}
	}
}
