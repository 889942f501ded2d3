/*
 * Edits the settings of an MQTT client action and moves them to and from a CentralServer.Action
 * resource. The constructor fills the QoS lookup with the MqttClientWillQoS enum values. It also
 * gives the topic and text editors the AgencyAlerts field menu and popup. Controls are bound only
 * when the ViewModelBinding event fires, and ViewModelUnbinding clears those bindings.
 * MqttClientActionDetailViewModel holds topic, text and QoS with change tracking, and requires
 * topic and text to be non-blank. Load decodes these values from the resource and Save encodes
 * them back.
 */
using Garvanex.Shell.Helpers;
using System;
using System.Linq;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Tools;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using System.Windows.Forms;
using Garvanex.Shell.ViewModels;

namespace Garvanex.Shell.Views.DetailViews.Action
{
	public partial class MqttClientActionDetailView : Controls.Controls.GarvanexXtraView
	{
		public MqttClientActionDetailView()
		{
			InitializeComponent();
			_actionType.GarvanexIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;

			// configure base look-up control
			LookupHelpers.DefaultUi(_qoS.LookUpEdit.Properties);
			LookupHelpers.FormatForLookupEntry(_qoS.LookUpEdit.Properties);
			// The data source holds one lookup entry per MqttClientWillQoS value, each labelled by
			// the enum display-name formatter.
			_qoS.LookUpEdit.Properties.DataSource = EnumHelpers.GetEnumValues<MqttClientWillQoS>()
			                                                                         .ToList()
			                                                                         .ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);


			// configure field menu
			FieldMenu.CreateAndAttach(_topic.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.AgencyAlerts));
			FieldMenu.CreateAndAttach(_text.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.AgencyAlerts));
			// One popup manager on Panel serves both editors registered below, using the same
			// field map as their menus.
			var fieldPopupManager = FieldPopupManager.Create(Panel, FieldMenu.GetFieldMap(FieldMenuPopupType.AgencyAlerts));
			fieldPopupManager.Register(_topic.TextEdit);
			fieldPopupManager.Register(_text.MemoEdit);

			// Bindings are built when a view model is bound and cleared when it is unbound, so
			// each cycle starts from an empty ControlBindings.
			ViewModelBinding += MqttClientActionDetailView_ViewModelBinding;
			ViewModelUnbinding += MqttClientActionDetailView_ViewModelUnbinding;
		}

		private void MqttClientActionDetailView_ViewModelBinding(object sender, EventArgs e)
		{
			var vm = ((MqttClientActionDetailViewModel)ViewModel);
			// The action type and its select command come from the parent ActionViewModel, so
			// ParentViewModel must be an ActionViewModel or these casts throw
			// InvalidCastException.
			ControlBindings.AddBinding(_actionType.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, (ActionViewModel)((MqttClientActionDetailViewModel)ViewModel).ParentViewModel, y => y.ActionType,
			                           x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter), null);

			ControlBindings.AddCommandBinding(_actionType.GarvanexIconTextEditButton.SimpleButton, ((ActionViewModel)((MqttClientActionDetailViewModel)ViewModel).ParentViewModel).SelectActionTypeCommand, Garvanex.Infrastructure.Bindings.Commands.BindingOptions.Enabled);

			ControlBindings.AddBinding(_title.TextEdit, x => x.Text, vm, y => y.Title);

			ControlBindings.BindResourceId(_target.GarvanexIconTextEditButton.IconTextEdit, vm, x => x.TargetId);

			ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, vm.ChangeTargetCommand, Garvanex.Infrastructure.Bindings.Commands.BindingOptions.Enabled);

			ControlBindings.AddBinding(_topic.TextEdit, x => x.EditValue, vm, y => y.Topic);
			ControlBindings.AddBinding(_text.MemoEdit, x => x.EditValue, vm, y => y.Text);
			ControlBindings.AddBinding(_qoS.LookUpEdit, x => x.EditValue, vm, y => y.QoS);

			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = vm });
		}

		private void MqttClientActionDetailView_ViewModelUnbinding(object sender, EventArgs e)
		{
			ControlBindings.Clear();
		}
	}

	public class MqttClientActionDetailViewModel : ActionDetailViewModel
	{
		private string _text;
		private string _topic;
		private MqttClientWillQoS _qoS;

		public MqttClientActionDetailViewModel() : base(ActionTypes.MqttClientAction, UseOption.Optional)
		{
			// Topic must be non-null and hold a non-whitespace character, so null, "" or "  "
			// fail; QoS has no rule.
			AddValidationRule(() => Topic, () => this, x => !string.IsNullOrWhiteSpace(x.Topic), x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat);
			AddValidationRule(() => Text, () => this, x => !string.IsNullOrWhiteSpace(x.Text), x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat);
		}
		[TrackChanges, NotifyPropertyChanged(false)]
		public string Text { get { return _text; } set { SetField2(ref _text, value); } }

		[TrackChanges, NotifyPropertyChanged(false)]
		public string Topic { get { return _topic; } set { SetField2(ref _topic, value); } }

		[TrackChanges, NotifyPropertyChanged(false)]
		public MqttClientWillQoS QoS { get { return _qoS; } set { SetField2(ref _qoS, value); } }

		public override void Load(ICSObject resource, ObjectResult response)
		{
			var action = (CentralServer.Action)resource;

			// A resource of another action type is ignored unless it is new; a new resource takes
			// its defaults from an empty MqttClientAction.
			if (resource.IsNew() || action.ActionType == MyActionType)
			{
				base.Load(resource, response);

				var resp = action.ActionType == MyActionType ? action.DecodeAsMqttClientAction() : new MqttClientAction();

				// Backing fields are set directly, bypassing SetField2, and ResetChanges follows
				// so the loaded values don't count as edits.
				_topic = resp.Topic;
				_text = resp.Text;
				_qoS = resp.QoS;

				ResetChanges();
				UpdateState();
			}
		}

		public override void Save(ICSObject resource, UpdateRequest request)
		{
			// Base Save writes the common action fields first, then the three MQTT fields are
			// encoded into the same resource.
			base.Save(resource, request);
			var sendMail = (CentralServer.Action)resource;

			ParameterHelper.Encode(new MqttClientAction
			{
				Topic = Topic,
				Text = Text,
				QoS = QoS
			}, sendMail);
		}

		protected override string GenerateTitle()
		{
			// With no target, targetName is null and string.Format inserts it as empty text.
			var targetName = GetTarget()?.Title;
			var actionType =  MyActionType.GetDisplayName();

			return string.Format(Resources.SendMailActionDetailViewModel_GenerateTitle_Format, targetName, actionType);
		}
	}
}
