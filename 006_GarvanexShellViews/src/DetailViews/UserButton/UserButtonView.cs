/*
 * Provides the editing view for a user button: its title plus an optional built-in icon stored as
 * a separate ResourceIcon object. FillObjectRequest asks for both object types, Load picks the
 * icon out of the response, and Save writes the title onto the button. Save adds an Add or Update
 * entry for the icon to the outgoing request only when the icon value changed. The select-icon
 * command changes IconId through a picker dialog, and UserButtonView registers the Details page
 * and owns a UserButtonViewModel.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Helpers;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Garvanex.Views;
using ICommand = Garvanex.Infrastructure.Bindings.Commands.ICommand;
using Globals = Garvanex.Shell.Globals;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.UserButton
{
	public class UserButtonDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
	{
		private string _iconId;
		private CentralServer.ICSObject _resource;
		/// <summary>
		/// The icon as loaded; Save compares IconId against its IconData to decide whether anything
		/// must be sent.
		/// </summary>
		private ResourceIcon _resourceIcon;
		private string _title;

		public UserButtonDetailViewModel()
		{
			this.AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => Garvanex.Shell.Properties.Resources.UserButtonDetailViewModel_TitleField_Error, Garvanex.Infrastructure.Validation.ValidationSeverity.Error);
			var selectIconCommand = new HardCommand(ExecuteSelectIconCommand, CanExecuteSelectIconCommand);
			SelectIconCommand = selectIconCommand;
			base.RegisterCommand(selectIconCommand);
		}

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public string IconId
		{
			get => this._iconId;
			set => base.SetField2<string>(ref this._iconId, value);
		}

		public ICommand SelectIconCommand { get; }

		/// <summary>
		/// Reports false until Load has set a resource.
		/// </summary>
		[TrackChanges]
		public bool IsNew => _resource != null && _resource.IsNew();

		public void Load(CentralServer.ICSObject resource, ObjectResult response)
		{
			_resource = resource;
			var userButton = (CentralServer.UserButton)_resource;
			_title = userButton.Title;
			// A null response, or one with no ResourceIcon, leaves the icon null, so IconId
			// becomes null.
			this._resourceIcon = response?.GetCsObjects<ResourceIcon>()?.FirstOrDefault();
			IconId = this._resourceIcon?.IconData;
			this.ResetChanges();
			UpdateState();
		}

		public void Save(CentralServer.ICSObject resource, UpdateRequest request)
		{
			((CentralServer.UserButton)resource).Title = _title;
			// string.Equals treats two nulls as equal, so a button that had no icon and got none
			// picked sends nothing.
			if (!string.Equals(this._resourceIcon?.IconData, IconId))
			{
				var iconObj = this._resourceIcon?.CloneEx();
				// Without a loaded icon, a new ResourceIcon is created with a fresh id and linked
				// to the button through ResourceId.
				if (iconObj == null)
				{
					iconObj = new ResourceIcon { Id = Garvanex.Shell.Globals.CurrentSession.IdGenerator.GetNextId(), ResourceId = _resource.Id };
				}
				iconObj.IconData = IconId;
				// Add is used when no icon was loaded or the copy reports itself as new; otherwise
				// the existing icon is updated.
				var updateObject = new UpdateRequestObject(this._resourceIcon == null || iconObj.IsNew() ? RequestOperationType.Add : RequestOperationType.Update, iconObj);
				request.UpdateRequestObjects.Add(updateObject);
			}
		}

		[TrackChanges]
		public string Title
		{
			get => _title;
			[UsedImplicitly]
			set => SetProperty2(ref _title, value, nameof(Title));
		}

		public override void FillObjectRequest(ObjectRequestEx request)
		{
			// ResourceIcon is requested alongside the button because Load reads the icon from the
			// response.
			request.RequestObjectType(CSObjectTypes.UserButton);
			request.RequestObjectType(CSObjectTypes.ResourceIcon);
		}

		private bool CanExecuteSelectIconCommand()
		{
			return true;
		}

		private void ExecuteSelectIconCommand()
		{
			// Copied to a local because a property cannot be passed by ref; IconId and Update are
			// touched only when the picker reports a selection.
			var iconId = IconId;
			var selected = Utils.SelectBuiltInIcon(ref iconId);
			if (selected)
			{
				IconId = iconId;
				Update();
			}
		}
	}

	public class UserButtonView : CsObjectView
	{
		private IContainer components;

		public UserButtonView()
		{
			InitializeComponent();
			ViewInfos.Add(PageViewType.Details, new ViewInfo { Text = Resources.UserButtonView_Text, Image = ImageHelper.GetImage16(ImageType.GetInfo), Activator = () => new ViewWrapper { View = new UserButtonDetailView { ViewModel = new UserButtonDetailViewModel { }, Margin = new Padding(0) }, Caption = Garvanex.Shell.Properties.Resources.UserButtonView_Caption } });

			ViewModel = new UserButtonViewModel();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		///     Required method for Designer support - do not modify
		///     the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// GlobalEventView
			// 
			this.Name = "GlobalEventView";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}

	public class UserButtonViewModel : ResourceViewModel<CentralServer.UserButton>
	{
		public UserButtonViewModel() : base(DatabaseType.Configuration)
		{
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
		}
	}
}
