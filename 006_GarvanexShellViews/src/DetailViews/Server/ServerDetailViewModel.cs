/*
 * Edits a central-server record in a details page and can open an external VEZHA plugin after
 * pointing its JSON settings at this server. Load takes the server object, resets change tracking
 * and adds the plugin command only for central servers whose plugin executable exists. Save copies
 * the title, sync mode and roles onto a different target object. The plugin command works out a
 * host and HTTP port from the sibling connection page, rewrites the plugin settings file only when
 * they differ, and then starts the plugin whether or not the rewrite worked.
 */
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Exceptions;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.DetailViews.Server.OAuth;
using Garvanex.Shell.Properties;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq.Expressions;

namespace Garvanex.Shell.Views.DetailViews.Server
{
	public class ServerDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
	{
		private readonly string VeczhPluginCongigurationPath;
		private readonly string VezhaPluginPath;

		private bool _isProcessing;
		private CentralServer.Server _resource;

		#region Properties

		[TrackChanges]
		public string Title
		{
			get { return _resource?.Title; }
			set { SetProperty(() => _resource.Title, x => _resource.Title = x, value); }
		}

		[NotifyPropertyChanged(false)]
		public bool IsCentralServer { get { return _resource.HasRole(ServerRoles.CentralServer); } }

		[NotifyPropertyChanged(false)]
		public bool IsFailoverNode
		{
			get { return _resource.HasRole(ServerRoles.FailoverNode); }
			[UsedImplicitly]
			set
			{
				if (_resource.SetRole(ServerRoles.FailoverNode, value))
				{
					UpdateState();
				}
			}
		}

		[NotifyPropertyChanged(false)]
		public bool IsMirroring { get { return _resource.HasRole(ServerRoles.Mirroring); } }

		[NotifyPropertyChanged(false)]
		public bool IsNew { get { return _resource.IsNew(); } }

		public string Key { get { return _resource.Key; } }

		[NotifyPropertyChanged(false)]
		public ICommand OpenVezhaPluginConfigurationCommand { get; private set; }

		[TrackChanges]
		public CentralServer.ServerRoles Roles { get { return _resource.Roles; } }

		public ICommand ShowOpenVcaLicenseCommand { get; private set; }

		[TrackChanges]
		public ServerSyncMode SyncMode
		{
			get { return _resource.SyncMode; }
			set
			{
				if (SetProperty(() => _resource.SyncMode, x => _resource.SyncMode = x, value))
				{
					UpdateState();
				}
			}
		}

		#endregion Properties

		public ServerDetailViewModel()
		{
			#region Execution

			VeczhPluginCongigurationPath = @"C:\ProgramData\Zenlera\VEZHA Plugin\PluginSettings.json";
			VezhaPluginPath = @"C:\Program Files\Zenlera\VEZHA Plugin\vezha-ralsavel-plugin.exe";

			#endregion Execution

			#region Definition

			// A placeholder server keeps the role and key getters from hitting null before Load
			// supplies the real object.
			_resource = new CentralServer.Server();
			
			RaiseEmptyPropertyChanged = false;

			// Validation fails when the title is null, empty or whitespace.
			AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => Resources.ServerDetailViewModel_TitleField_Error);

			RegisterCommand(ShowOpenVcaLicenseCommand = new HardCommand(ExecuteShowOpenVcaLicenseCommand, CanExecuteShowOpenVcaLicenseCommand));

			#endregion Definition
		}

		public void Load(ICSObject resource, ObjectResult response)
		{
			_resource = (CentralServer.Server) resource;

			// The plugin command is created only here, so it stays null for non-central servers or
			// when the executable is missing at load time.
			if (IsCentralServer && File.Exists(VezhaPluginPath))
			{
				this.SetCommand(x => x.OpenVezhaPluginConfigurationCommand, new HardCommand(ExecuteOpenVezhaPluginConfigurationCommand));
			}

			// Change tracking is reset before UpdateState, so the values just loaded count as
			// unchanged.
			ResetChanges();
			UpdateState();
		}

		public void Save(ICSObject resource, UpdateRequest request)
		{
			var server = (CentralServer.Server) resource;
			// Writing into the object this page already edits would be redundant, so that case is
			// skipped.
			if (server == _resource)
			{
				return;
			}

			server.Title = Title;
			server.SyncMode = SyncMode;
			server.Roles = Roles;
		}

		private struct Address
		{
			private string _host;
			private int _port;

