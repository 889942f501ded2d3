using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using CentralServer;
using CentralServer.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions.Editors;
using Garvanex.Views.Grids;
using Quanelin.DomainResources.AccessControls;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions
{
    /// <summary>
    /// The definitions page of an access control configuration: the statuses the server read from
    /// the system, each with the severity and monitor visibility the administrator gives it. The
    /// definitions are saved with the configuration.
    /// </summary>
    public class DefinitionsPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private CentralServer.AccessControlConfig _config;
        private SecurityDefinitions _definitions;
        private object _editorViewModel;
        private bool _isActualConfigurationSaved;
        private string _warning;
        private int _changeCount;

        public DefinitionsPageViewModel()
        {
            ItemsTable = new BaseGridViewModel<Item>(new BindingList<Item>());
            ItemsTable.CurrentChanged += (sender, e) => EditItem(ItemsTable.Current);

            var command = new HardCommand(ExecuteReloadConfigurationCommand, () => _config != null && !_config.IsNew());
            ReloadConfigurationCommand = command;
            RegisterCommand(command);

            // Every applied edit of an entry counts as a change of the page.
            TrackChanges(() => _changeCount);
        }

        public ICommand ReloadConfigurationCommand { get; }

        /// <summary>
        /// The entries of the definitions, one row each.
        /// </summary>
        public BaseGridViewModel<Item> ItemsTable { get; }

        /// <summary>
        /// The editor of the focused entry; null while none is focused.
        /// </summary>
        public object EditorViewModel
        {
            get => _editorViewModel;
            private set => SetProperty(ref _editorViewModel, value);
        }

        /// <summary>
        /// What the page warns about; null when all is well.
        /// </summary>
        public string Warning
        {
            get => _warning;
            private set => SetProperty(ref _warning, value);
        }

        /// <summary>
        /// Whether the server has read the system's definitions and they are saved with the
        /// configuration.
        /// </summary>
        public bool IsActualConfigurationSaved
        {
            get => _isActualConfigurationSaved;
            private set
            {
                SetProperty(ref _isActualConfigurationSaved, value);
                Warning = value ? null : Resources.AccessControlConfigViewModel_Configuration_is_incomplete_Text;
            }
        }

        /// <summary>
        /// The severities a status may take: those the server's policy gives colours, in order.
        /// </summary>
        public BindingList<Severity> Severities { get; } = new BindingList<Severity>();

        /// <summary>
        /// The colour of each severity, as the server's bookmark policy sets it.
        /// </summary>
        public Dictionary<Severity, Color> SeverityColors { get; } = new Dictionary<Severity, Color>();

        public override void FillObjectRequest(ObjectRequestEx request)
        {
            request.ObjectTypes.Add(CSObjectTypes.Policies);
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _config = (CentralServer.AccessControlConfig)resource;

            SeverityColors.Clear();
            Severities.Clear();
            var policies = response?.GetCsObjects<Policies>().FirstOrDefault();
            if (policies != null)
            {
                foreach (var pair in policies.GetBookmarkPolicy().SeverityColors.OrderBy(x => x.Key))
                {
                    SeverityColors.Add(pair.Key, pair.Value);
                    Severities.Add(pair.Key);
                }
            }

            ReadDefinitions(_config.Definitions);
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            if (_definitions != null && IsActualConfigurationSaved)
            {
                ((CentralServer.AccessControlConfig)resource).Definitions = ParameterHelper.EncodeSecurityDefinitions(_definitions);
            }
        }

        /// <summary>
        /// Reads the definitions the server now keeps for the configuration; edits not yet saved
        /// are dropped.
        /// </summary>
        private void ExecuteReloadConfigurationCommand()
        {
            var request = new ObjectRequestEx { Resources = { _config }, DatabaseType = DatabaseType.Configuration };
            var stored = Globals.CurrentSession.DataManager.GetObjects(request).GetCsObjects<CentralServer.AccessControlConfig>().FirstOrDefault(x => x.Id == _config.Id);
            ReadDefinitions(stored?.Definitions);
            UpdateState();
        }

        private void ReadDefinitions(string definitions)
        {
            EditorViewModel = null;
            _definitions = definitions == null ? null : ParameterHelper.DecodeAsSecurityDefinitions(definitions);
            IsActualConfigurationSaved = _definitions != null;
            ItemsTable.Items.Clear();
            foreach (var status in _definitions?.Statuses ?? new List<SecurityStatus>())
            {
                ItemsTable.Items.Add(new Item.StatusItem(status));
            }
        }

        private void EditItem(Item item)
        {
            if (!(item is Item.StatusItem))
            {
                EditorViewModel = null;
                return;
            }

            var editor = new StatusEditorViewModel(this);
            editor.Item = item;
            editor.Saved += (sender, e) =>
            {
                _changeCount++;
                ItemsTable.RefreshProperties();
                Update();
            };
            editor.Cancelled += (sender, e) => EditorViewModel = null;
            EditorViewModel = editor;
        }
    }
}
