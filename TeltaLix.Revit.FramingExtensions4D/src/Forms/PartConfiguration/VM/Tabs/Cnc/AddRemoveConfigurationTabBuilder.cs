/*
 * Collects the settings for one add/remove-capable tree tab through chained setters and then
 * creates a TreeViewTabProviderWithAddRemove from them. Start with InitNew, call the setters in
 * any order, then call Build. Each setter overwrites its field and returns the same builder, so a
 * later call for the same setting wins.
 */
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;
using TeltaLix.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class AddRemoveConfigurationTabBuilder
	{
		/// <summary>
		/// Default 2D image, kept when SetTabInnerImage is never called.
		/// </summary>
		private string _tabInnerImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\SidingNailing_Tab_2D.png";
		private string _tagName;
		private string _displayName;
		private bool _tabOutterImageVisible;
		private string _groupBoxDisplayName;
		private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
		private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
		private object _dataContext;

		public static AddRemoveConfigurationTabBuilder InitNew()
		{
			return new AddRemoveConfigurationTabBuilder();
		}

		public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
		{
			_tagName = tagName;
			return this;
		}

		public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
		{
			_displayName = displayName;
			return this;
		}

        public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
		{
			_tabInnerImage = tabInnerImage;
			return this;
		}

        public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
		{
			_addTabAction = action;
			return this;
		}

        public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
		{
			_removeTabAction = action;
			return this;
		}

        public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
		{
			_dataContext = dataContext;
			return this;
		}

		/// <summary>
		/// Each call makes a new provider from the current field values, so one builder can produce
		/// several tabs that share the same action and data objects. The outer-image flag and the
		/// group box name have no setter here, so they reach the provider as false and null.
		/// </summary>
		public TreeViewTabProviderWithAddRemove Build()
		{
			return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
			{
				TAG = _tagName,
				DisplayName = _displayName,
				TabInnerImage = _tabInnerImage,
				TabOutterImageVisible = _tabOutterImageVisible,
				GroupBoxDisplayName = _groupBoxDisplayName,
				Data = _dataContext
			};
		}
	}


}
