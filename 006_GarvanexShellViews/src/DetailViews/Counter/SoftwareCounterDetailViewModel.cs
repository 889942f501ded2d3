/*
 * Holds the editable state of one software counter for its details page. Load copies the title,
 * server, reset value, auto-reset limit and flags from a SoftwareCounter, the bound properties
 * edit those copies, and Save writes them back onto a target SoftwareCounter. Validation requires
 * a non-blank title and a non-zero server, and SelectServerIdCommand picks the server in a dialog.
 * Load must run before the command's can-execute check, because that check reads the loaded
 * resource.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Counter
{
    public class SoftwareCounterDetailViewModel :
        GarvanexPageViewModel,
        ICSObjectPageViewModel,
        ITitleProvider
    {
        private int                 _autoResetValueLimit;
        /// <summary>
        /// Holds all of the counter's flag bits; only SC_CF_ENABLE_AUTO_RESET is edited here, and
        /// the other bits pass from Load to Save unchanged.
        /// </summary>
        private SoftwareCounter.Flags _flags;
        private int                 _resetValue;
        private SoftwareCounter      _resource;
        private string              _title;

        public SoftwareCounterDetailViewModel()
        {
            var selectServerIdCommand = new HardCommand(ExecuteSelectServerIdCommand, CanExecuteSelectServerIdCommand);

            SelectServerIdCommand = selectServerIdCommand;

            RegisterCommand(selectServerIdCommand);

            // Title fails on null, empty or whitespace-only text such as "  "; ServerId fails when
            // it is 0, which is its value until a server is loaded or chosen.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => String.Format(Shell.Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            AddValidationRule(() => ServerId, () => ServerId, x => !Equals(x, 0), x => String.Format(Shell.Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
        }

        #region Interface Implemetations

        #region ICSObjectPageViewModel Implementation

            public ICommand SelectServerIdCommand { get; private set; }

            /// <summary>
            /// Контролируемое свойство. Сервер
            /// </summary>
            [TrackChanges]
            [NotifyPropertyChanged(false)]
            public int ServerId { get; private set; }

            /// <summary>
            /// Контроллируемое свойство. Значение сброса
            /// </summary>
            [TrackChanges]
            [NotifyPropertyChanged(false)]
            public int ResetValue
            {
                get { return _resetValue; }
                set
                {
                    SetField2(ref _resetValue, value);
                }
            }

            /// <summary>
            /// Контроллируемое свойство. Предел автосброса
            /// </summary>
            [TrackChanges]
            [NotifyPropertyChanged(false)]
            public int AutoResetValueLimit
            {
                get { return _autoResetValueLimit; }
                set
                {
                    SetField2(ref _autoResetValueLimit, value);
                }
            }

            /// <summary>
            /// Контроллируемое свойство. Включить автосброс
            /// </summary>
            [TrackChanges]
            [NotifyPropertyChanged(false)]
            public bool IsEnableAutoResetFlagSet
            {
                get { return _flags.HasFlag(SoftwareCounter.Flags.SC_CF_ENABLE_AUTO_RESET); }
                set
                {
                    // Update is called only when SetFlag returns true.
                    if (EnumHelpers.SetFlag(ref _flags, SoftwareCounter.Flags.SC_CF_ENABLE_AUTO_RESET, value))
                        Update();
                }
            }

            public void Load(ICSObject resource, ObjectResult response)
            {
                _resource           = (SoftwareCounter) resource;
                _title              = _resource.Title;
                // _title goes straight into its field while the other values go through their
                // setters; ResetChanges and UpdateState run only after every value, including the
                // flags, is in place.
                ServerId            = _resource.ServerId;
                ResetValue          = _resource.ResetValue;
                AutoResetValueLimit = _resource.AutoResetValueLimit;
                _flags              = _resource.CounterFlags;

                ResetChanges();
                UpdateState();
            }

            public void Save(ICSObject resource, UpdateRequest request)
            {
                var target = (SoftwareCounter) resource;

                // Writes the edited copies onto target, which need not be the object passed to
                // Load; the whole _flags value replaces CounterFlags.
                target.Title              = _title;
                target.ServerId           = ServerId;
                target.CounterFlags       = _flags;
                target.ResetValue         = ResetValue;
                target.AutoResetValueLimit = AutoResetValueLimit;
            }

        #endregion

        #region ITitleProvider Implementation

            /// <summary>
            /// Контролируемое свойство. Название
            /// </summary>
            [TrackChanges]
            [NotifyPropertyChanged(false)]
            public string Title
            {
                get { return _title; }
                set
                {
                    SetField2(ref _title, value);
                }
            }

        #endregion

        #endregion

        #region SelectServerIdCommand

            public bool CanExecuteSelectServerIdCommand()
            {
                // Reads the loaded resource, not the edited ServerId. For example, Id -1 gives
                // true, Id 5 with a stored ServerId of 0 gives true, and Id 5 with ServerId 3
                // gives false. Picking a server does not change the result until another Load.
                return _resource.Id < 0 || _resource.ServerId == 0;
            }

            public void ExecuteSelectServerIdCommand()
            {
                // The current ServerId seeds the dialog's selection. On a true return the chosen
                // Id replaces it, and Update is called explicitly because ServerId is a plain
                // auto-property that does not go through SetField2.
                IResource selectedResource = new Resource { Id = ServerId };

                if (Utils.SelectServerForDevice(ref selectedResource, showSqlIds: true, showZeroId: false))
                {
                        ServerId = selectedResource.Id;
                        Update();
                }
            }

        #endregion
    }
}
