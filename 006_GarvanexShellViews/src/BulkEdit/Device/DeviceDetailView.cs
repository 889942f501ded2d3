/*
 * Detail page of the device bulk editor. The Device view binds a read-only title, a device-model
 * picker and a server picker to DeviceDetailViewModel. Load copies ModelId and ParentId from the
 * parent's BulkData, clears Title and resets change tracking, so only picks made afterwards count
 * as changes. Each picker button runs a command that opens a selection dialog, and it is enabled
 * only when the matching CanChange flag in BulkData is set. Save writes a changed, non-null model
 * or server into the parent's SaveBulkData.
 */
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Views;
using CentralServer;
using System;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Controls.Helpers;

namespace Garvanex.Shell.Views.BulkEdit.Device
{
	public class Device : DetailPageView
	{
		private System.ComponentModel.IContainer components;
		private Garvanex.Controls.Controls.GarvanexScrollableControl _container;
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
		private Garvanex.Controls.UserControls.GarvanexIconEditBox _model;
		private Garvanex.Controls.UserControls.GarvanexIconEditBox _server;
		private Garvanex.Controls.UserControls.GarvanexTextBox _title;

		public Device()
		{
			InitializeComponent();

			// The binding handler below casts ViewModel to DeviceDetailViewModel, so this type
			// must match.
			ViewModelType = typeof(DeviceDetailViewModel);
			ViewModelBinding += DeviceDetailView_ViewModelBinding;
		}

		private void DeviceDetailView_ViewModelBinding(object sender, EventArgs e)
		{
			var viewModel = (DeviceDetailViewModel)ViewModel;

			// Title has a private setter and Load sets it to null, so this box only shows its
			// resource NullText.
			_title.TextEdit.ReadOnly = true;
			_title.TextEdit.Enabled = false;

			ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);
			ControlBindings.BindIsChanged(_title.TextEdit, viewModel, x => x.Title);

			ControlBindings.BindDeviceModelId(_model.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.ModelId);
			ControlBindings.BindIsChanged(_model.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.ModelId);
			ControlBindings.AddCommandBinding(_model.GarvanexIconTextEditButton.SimpleButton, viewModel.SelectDeviceModelCommand, Infrastructure.Bindings.Commands.BindingOptions.Enabled);

			ControlBindings.BindResourceId(_server.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.ServerId);
			ControlBindings.BindIsChanged(_server.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.ServerId);
			ControlBindings.AddCommandBinding(_server.GarvanexIconTextEditButton.SimpleButton, viewModel.SelectServerCommand, Infrastructure.Bindings.Commands.BindingOptions.Enabled);

			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

