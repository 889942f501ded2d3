/*
 * Provides the details page for an LDAP-backed user group, whose title is the full name of an
 * external directory group. The select command fetches the external user groups asynchronously
 * behind a progress dialog. It then shows them in a grid selector, preselected on the current
 * title, and copies the chosen group's FullName into Title. Load and Save move only the title
 * between the view model and the UserGroupLdap object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Helpers;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Garvanex.Views;
using Globals = Garvanex.Shell.Globals;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.UserGroupLdap
{
	public class ExternalUserGroupGridSelectorViewModel : GridSelectorViewModelBase<ExternalUserGroup>
	{
		public ExternalUserGroupGridSelectorViewModel(IEnumerable<ExternalUserGroup> externalUserGroups)
		{
			// The list is cleared and refilled with list-changed events suspended inside the using
			// block; items keep the input order.
			using (Items.SuspendListChangedEvents())
			{
				Items.Clear();
				foreach (var externalUserGroup in externalUserGroups)
				{
					Items.Add(externalUserGroup);
				}
			}
		}
	}

	public class LdapGroupDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
	{
		/// <summary>
		/// True while ExecuteSelectLdapGroupCommand runs, during which
		/// CanExecuteSelectLdapGroupCommand reports false, so the command cannot start a second
		/// run.
		/// </summary>
		private bool _busy;
		private ICSObject _resource;

		[TrackChanges]
		private string _title;

		public LdapGroupDetailViewModel()
		{
			this.AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => Resources.DefaultDetailPageViewModel_TitleField_Error, ValidationSeverity.Error);

			var selectLdapGroupCommand = new HardCommand(ExecuteSelectLdapGroupCommand, CanExecuteSelectLdapGroupCommand);
			SelectLdapGroupCommand = selectLdapGroupCommand;
			RegisterCommand(selectLdapGroupCommand);
		}


		public ICommand SelectLdapGroupCommand { get; private set; }

		public void Load(ICSObject resource, ObjectResult response)
		{
			_resource = resource;
			var userGroupLdap = (CentralServer.UserGroupLdap)_resource;
			_title = userGroupLdap.Title;
			ResetChanges();
			UpdateState();
		}

		public void Save(ICSObject resource, UpdateRequest request)
		{
			((CentralServer.UserGroupLdap)_resource).Title = _title;
		}

		#region Properties

		public string Title
		{
			get => _title;
			[UsedImplicitly]
			set => SetProperty2(ref _title, value, "Title");
		}

		#endregion

		private bool CanExecuteSelectLdapGroupCommand()
		{
			return !_busy;
		}

		private async void ExecuteSelectLdapGroupCommand()
		{
			try
			{
				_busy = true;
				List<ExternalUserGroup> externalUserGroups;
				using (var cancellationTokenSource = new CancellationTokenSource())
				{
					// The same token source goes to both the fetch and the progress dialog, and it
					// is disposed once the result has been awaited.
					var ldapGroupsTasks = Globals.CurrentSession.DataManager.DoAsync(x => x.GetExternalUserGroups(), cancellationTokenSource.Token);
					await DialogUtils.DoWithUiProgressAsync(ldapGroupsTasks, Resources.Ui_Reading_data, Resources.Ui_Reading_data, cancellationTokenSource);
					// A cancellation surfacing here lands in the OperationCanceledException
					// handler, which leaves Title unchanged.
					externalUserGroups = await ldapGroupsTasks;
				}
				// Preselection matches FullName exactly against the current title; an empty title
				// or no match leaves nothing selected.
				var externalUserGroup = string.IsNullOrEmpty(_title) ? null : externalUserGroups.FirstOrDefault(x => x.FullName == _title);
				var viewModel = new ExternalUserGroupGridSelectorViewModel(externalUserGroups) { Current = externalUserGroup };
				var view = new ViewWrapper
				{
					View = new ExternalUserGroupGridSelectorView
					{
						ViewModel = viewModel,
						TableCaption = Garvanex.Shell.Properties.Resources.LdapGroupDetailViewModel_ExecuteSelectLdapGroupCommand_TableCation
					},
					ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons
				};

				var dialogResult = DialogUtils.ShowDialogView(view);
				// Title changes only when the dialog returns true and a row is selected.
				if (dialogResult == true && viewModel.Current != null)
				{
					Title = viewModel.Current.FullName;
				}
			}
			catch (OperationCanceledException)
			{
			}
			finally
			{
				// Runs after success, cancellation or any other exception, clearing the busy flag
				// before UpdateState.
				_busy = false;
				UpdateState();
			}
		}
	}
}
