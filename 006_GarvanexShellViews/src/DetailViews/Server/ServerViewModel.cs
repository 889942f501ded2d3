/*
 * Loads one server record from the configuration database, together with the installation's
 * policies and the cached external databases, and decides which detail pages are loaded and shown
 * for it. The constructor registers the pages with delegates that test the server's roles, whether
 * policies came back and which session features exist. These delegates read the current CsObject,
 * so their answer follows the loaded server. BeforeLoad clears old policies, FillObjectRequestEx
 * asks for the extra object types, and Load adds copies to Objects. A pending two-factor
 * confirmation can cancel an update request, and closing asks first when storage changes are
 * unsaved.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Server
{
	public class ServerViewModel : ResourceViewModel<CentralServer.Server>
	{
		#region Private fields

		private Policies _policies;

		#endregion

		#region Constructors

		public ServerViewModel() : base(DatabaseType.Configuration)
		{
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ServerConnection));
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Failover) {IsVisibleDelegate = IsFailoverApplicable});
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Watchdog));
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Storage));
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.SecurityPolicy) {IsVisibleDelegate = IsSecurityPolicyApplicable});
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.AuthenticationPolicy)
			{
				IsVisibleDelegate = IsAuthenticationPolicyApplicable,
				IsFeatureDisabled = !new FeatureRestriction(Feature.Security).CheckAccess()
			});
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.OAuth2) {IsVisibleDelegate = IsOAuth2Applicable});
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.AuditPolicy) {IsVisibleDelegate = IsAuditPolicyApplicable});
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.BookmarkPolicy) {IsVisibleDelegate = IsBookmarkPolicyApplicable});
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.AccessControlConfiguration) {IsVisibleDelegate = IsAccessControlConfigurationApplicable});
			// The same check governs both loading and visibility, so without VParser on a central
			// server the page is neither loaded nor shown.
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ExternalAudit) {IsLoadableDelegate = IsExternalAuditApplicable, IsVisibleDelegate = IsExternalAuditApplicable});
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ExternalDatabases) { IsFeatureDisabled = !new FeatureRestriction(Feature.AlarmManager).CheckAccess() });
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.NtpServer));
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.PushNotifications) { IsLoadableDelegate = IsSystemPolicyApplicable, IsVisibleDelegate = IsSystemPolicyApplicable });
			// Video sharing needs both the system-policy condition and the VideoSharing
			// restriction; IsFeatureDisabled is computed once here, while the two delegates repeat
			// the check each time they are called.
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.VideoSharingServiceConfiguration) { IsLoadableDelegate = () => IsSystemPolicyApplicable() && new FeatureRestriction(Feature.VideoSharing).CheckAccess(), 
				IsVisibleDelegate = () => IsSystemPolicyApplicable() && new FeatureRestriction(Feature.VideoSharing).CheckAccess(),
				IsFeatureDisabled = !new FeatureRestriction(Feature.VideoSharing).CheckAccess() });

			Closing += ServerViewModel_Closing;
			BeforeCreateUpdateUpdateRequest += ServerViewModel_BeforeCreateUpdateUpdateRequest;
		}

		#endregion

		#region Public properties

		public ServerDetailViewModel ServerDetailViewModel
		{
			get
			{
				return (ServerDetailViewModel)PageViewModelInfos[PageViewType.Details].ViewModel;
			}
		}

		/// <summary>
		/// The copy of the installation's policies read with the server, which the policy pages
		/// edit; null when none came with it.
		/// </summary>
		internal Policies Policies => _policies;

		/// <summary>
		/// Puts the policies into the request once, whichever policy page saves first.
		/// </summary>
		internal void AddPolicies(UpdateRequest request)
		{
			// Policies are matched by reference against each entry's CSObject, so a second policy
			// page saving into the same request adds nothing more.
			if (!request.UpdateRequestObjects.Any(x => ReferenceEquals(x.CSObject, _policies)))
			{
				request.UpdateRequestObjects.Add(_policies.ToUpdateRequestObject());
			}
		}

		#endregion

		#region Private properties

		private bool HasPolicies => _policies != null;

		private bool IsMirror => Shell.Helpers.ServerHelpers.HasRole(CsObject, ServerRoles.Mirroring);

		private bool IsCentralServer => Shell.Helpers.ServerHelpers.HasRole(CsObject, ServerRoles.CentralServer);

		#endregion

		#region Private methods

		protected override void BeforeLoad()
		{
			// Clearing first means a reload that returns no policies leaves HasPolicies false,
			// rather than keeping the previous server's policies.
			_policies = null;
			// Server and ServerVersion data in the session cache are refreshed before the load.
			Globals.CurrentSession.DataReader.Refresh(new CSObjectTypes[] { CSObjectTypes.Server, CSObjectTypes.ServerVersion}, DatabaseType.Configuration);
		}

		protected override void FillObjectRequestEx(ObjectRequestEx request)
		{
			base.FillObjectRequestEx(request);
			// These object types are added to the request on top of whatever the base request asks
			// for.
			request.ObjectTypes.Add(CSObjectTypes.Policies);
			request.ObjectTypes.Add(CSObjectTypes.ExternalDatabase);
		}

		protected override CentralServer.Server GetNewItem()
		{
			var server = base.GetNewItem();
			// Each new server gets a fresh GUID string key and only the Local role.
			server.Key = Guid.NewGuid().ToString();
			server.Roles = ServerRoles.Local;
			// The failover page accepts a safe-load timeout of 60 to 3600 seconds: a new server
			// starts from the least of them.
			server.FailoverSafeLoadTimeout = 60 * 1000;
			return server;
		}

		protected override void Load(CentralServer.Server resource, ObjectResult response)
		{
			// With no response nothing is added, and the policies stay null from BeforeLoad.
			if (response == null)
			{
				return;
			}

			// Only the first Policies object in the response is used; the CloneEx result is what
			// Policies exposes and Objects tracks.
			var policies = response.GetCsObjects<Policies>().FirstOrDefault();
			if (policies != null)
			{
				_policies = policies.CloneEx();
				Objects.Add(_policies);
			}

			// Every external database in the configuration cache is added, not just ones tied to
			// this server.
			foreach (var externalDatabase in Globals.CurrentSession.DataReader.GetCache<CentralServer.ExternalDatabase>(DatabaseType.Configuration).Values)
			{
				Objects.Add(externalDatabase.CloneEx());
			}
		}

		private bool IsAuditPolicyApplicable()
		{
			return IsCentralServer && HasPolicies;
		}

		private bool IsAccessControlConfigurationApplicable()
		{
			return IsCentralServer && HasPolicies;
		}

		private bool IsAuthenticationPolicyApplicable()
		{
			// If the Security feature check failed, the page shows on a central server even
			// without policies; otherwise policies must be present as well.
			return IsCentralServer && (PageViewModelInfos[PageViewType.AuthenticationPolicy].IsFeatureDisabled || HasPolicies);
		}

		private bool IsBookmarkPolicyApplicable()
		{
			return IsCentralServer && HasPolicies;
		}

		private bool IsExternalAuditApplicable()
		{
			return Globals.CurrentSession.Features.Contains(Feature.VParser) && IsCentralServer;
		}

		private bool IsFailoverApplicable()
		{
			return !IsCentralServer && !IsMirror;
		}

		private bool IsOAuth2Applicable()
		{
			return IsCentralServer;
		}

		private bool IsSecurityPolicyApplicable()
		{
			return IsCentralServer && HasPolicies;
		}

		private bool IsSystemPolicyApplicable()
		{
			// Either the VParser or the VParserSmartClient feature is enough on a central server.
			return IsCentralServer && (Globals.CurrentSession.Features.Contains(Feature.VParser) || Globals.CurrentSession.Features.Contains(Feature.VParserSmartClient));
		}

		private void ServerViewModel_BeforeCreateUpdateUpdateRequest(object sender, CancelEventArgs e)
		{
			var vm = (AuthenticationPolicyViewModel)PageViewModelInfos[PageViewType.AuthenticationPolicy].ViewModel;
			// Without an authentication page view model there is nothing to confirm, and the
			// request goes ahead.
			if (vm == null)
				return;

			// if 2FA was enabled show confirm code dialog
			if (vm.Enabled && vm.TryGetOriginalValue("Enabled", out var isEnabled) && Equals(isEnabled, false))
			{
				// Reached only when Enabled is true now and was originally false, so switching
				// two-factor off or leaving it unchanged skips the dialog.
				var dialogTask = ConsoleApplication.ProcessTwoFactorAuthenticationAsync(Globals.CurrentSession.Connection, true, Globals.GetMainView()?.CancellationToken ?? CancellationToken.None);
				// The handler waits here for the dialog's result before deciding whether the
				// update may continue.
				dialogTask.WaitWithDoEvents(Globals.GetMainView()?.CancellationToken ?? CancellationToken.None);
				if (dialogTask.Result == null)
				{
					// A null dialog result cancels building the update request.
					e.Cancel = true;
				}
			}
		}

		private void ServerViewModel_Closing(object sender, ClosingEventArgs e)
		{
			// Once the session is closed, closing goes ahead without any prompt.
			if (Globals.IsSessionClosed)
			{
				return;
			}

			// A close that is already accepted is not questioned again.
			if (e.IsAccepted)
			{
				return;
			}

			// Only the storage page is checked, so unsaved edits on other pages do not trigger
			// this prompt.
			if (!((StorageViewModel)PageViewModelInfos[PageViewType.Storage].ViewModel).IsChanged)
			{
				return;
			}

			// Any answer other than Yes cancels the close.
			if ((DialogResult)DialogUtils.ShowConfirmation(Properties.Resources.ServerViewModel_UnsavedChangesInStorageWarningText, null, Properties.Resources.Dialog_Caption_Confirmation, MessageBoxIcon.Exclamation) != DialogResult.Yes)
			{
				e.Cancel = true;
			}
		}

		#endregion
	}
}