			// The server picker is hidden unless the NetworkDevice feature is enabled, but its
			// bindings are still set up above.
			_server.Visible = Globals.Features.Contains(Feature.NetworkDevice);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(Device));
			_container = new Garvanex.Controls.Controls.GarvanexScrollableControl();
			_table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			_model = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
			_server = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
			_title = new Garvanex.Controls.UserControls.GarvanexTextBox();
			_container.SuspendLayout();
			_table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)_model.IconTextEditProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)_server.IconTextEditProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)_title.TextEditProperties).BeginInit();
			SuspendLayout();
			// 
			// Header
			// 
			resources.ApplyResources(Header, "Header");
			// 
			// _container
			// 
			_container.Control = _table;
			_container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
			_container.Panel.Controls.Add(_table);
			resources.ApplyResources(_container, "_container");
			_container.Name = "_container";
			_container.TabStop = false;
			// 
			// _table
			// 
			resources.ApplyResources(_table, "_table");
			_table.Controls.Add(_model, 0, 1);
			_table.Controls.Add(_server, 0, 2);
			_table.Controls.Add(_title, 0, 0);
			_table.Name = "_table";
			// 
			// _model
			// 
			resources.ApplyResources(_model, "_model");
			_model.EditMaximumSize = new System.Drawing.Size(380, 0);
			_model.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			_model.IconTextEditProperties.Image = null;
			_model.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			_model.IconTextEditProperties.NullText = resources.GetString("_model.IconTextEditProperties.NullText");
			_model.IconTextEditProperties.ReadOnly = true;
			_model.IconTextEditProperties.UseChangedBackColor = true;
			_model.IsButtonVisible = true;
			_model.Name = "_model";
			// 
			// _server
			// 
			resources.ApplyResources(_server, "_server");
			_server.EditMaximumSize = new System.Drawing.Size(380, 0);
			_server.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			_server.IconTextEditProperties.Image = null;
			_server.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			_server.IconTextEditProperties.NullText = resources.GetString("_server.IconTextEditProperties.NullText");
			_server.IconTextEditProperties.ReadOnly = true;
			_server.IconTextEditProperties.UseChangedBackColor = true;
			_server.IsButtonVisible = true;
			_server.Name = "_server";
			// 
			// _title
			// 
			resources.ApplyResources(_title, "_title");
			_title.EditMaximumSize = new System.Drawing.Size(380, 0);
			_title.Name = "_title";
			_title.TextEditProperties.NullText = resources.GetString("_title.TextEditProperties.NullText");
			_title.TextEditProperties.ReadOnly = true;
			_title.TextEditProperties.UseChangedBackColor = true;
			// 
			// Device
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(_container);
			Name = "DeviceView1";
			Controls.SetChildIndex(Header, 0);
			Controls.SetChildIndex(_container, 0);
			_container.ResumeLayout(false);
			_container.PerformLayout();
			_table.ResumeLayout(false);
			_table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)_model.IconTextEditProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)_server.IconTextEditProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)_title.TextEditProperties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}


	[Infrastructure.Bindings.View(typeof(Device))]
	public class DeviceDetailViewModel : PageViewModel
	{
		/// <summary>
		/// Owning multi-page model: supplies BulkData for loading and permissions, and SaveBulkData
		/// for results.
		/// </summary>
		private readonly DeviceViewModel _parent;


		// constructors
		public DeviceDetailViewModel(DeviceViewModel parent)
		{
			_parent = parent;

			CommandViewModel.SetCommand(this, x => x.SelectServerCommand, new Infrastructure.Bindings.Commands.HardCommand(ExecuteSelectServerCommand, CanExecuteSelectServerCommand));
			CommandViewModel.SetCommand(this, x => x.SelectDeviceModelCommand, new Infrastructure.Bindings.Commands.HardCommand(ExecuteSelectDeviceModelCommand, CanExecuteSelectDeviceModelCommand));
		}

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int? ModelId { get; private set; }
		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public int? ServerId { get; private set; }

		public Infrastructure.Bindings.Commands.ICommand SelectDeviceModelCommand { get; private set; }
		public Infrastructure.Bindings.Commands.ICommand SelectServerCommand { get; private set; }

		[TrackChanges] public string Title { get; private set; }


		// methods
		public override void Load()
		{
			var data = _parent.BulkData;

			Title = null;

			ModelId = data.ModelId;
			ServerId = data.ParentId;

			// Clearing tracked changes after loading makes the loaded values the baseline, so the
			// IsPropertyChanged checks in Save see only later picks.
			ResetChanges();

			this.NotifyProperties(true);

			Update();
		}

		public override void Save()
		{
			// A server is written only when changed and not null. Otherwise SaveBulkData keeps
			// whatever ParentId it already holds.
			if(IsPropertyChanged(nameof(ServerId)))
			{
				if(ServerId != null)
				{
					_parent.SaveBulkData.ParentId = ServerId;
				}
			}

			if(IsPropertyChanged(nameof(ModelId)))
			{
				if(ModelId != null)
				{
					_parent.SaveBulkData.ModelId = ModelId;
				}
			}
		}

		private bool CanExecuteSelectDeviceModelCommand()
		{
			// The model picker button is enabled only when the bulk selection allows changing the
			// model.
			return _parent.BulkData.CanChangeModel;
		}

		private bool CanExecuteSelectServerCommand()
		{
			return _parent.BulkData.CanChangeParentId;
		}

		private void ExecuteSelectDeviceModelCommand()
		{
			var data = _parent.BulkData;
			// With no model loaded, the picker starts from id 0.
			var model = new DeviceModelWrapper(ModelId ?? 0);

			if(Utils.SelectDeviceModel(x =>
			{
				// Offered models must have neither the weather-sensor nor the LPR-camera
				// capability and must match the selection's channel count. With ChannelCount 4, a
				// 4-channel model is listed and an 8-channel one is not.
				var contains = x.Capabilities.HasAnyFlag(DeviceModelCapabilities.WeatherSensor | DeviceModelCapabilities.LprCamera);

				return !contains && x.ChannelCount == data.ChannelCount;
			} , ref model, true))
			{
				// Only a confirmed selection replaces ModelId; a cancelled dialog leaves it as it
				// was.
				ModelId = model.Id;
				Update();
			}
		}

		private void ExecuteSelectServerCommand()
		{
			// A null ServerId starts the server dialog at id 0.
			CentralServer.IResource server = new CentralServer.Resource { Id = ServerId ?? 0 };

			if(Utils.SelectServerForDevice(ref server, showSqlIds: false, showZeroId: true))
			{
				ServerId = server.Id;
				Update();
			}
		}
	}
}
