/*
 * Lets a user edit one GSM modem resource. Load copies the modem's server, SMS mode, SMS encoding,
 * enabled flag and title into tracked properties, and its COM port config into the nested
 * ComPortConfigViewModel. It then clears change tracking so that later edits count as changes.
 * Save writes the same values back onto the resource. Two validation rules block a blank title and
 * an unselected server, and the select-server command lets the user pick a server through a shared
 * dialog helper.
 */
using System.Linq.Expressions;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.DataSource;
using CentralServer;
using CentralServer.Data;
using static CentralServer.GsmModem;

namespace Garvanex.Shell.Views.DetailViews.GsmModem;

public class GsmModemDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
{
    private bool _isEnabled;
    private ICSObject _resource;
    private int _serverId;
    private SmsEncodings _smsEncoding;
    private SmsModes _smsMode;
    private string _title;

    public GsmModemDetailViewModel()
    {
        ComPortConfigViewModel = new ComPortConfigViewModel();
        RegisterSubModel(() => ComPortConfigViewModel);
        // Whitespace-only titles fail as well as empty ones, so a title of "   " is rejected.
        AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat), ValidationSeverity.Error);
        // Zero means no server has been chosen, so any nonzero id passes this rule.
        AddValidationRule(() => ServerId, () => this, x => x.ServerId != 0, x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat), ValidationSeverity.Error);
        this.SetCommand(x => x.SelectServerCommand, new HardCommand(ExecuteSelectServerCommand, CanExecuteSelectServerCommand));
    }

    [TrackChanges(TrackChangesDetectionOptions.Deep)]
    public ComPortConfigViewModel ComPortConfigViewModel { get; }

    public ICommand SelectServerCommand { get; private set; }

    [NotifyPropertyChanged(false)]
    public bool IsNew { get; private set; }

    [NotifyPropertyChanged(false)]
    [TrackChanges]
    public int ServerId { get => _serverId; private set { _serverId = value; ComPortConfigViewModel.ServerId = ServerId; } }

    [NotifyPropertyChanged(false)]
    [TrackChanges]
    public bool IsEnabled
    {
        get => _isEnabled;
        set => SetField2(ref _isEnabled, value);
    }

    [NotifyPropertyChanged(false)]
    [TrackChanges]
    public SmsModes SmsMode
    {
        get => _smsMode;
        set => SetField2(ref _smsMode, value);
    }

    [NotifyPropertyChanged(false)]
    [TrackChanges]
    public SmsEncodings SmsEncoding
    {
        get => _smsEncoding;
        set => SetField2(ref _smsEncoding, value);
    }

    public void Load(ICSObject resource, ObjectResult response)
    {
        _resource = resource;

        var gsmModem = (CentralServer.GsmModem)_resource;

        ServerId = gsmModem.ServerId;
        SmsMode = gsmModem.SmsMode;
        SmsEncoding = gsmModem.SmsEncoding;
        IsEnabled = gsmModem.IsEnabled;
        // A modem with no stored COM port config gets a new default config, so the sub-model is
        // never handed null.
        ComPortConfigViewModel.SetConfig(gsmModem.GetComPortConfig() ?? new DataSourceComPortConfig());

        Title = gsmModem.Title;
        // An id of zero or less marks a resource that has not been stored yet.
        IsNew = gsmModem.Id <= 0;

        // This runs after every assignment above, so the loaded values become the baseline and are
        // not reported as user edits.
        ResetChanges();
        UpdateState();
    }

    public void Save(ICSObject resource, UpdateRequest request)
    {
        // The cast throws InvalidCastException if the resource is not a GsmModem.
        var gsmModem = (CentralServer.GsmModem)resource;

        gsmModem.Title = Title;
        gsmModem.ServerId = ServerId;
        gsmModem.SmsMode = SmsMode;
        gsmModem.SmsEncoding = SmsEncoding;
        gsmModem.IsEnabled = IsEnabled;
        gsmModem.SetComPortConfig(ComPortConfigViewModel.GetConfig());
    }

    #region ITitleProvider

    [TrackChanges] [NotifyPropertyChanged(false)]
    public string Title
    {
        get => _title;
        set
        {
            // Update runs only when SetField reports that the stored title changed.
            if (SetField(ref _title, value))
            {
                Update();
            }
        }
    }

    #endregion

    #region Server

    private bool CanExecuteSelectServerCommand()
    {
        return true;
    }

    private void ExecuteSelectServerCommand()
    {
        // This Server object only carries the current ServerId into the selection helper. The
        // helper takes it by ref and may replace it.
        CentralServer.IResource resource = new CentralServer.Server { Id = ServerId };
        if (Garvanex.Shell.Views.Common.Utils.SelectServerForDevice(ref resource, false, true))
        {
            // ServerId changes only when the helper returns true, which also refreshes the
            // sub-model's server.
            ServerId = resource.Id;
        }
        // Update runs whether or not a server was chosen.
        Update();
    }

    #endregion
}
