/*
 * Holds the editable EntraPass Kantech connection settings and moves them to and from a
 * CentralServer.AccessControlConfig. ReadConfig fills the properties from the resource, decoding
 * the EntraPass-specific part, then resets change tracking. SaveConfig writes them back and
 * encodes the EntraPass part into the same resource. The password lives in a registered
 * PasswordBlock sub-model, and the constructor attaches validation rules for host, port, key and
 * unlock time.
 */
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using System.Linq.Expressions;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.EntraPassKantech
{
  [View(typeof(EntraPassKantechConfigView))]
  public class EntraPassKantechConfigViewModel : ChangeableViewModel, IAccessControlConfigViewModel
  {
    #region Backing Fields

    private string _connectedProgramKey;
    private string _host;
    private int _port;
    private bool _secure;
    private int _tempUnlockTime;
    private string _username;

    #endregion

    #region Public Properties

    [TrackChanges]
    public bool Secure
    {
      get => _secure;
      [UsedImplicitly]
      set => SetProperty2(ref _secure, value, nameof(Secure));
    }

    [TrackChanges]
    public string ConnectedProgramKey
    {
      get => _connectedProgramKey;
      [UsedImplicitly]
      set => SetProperty2(ref _connectedProgramKey, value, nameof(ConnectedProgramKey));
    }

    [TrackChanges]
    public string Host
    {
      get => _host;
      [UsedImplicitly]
      set => SetProperty2(ref _host, value, nameof(Host));
    }

    [TrackChanges]
    public int TempUnlockTime
    {
      get => _tempUnlockTime;
      [UsedImplicitly]
      set => SetProperty2(ref _tempUnlockTime, value, nameof(TempUnlockTime));
    }

    [NotifyPropertyChanged(false), TrackChanges]
    public bool IsNew { get; private set; }

    /// <summary>
    /// Kept as a sub-model so that its IsPasswordSet and Password1 values can be read by SaveConfig
    /// to decide whether to overwrite the stored password.
    /// </summary>
    [TrackChanges(TrackChangesDetectionOptions.SubModel)]
    public PasswordBlockProperty PasswordBlock { get; private set; }

    [TrackChanges]
    public int Port
    {
      get => _port;
      [UsedImplicitly]
      set => SetProperty2(ref _port, value, nameof(Port));
    }

    [TrackChanges]
    public string Username
    {
      get => _username;
      [UsedImplicitly]
      set => SetProperty2(ref _username, value, nameof(Username));
    }

    #endregion Public Properties

    #region Public Methods

    public EntraPassKantechConfigViewModel()
    {
      // Create sub-models
      PasswordBlock = new PasswordBlockProperty();

      // Register sub-models
      RegisterSubModel(() => PasswordBlock);

      // Add validation rules
      AddValidationRule(() => Host,
        () => this,
        x => ValidationHelpers.IsValidHostName(x.Host),
        x => string.Format(Resources.GenericValidation_Field_NotValidHost_ErrorFormat));

      AddValidationRule(() => Port,
        () => this,
        x => ValidationHelpers.IsValidPort(x.Port),
        x => string.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat));

      AddValidationRule(() => ConnectedProgramKey,
        () => this,
        x => !string.IsNullOrWhiteSpace(x.ConnectedProgramKey),
        x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

      // Unlock time must pass IsInRange with bounds 1 and 255; SaveConfig casts it to uint, so a
      // value of 30 is saved as 30 seconds.
      AddValidationRule(() => TempUnlockTime,
        () => this,
        x => ValidationHelpers.IsInRange(x.TempUnlockTime, 1, 255),
        x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
    }

    public void ReadConfig(CentralServer.AccessControlConfig resource)
    {
      Host = resource.Host;
      Port = resource.Port;
      Username = resource.User;
      // Only the resource's IsPasswordSet flag is read back; the password text itself is not
      // loaded into the block.
      PasswordBlock.Reset(resource.IsPasswordSet);

      var entraPassConfig = resource.DecodeAsAccessControlEntraPassConfig();
      ConnectedProgramKey = entraPassConfig.ConnectedProgramKey;
      Secure = entraPassConfig.Secure;
      // The decoded value is unsigned seconds; it is cast to int to match the TempUnlockTime
      // property.
      TempUnlockTime = (int)entraPassConfig.TempUnlockSeconds;

      IsNew = resource.IsNew();

      // New resources get port 80 as a default, applied before ResetChanges so it is part of the
      // loaded baseline.
      if (IsNew)
      {
        Port = 80;
      }

      ResetChanges();
      UpdateState();
    }

    public void SaveConfig(CentralServer.AccessControlConfig resource)
    {
      resource.AccessControlType = AccessControlTypes.EntraPassKantech;
      resource.Host = Host;
      resource.Port = Port;
      resource.User = Username;

      // Equals on the boxed value holds only when IsPasswordSet.Value is true; for false or null
      // the resource's existing Password is left as it is.
      if (Equals(PasswordBlock.IsPasswordSet.Value, true))
      {
        resource.Password = (string)PasswordBlock.Password1.Value;
      }

      // Program key, HTTPS flag and unlock time go into this separate config object, which Encode
      // then writes into the resource, mirroring the decode in ReadConfig.
      var entraPassConfig = new AccessControlEntraPassConfig
      {
        ConnectedProgramKey = ConnectedProgramKey,
        Secure = Secure,
        TempUnlockSeconds = (uint)TempUnlockTime
      };

      entraPassConfig.Encode(resource);
    }

    #endregion Public Methods
  }
}
