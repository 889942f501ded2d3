/*
 * Holds the Nedap access-control settings while they are edited and moves them to and from a
 * CentralServer.AccessControlConfig. ReadConfig copies the common fields, decodes the
 * Nedap-specific parameters, puts defaults in place for a new resource, and then resets change
 * tracking. SaveConfig writes the values back, marks the resource as Nedap, and encodes the Nedap
 * parameters onto it. Properties marked [TrackChanges] take part in change tracking, and the
 * constructor's validation rules check host, ports and numeric ranges.
 */
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.Nedap;

namespace Garvanex.Shell.ViewModels.DetailViewModels.AccessControlConfig.Nedap
{
    /// <summary>
    /// Pairs this view model with NedapConfigView, whose constructor names this class as its
    /// ViewModelType.
    /// </summary>
    [View(typeof(NedapConfigView))]
    public class NedapConfigViewModel : ChangeableViewModel, IAccessControlConfigViewModel
    {
      
        public NedapConfigViewModel()
        {
            // Created and registered only here, and the setter is private, so the view's bindings
            // to PasswordBlock keep pointing at this one instance.
            PasswordBlock = new PasswordBlockProperty();
            RegisterSubModel(() => PasswordBlock);
      
            AddValidationRule(() => Host, () => this, x => ValidationHelpers.IsValidHostName(x.Host),
                x => string.Format(Resources.GenericValidation_Field_NotValidHost_ErrorFormat));
            AddValidationRule(() => Port, () => this, x => ValidationHelpers.IsValidPort(x.Port), 
                x => string.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat));
            AddValidationRule(() => SoapPort, () => this, x => ValidationHelpers.IsValidPort(x.SoapPort), 
                x => string.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat));
            // The upper bound is the largest int, so only the lower bound can reject a value.
            AddValidationRule(() => SearchPageSize, () => this, x => ValidationHelpers.IsInRange(x.SearchPageSize, 0, int.MaxValue), 
                x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
            // SaveConfig stores this value as CommandTimeoutInSeconds, so the limit of 600 is ten
            // minutes; a new resource starts at 10.
            AddValidationRule(() => CommandTimeout, () => this, x => ValidationHelpers.IsInRange(x.CommandTimeout, 0, 600), 
                x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
        }

      
        private int _searchPageSize, _commandTimeout, _port, _soapPort;
        private string _host, _username;

        #region Implementation of  IAccessControlConfigViewModel
        
        [TrackChanges]
        public int SearchPageSize
        {
            get => _searchPageSize;
      
            [UsedImplicitly]
            set => SetProperty2(ref _searchPageSize, value, nameof(SearchPageSize));
        }
        
        [TrackChanges]
        public int CommandTimeout
        {
            get => _commandTimeout;
      
            [UsedImplicitly]
            set => SetProperty2(ref _commandTimeout, value, nameof(CommandTimeout));
        }
        
        [TrackChanges]
        public string Host
        {
            get => _host;
      
            [UsedImplicitly]
            set => SetProperty2(ref _host, value, nameof(Host));
        }
        
        [TrackChanges]
        public int SoapPort
        {
            get => _soapPort;
      
            [UsedImplicitly]
            set => SetProperty2(ref _soapPort, value, nameof(SoapPort));
        }
        
        //It is new or not
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsNew { get; private set; }

        
        /// <summary>
        /// CheckSubModel ties tracking to the sub-model registered in the constructor, since the
        /// reference itself is set only there.
        /// </summary>
        [TrackChanges(TrackChangesDetectionOptions.CheckSubModel)]
        public PasswordBlockProperty PasswordBlock
        {
            get; 
            private set;
        }
        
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

      
        /// <summary>
        /// Order matters: the decoded values are loaded first and defaults then overwrite them for
        /// a new resource. Example: for a new resource, Port becomes 8035, SoapPort 8443,
        /// SearchPageSize 32 and CommandTimeout 10, whatever was decoded.
        /// </summary>
        public void ReadConfig(CentralServer.AccessControlConfig resource)
        {
            Host = resource.Host;  
            Port = resource.Port; 
            Username = resource.User;  
            // Only the flag that a password exists is read; no password text is loaded into the
            // block.
            PasswordBlock.Reset(resource.IsPasswordSet);
      
            AccessControlNedapConfig parameters = resource.DecodeAsAccessControlNedapConfig();

            CommandTimeout = parameters.CommandTimeoutInSeconds;
            SearchPageSize = parameters.SearchPageSize;
            SoapPort = parameters.SoapPort;

            IsNew = resource.IsNew();
            if (IsNew == true)
            {
                Port = 8035;
                SoapPort = 8443;
                SearchPageSize = 32;
                CommandTimeout = 10;
            }
      
            // Runs after the defaults, so the defaults of a new resource are not counted as user
            // edits; calling it earlier would mark them as changed.
            ResetChanges();
            UpdateState();
        }

        public void SaveConfig(CentralServer.AccessControlConfig resource)
        {
            resource.AccessControlType = AccessControlTypes.Nedap;
            resource.Host = Host;           
            resource.Port = Port;           
            resource.User = Username;
            // Static Equals returns false for a null or false Value, so resource.Password is then
            // left as it was.
            if (Equals(PasswordBlock.IsPasswordSet.Value, true))
            {
                resource.Password = (string)PasswordBlock.Password1.Value;
            }

            // Mirrors DecodeAsAccessControlNedapConfig in ReadConfig: the three Nedap-specific
            // values are packed into one object and encoded onto the resource.
            AccessControlNedapConfig p = new AccessControlNedapConfig()
            {
                CommandTimeoutInSeconds = CommandTimeout,
                SearchPageSize = SearchPageSize,
                SoapPort =  SoapPort
            };

            p.Encode(resource);
        }
        #endregion
    }
}
