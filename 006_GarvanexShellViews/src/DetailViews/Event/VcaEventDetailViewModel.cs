using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// The page of a video-analytics event: its source is the channel, and the event is raised by
    /// one of the analytics rules the channel's camera runs, read through the channel's server.
    /// </summary>
    public class VcaEventDetailViewModel : EventDetailViewModel
    {
        private readonly List<VcaRule> _vcaRules = new List<VcaRule>();
        private string _vcaId;
        private string _vcaTitle;

        public VcaEventDetailViewModel() : base(EventTypes.VcaEvent, UseOption.Required)
        {
            Validation |= ValidationType.Cached;
            AddValidationRule(() => VcaId, () => this,
                x => !string.IsNullOrEmpty(x.VcaId),
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));

            LoadServerDataCommand = new HardCommand(ExecuteLoadServerDataCommand, () => HasServer);
            SelectVcaRuleCommand = new HardCommand(ExecuteSelectVcaRuleCommand, () => _vcaRules.Count > 0);
            RegisterCommand(LoadServerDataCommand);
            RegisterCommand(SelectVcaRuleCommand);
        }

        /// <summary>
        /// The event editor this page belongs to.
        /// </summary>
        public new EventViewModel ParentViewModel => (EventViewModel)base.ParentViewModel;

        /// <summary>
        /// Reads the camera's analytics rules again through the channel's server.
        /// </summary>
        public ICommand LoadServerDataCommand { get; }

        /// <summary>
        /// Picks one of the rules read.
        /// </summary>
        public ICommand SelectVcaRuleCommand { get; }

        /// <summary>
        /// The rules last read from the camera (none when the server could not give them).
        /// </summary>
        public IReadOnlyList<VcaRule> VcaRules => _vcaRules;

        /// <summary>
        /// Whether the source channel is served by a server, which can read its camera's rules.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool HasServer => GetChannel()?.ServerId > 0;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string VcaId { get => _vcaId; set => SetField2(ref _vcaId, value); }

        /// <summary>
        /// The chosen rule's title, as last read; the id when none was read.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string VcaTitle => string.IsNullOrEmpty(_vcaTitle) ? _vcaId : _vcaTitle;

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var evt = (CentralServer.Event)resource;

            // A stored event of another type is not this page's.
            if (!resource.IsNew() && evt.EventType != MyEventType) return;

            base.Load(resource, response);
            var data = evt.EventType == MyEventType ? ParameterHelper.Decode<VcaEventData>(evt) : new VcaEventData();
            _vcaTitle = data.VcaTitle;
            VcaId = data.VcaId;

            // Loaded values are not user edits.
            ResetChanges();
            Update();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            new VcaEventData { VcaId = VcaId, VcaTitle = _vcaTitle }.Encode(resource);
        }

        protected override string GenerateTitle()
        {
            return string.Format(Resources.VcaEventDetailViewModel_GenerateTitle_Format, GetSource()?.Title, MyEventType.GetDisplayName(), VcaTitle);
        }

        protected override void OnSourceChanged()
        {
            // Another channel runs other rules: the chosen one no longer applies.
            _vcaRules.Clear();
            _vcaTitle = null;
            VcaId = null;
            Update();
        }

        protected override void OnSourceSelected()
        {
            ExecuteLoadServerDataCommand();
        }

        private DeviceChannel GetChannel()
        {
            return SourceId == 0 ? null : Globals.CurrentSession.DataReader.GetCachedItem<DeviceChannel>(SourceId);
        }

        private void ExecuteLoadServerDataCommand()
        {
            _vcaRules.Clear();
            var channel = GetChannel();
            List<VcaRule> rules;
            // A server that cannot reach the camera leaves the list empty.
            if (channel != null && channel.ServerId > 0 && ServerHelpers.TryExecute(channel.ServerId, x => x.GetVcaRules(channel), out rules, out _))
            {
                _vcaRules.AddRange(rules);
            }

            UpdateState();
        }

        private void ExecuteSelectVcaRuleCommand()
        {
            // The picker lists the rules by position (1-based); 0 stands for none.
            var items = _vcaRules.Select((x, i) => new Common.Utils.ResourceItem(i + 1, x.Title)).ToList();
            var index = _vcaRules.FindIndex(x => x.Id == VcaId) + 1;
            if (!Common.Utils.ShowPicker(ref index, items) || index == 0)
            {
                return;
            }

            var rule = _vcaRules[index - 1];
            _vcaTitle = rule.Title;
            VcaId = rule.Id;
            Update();
        }
    }
}
