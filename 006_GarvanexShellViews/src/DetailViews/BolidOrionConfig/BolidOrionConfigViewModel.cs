/*
 * Edits a Bolid Orion configuration record from the configuration database through three fields,
 * Title, Host and Port, shown on the Details page. Load copies the record into these properties
 * and then clears change tracking, so the loaded values become the baseline. BeginSave copies them
 * back onto the record. The constructor adds one error-level validation rule for each field.
 */
using CentralServer;
using Garvanex.Shell.Properties;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Data;

namespace Garvanex.Shell.Views.DetailViews.BolidOrionConfig
{
  public class BolidOrionConfigViewModel : ResourceViewModel<CentralServer.BolidOrionConfig>, ITitleProvider
  {
    private string _host;
    private int _port;
    private CentralServer.BolidOrionConfig _resource;
    private string _title;

    /// <summary>
    /// Each rule is error severity and checks the current value: Title must not be empty or
    /// whitespace, Host must pass IsValidHostName and Port must pass IsValidPort.
    /// </summary>
    public BolidOrionConfigViewModel() : base(DatabaseType.Configuration)
    {
      PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
      AddValidationRule<BolidOrionConfigViewModel, string>(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat), ValidationSeverity.Error);
      AddValidationRule<BolidOrionConfigViewModel, string>(() => Host, () => this, x => ValidationHelpers.IsValidHostName(x.Host), x => string.Format(Resources.GenericValidation_Field_NotValidHost_ErrorFormat), ValidationSeverity.Error);
      AddValidationRule<BolidOrionConfigViewModel, int>(() => Port, () => this, x => ValidationHelpers.IsValidPort(x.Port), x => string.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat), ValidationSeverity.Error);
    }

    [TrackChanges]
    [Page("Details")]
    public string Host
    {
      get { return _host; }
      [UsedImplicitly]
      set { SetProperty2(ref _host, value, "Host"); }
    }

    [NotifyPropertyChanged(false)]
    [TrackChanges]
    public bool IsNew { get; private set; }

    [TrackChanges]
    [Page("Details")]
    public int Port
    {
      get { return _port; }
      [UsedImplicitly]
      set { SetProperty2(ref _port, value, "Port"); }
    }

    [TrackChanges]
    [Page("Details")]
    public string Title
    {
      get { return _title; }
      [UsedImplicitly]
      set { SetProperty2(ref _title, value, "Title"); }
    }

    /// <summary>
    /// A new record starts enabled; this view model has no IsEnabled property, so nothing here
    /// changes that value afterwards.
    /// </summary>
    protected override CentralServer.BolidOrionConfig GetNewItem()
    {
      var result = base.GetNewItem();
      result.IsEnabled = true;
      return result;
    }

    /// <summary>
    /// The setters go through SetProperty2 on tracked properties, so ResetChanges must follow the
    /// assignments, or the loaded values would count as user edits.
    /// </summary>
    protected override void Load(CentralServer.BolidOrionConfig resource, ObjectResult response)
    {
      _resource = resource;
      Title = resource.Title;
      Host = resource.Host;
      Port = resource.Port;

      // Read from the stored record after the fields are copied.
      IsNew = _resource.IsNew();

      ResetChanges();
      UpdateState();
    }

    /// <summary>
    /// Only Title, Host and Port are written back; the request is not used here.
    /// </summary>
    protected override void BeginSave(CentralServer.BolidOrionConfig resource, UpdateRequest request)
    {
      resource.Title = Title;
      resource.Host = Host;
      resource.Port = Port;
    }
  }
}