			public Address(string address)
			{
				_host = null;
				_port = 0;

				string[] parts = address.Split(new[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
				if (parts.Length > 0)
				{
					_host = parts[0];
				}
				if (parts.Length > 1)
				{
					_port = int.Parse(parts[1]);
				}
			}

			public Address(string host, int port)
			{
				_host = host;
				_port = port;
			}

			public override string ToString()
			{
				// Port 0 means no port, so ToString gives the bare host.
				if (Port == 0)
				{
					return Host;
				}
				return Host + ":" + Port;
			}

			public string Host
			{
				get { return _host; }
				set { _host = value; }
			}

			public int Port
			{
				get { return _port; }
				set { _port = value; }
			}
		}

		#region ViewActions

		public void ExecuteShowOpenVcaLicenseCommand()
		{
			// While the flag is set, CanExecuteShowOpenVcaLicenseCommand returns false; the
			// finally block clears it even if a non-Garvanex exception escapes.
			_isProcessing = true;

			try
			{
				ServerHelpers.Execute(_resource.Id, x => x.ShowServerVcaLicenseProperties((int) DialogUtils.GetActiveFormHandle(), Resources.ServerDetailViewModel_ExecuteShowOpenVcaLicenseCommand_Title));
			}
			catch (GarvanexException ex)
			{
				DialogUtils.ShowError(ex.Message);
			}
			finally
			{
				_isProcessing = false;
			}

			UpdateState();
		}

		private bool CanExecuteShowOpenVcaLicenseCommand()
		{
			return !_isProcessing;
		}

		private void ExecuteOpenVezhaPluginConfigurationCommand()
		{
			// Both the executable and its settings file must exist; otherwise a warning is shown
			// and nothing is launched.
			if (!File.Exists(VezhaPluginPath))
			{
				DialogUtils.ShowWarning(Resources.ServerDetailViewModel_Vezha_plugin_not_found);
				return;
			}
			if (!File.Exists(VeczhPluginCongigurationPath))
			{
				DialogUtils.ShowWarning(Resources.ServerDetailViewModel_Failed_to_read_Vezha_plugin_configuration);
				return;
			}

			var archive = Globals.CurrentSession.DataManager.Do(x => x.GetServerWithConnection(_resource.Id));
			var serverConnectionViewModel = ((BaseObjectViewModel) ParentViewModel).GetViewModel<ServerConnectionViewModel>(PageViewType.ServerConnection);
			string serverIp = serverConnectionViewModel.ServerIp;
			int serverVmsPort = serverConnectionViewModel.ServerVmsPort;
			int serverHttpPort = serverConnectionViewModel.ServerHttpPort;
			string internetIp = serverConnectionViewModel.InternetIp;
			int internetVmsPort = serverConnectionViewModel.InternetVmsPort;
			int internetHttpPort = serverConnectionViewModel.InternetHttpPort;

			var hostAddress = new Address(archive.Host);
			// When the stored host matches the internet IP, the internet HTTP port is used;
			// otherwise the local server IP and its HTTP port are used.
			var connectionAddress = (hostAddress.Host == internetIp) ? new Address(internetIp, internetHttpPort) : new Address(serverIp, serverHttpPort);

			try
			{
				var srcFile = File.ReadAllText(VeczhPluginCongigurationPath);
				dynamic json = JsonConvert.DeserializeObject(srcFile);
				string luxServer = (string) json.lux_server;
				string luxPort = (string) json.lux_port;
				bool res = false;
				// The settings are rewritten only if lux_server or lux_port differs, comparing the
				// port as text.
				if (luxServer != connectionAddress.Host)
				{
					res = true;
					json.lux_server = connectionAddress.Host;
				}
				if (luxPort != connectionAddress.Port.ToString())
				{
					res = true;
					json.lux_port = connectionAddress.Port.ToString();
				}
				if (res)
				{
					var dstFile = JsonConvert.SerializeObject(json, Formatting.Indented);
					try
					{
						// The new JSON goes to a temporary file that then replaces the original,
						// and the finally block removes any temporary file left behind.
						File.WriteAllText(VeczhPluginCongigurationPath + ".~tmp", dstFile);
						File.Replace(VeczhPluginCongigurationPath + ".~tmp", VeczhPluginCongigurationPath, null);
					}
					finally
					{
						if (File.Exists(VeczhPluginCongigurationPath + ".~tmp"))
						{
							File.Delete(VeczhPluginCongigurationPath + ".~tmp");
						}
					}
				}
			}
			catch (Exception)
			{
				// Any failure while reading, parsing or writing the settings only produces a
				// warning; the plugin is still launched below.
				DialogUtils.ShowWarning(Resources.ServerDetailViewModel_Failed_to_update_Vezha_plugin_configuration);
			}

			try
			{
				Process.Start(new ProcessStartInfo(VezhaPluginPath));
			}
			catch (Exception)
			{
				DialogUtils.ShowWarning(Resources.ServerDetailViewModel_Failed_to_start_Vezha_plugin);
			}
		}

		#endregion ViewActions
	}
}
