/*
 * Base for configuration tree tabs with two preview pictures, a 2D inner image and a 3D outer
 * image. The pictures switch when the mouse enters an option and revert when it leaves. Subclasses
 * set BaseImagePath and BaseImageName, then call SetDefaultImages. Afterwards, MouseEnterCommand
 * receives a UiGroupCaption and swaps in images suffixed with its display image names, and
 * MouseLeaveCommand restores the defaults. The image folder is remapped from global host and tool
 * state every time a path is built.
 */
using System;
using System.Xml.Serialization;
using TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using TeltaLix.Wpf.Extensions.Base;
using TeltaLix.Wpf.Extensions.EventsHandlers.WeakAction;
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;
using System.Windows.Input;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
    {
		public int SelectedTypeTabIndex { get; set; }

		/// <summary>
		/// Folder and file stem of the tab images. Both are read on every image update, so set them
		/// before SetDefaultImages.
		/// </summary>
		public string BaseImagePath = "";
		public string BaseImageName = "";

		/// <summary>
		/// Passes null add and remove actions to the base class; every subclass shown here goes
		/// through this constructor.
		/// </summary>
		public MouseMoveChangeImageTabBase() : base(null, null)
		{
		}
		public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction) : base(addTabAction, removeTabAction)
		{
		}

		public void SetDefaultImages()
		{
			this.SetSecondaryImage("");
			this.SetPrimaryImage("");
		}
		/// <summary>
		/// For a parameter of "Open" and BaseImageName CNC_Nailing_Tab1, this gives
		/// CNC_Nailing_Tab1_3D_Open.png. A null or whitespace parameter gives
		/// CNC_Nailing_Tab1_3D.png. Both names are appended to the remapped folder.
		/// </summary>
		private void SetSecondaryImage(string parameter)
		{
			if (!string.IsNullOrWhiteSpace(parameter))
			{
				this.TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D_" + parameter + ".png";
					
			}
			else
				this.TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D.png";
		}

		/// <summary>
		/// Swaps the resource root in BaseImagePath according to host type and tool. A non-wooden
		/// host maps to the FloorMetal or FloorWood set, and a wooden host with the steel tool maps
		/// to the M set. A wooden host without the steel tool, or a path that lacks the root text,
		/// is returned unchanged. For example, ...\Resources\Images\Tabs\T\ becomes
		/// ...\Resources\ImagesM\Tabs\T\. Paths containing NonSheathingParts follow the same
		/// choices under that folder.
		/// </summary>
		private string GetBaseImagePath()
		{
			var frameworkImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images";

			if (this.BaseImagePath.Contains("NonSheathingParts"))
			{
				frameworkImagePath = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images";
				if (GLOBAL_STATE.FRAME_HOST_TYPE != FrameworkType.Wooden)
				{
					if (GLOBAL_STATE.IsSteelTool())
					{
						return this.BaseImagePath.Replace(frameworkImagePath, "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorMetal");
					}
					else
					{
						return this.BaseImagePath.Replace(frameworkImagePath, "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorWood");
					}
				}
                else
                {
					if (GLOBAL_STATE.IsSteelTool())
					{
						return this.BaseImagePath.Replace(frameworkImagePath, "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesM");
					}
				}
			}
			else
			{
				if (GLOBAL_STATE.FRAME_HOST_TYPE != FrameworkType.Wooden)
				{
					if (GLOBAL_STATE.IsSteelTool())
					{
						return this.BaseImagePath.Replace(frameworkImagePath, "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorMetal");
					}
					else
					{
						return this.BaseImagePath.Replace(frameworkImagePath, "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorWood");
					}
				}
				else
				{
					if (GLOBAL_STATE.IsSteelTool())
					{
						return this.BaseImagePath.Replace(frameworkImagePath, "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesM");
					}
				}
			}
			return this.BaseImagePath;
		}

		/// <summary>
		/// Applies the same naming rule as SetSecondaryImage, but uses _2D and writes
		/// TabInnerImage.
		/// </summary>
		void SetPrimaryImage(string parameter)
		{
			if (!string.IsNullOrWhiteSpace(parameter))
			{
				this.TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D_" + parameter + ".png";

			}
			else
				this.TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D.png";
		}

		#region CommandMouseHander
		ICommand _mouseEnterCommand;
		[XmlIgnore]
		public ICommand MouseEnterCommand
		{
			get
			{
				// The command is created on first read and then reused; the setter lets a caller
				// replace it.
				if (this._mouseEnterCommand == null)
				{
					this._mouseEnterCommand = new RelayCommandWithRS(param => this.MouseEnter(param));
				}
				return this._mouseEnterCommand;
			}
			set
			{
				this._mouseEnterCommand = value;
			}
		}

		ICommand _mouseLeaveCommand;
		[XmlIgnore]
		public ICommand MouseLeaveCommand
		{
			get
			{
				if (this._mouseLeaveCommand == null)
				{
					this._mouseLeaveCommand = new RelayCommandWithRS(param => this.MouseLeave(param));
				}
				return this._mouseLeaveCommand;
			}
			set
			{
				this._mouseLeaveCommand = value;
			}
		}
		#endregion CommandMouseHander
		/// <summary>
		/// A null argument or one that is not a UiGroupCaption leaves both images as they are. For
		/// a caption, each image takes its named variant, or its default when the name is blank.
		/// Exceptions are caught and discarded, so a failure in the secondary update leaves the
		/// primary one already applied.
		/// </summary>
		private void MouseEnter(object param)
		{
			try
			{
				if (param != null)
				{
					if (param is UiGroupCaption elementItemConfiguration)
					{
						if (!string.IsNullOrWhiteSpace(elementItemConfiguration.DisplayImage))
						{
							this.SetPrimaryImage(elementItemConfiguration.DisplayImage);
						}
						else
						{
							this.SetPrimaryImage("");
						}
						if (!string.IsNullOrWhiteSpace(elementItemConfiguration.DisplayImageSecondary))
						{
							this.SetSecondaryImage(elementItemConfiguration.DisplayImageSecondary);
						}
						else
						{
							this.SetSecondaryImage("");
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Restores both default images, whatever the argument is.
		/// </summary>
		private void MouseLeave(object param)
		{
			this.SetDefaultImages();
		}
	}

}
