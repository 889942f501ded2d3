/*
 * Provides the configuration-database editing view for a server storage record, with one Details
 * page whose only editable field is the title. ServerStorageView registers that page and owns a
 * ServerStorageViewModel. When that view model loads a resource, it hands the same object to each
 * registered page view model that implements ICSObjectPageViewModel. ServerStorageDetailViewModel
 * copies the title out on Load and writes it back onto the resource on Save, and GetNewItem builds
 * fresh records for the current server.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Helpers;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using System.ComponentModel.DataAnnotations;
using Garvanex.Views;
using Globals = Garvanex.Shell.Globals;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.ServerStorage
{
	public class ServerStorageDetailViewModel : GarvanexPageViewModel, ITitleProvider, ICSObjectPageViewModel
	{
		private object _object;
		private string _title;

		public ServerStorageDetailViewModel()
		{
			// A title that is null, empty or only whitespace, such as "  ", fails validation with
			// error severity.
			this.AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => Garvanex.Shell.Properties.Resources.ServerStorageDetailViewModel__TitleField_Error, Garvanex.Infrastructure.Validation.ValidationSeverity.Error);
		}

		public bool IsNew { get; set; }

		#region Properties

		public string Title
		{
			get => _title;
			[UsedImplicitly]
			set => SetProperty2(ref _title, value, "Title");
		}

		#endregion

		public void Load(CentralServer.ICSObject csObject, ObjectResult response)
		{
			_object = csObject;
			// The cast throws InvalidCastException if the object is not a ServerStorage.
			var serverStorage = (CentralServer.ServerStorage)_object;
			// Assigns the backing field directly, so loading does not go through SetProperty2.
			_title = serverStorage.Title;
			// A negative id marks an unsaved record: Id -3 gives IsNew true, while Id 0 or 12
			// gives false.
			IsNew = serverStorage.Id < 0;
			TrackChanges(() => _title);
			UpdateState();
		}

		/// <summary>
		/// Only the title is written back; the update request is left untouched.
		/// </summary>
		public void Save(CentralServer.ICSObject resource, UpdateRequest request)
		{
			((CentralServer.ServerStorage)resource).Title = _title;
		}
	}


	public class ServerStorageView : CsObjectView
	{
		private IContainer components;

		public ServerStorageView()
		{
			InitializeComponent();
			// The activator lambda builds a new detail view and view model each time it runs.
			ViewInfos.Add(PageViewType.Details, new ViewInfo { Text = Resources.ServerStorageView_Text, Image = ImageHelper.GetImage16(ImageType.GetInfo), Activator = () => new ViewWrapper { View = new ServerStorageDetailView { ViewModel = new ServerStorageDetailViewModel { } }, Caption = Garvanex.Shell.Properties.Resources.ServerStorageView_Caption } });

			ViewModel = new ServerStorageViewModel();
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
			// ServerStorageView
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Name = "ServerStorageView";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}

	public class ServerStorageViewModel : ResourceViewModel<CentralServer.ServerStorage>
	{
		public ServerStorageViewModel() : base(DatabaseType.Configuration)
		{
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
		}

		protected override void Load(CentralServer.ServerStorage resource)
		{
			base.Load(resource);

			// The response is passed as null, so page view models here receive only the object
			// itself.
			foreach (var pageViewModelInfo in PageViewModelInfos)
			{
				(pageViewModelInfo.Value.ViewModel as ICSObjectPageViewModel)?.Load(CsObject, null);
			}
		}

		protected override CentralServer.ServerStorage GetNewItem()
		{
			var resource = new CentralServer.ServerStorage();
			// A new record takes the next id from the session's generator and is tied to the
			// server of the current context.
			resource.Id = Globals.CurrentSession.IdGenerator.GetNextId();
			resource.ServerId = Context.Server.Id;
			return resource;
		}
	}
}
