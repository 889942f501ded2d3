/*
 * Edits one access control configuration resource: its title, merge-doors flag and access control
 * type, plus a type-specific sub-model that reads its settings from the resource and writes them
 * back. Load stores the resource and a clone, empties the sub-model cache and then sets the
 * properties. Setting AccessControlType picks or creates the sub-model for that type. BeginSave
 * copies the properties into the resource and lets the current sub-model write its own settings.
 * On closing, the definitions page is checked, and the close can be cancelled to send the user to
 * that page.
 */
namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using System.Windows.Forms;

    using Garvanex.Data;
    using static Garvanex.Images;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Extensions;
    using Garvanex.Infrastructure.Tools;
    using Garvanex.Infrastructure.Utililities;
    using Garvanex.Infrastructure.Validation;
    using Garvanex.Infrastructure.Annotations;
    using Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions;

    using Properties;

    using CentralServer;

    /// <summary>
    /// Represents the resource view model for the <see cref="AccessControlConfig"/> class.
    /// </summary>
    public class AccessControlConfigViewModel : ResourceViewModel<AccessControlConfig>, ITitleProvider
    {
        #region Private Data Members

        /// <summary>
        /// The access control type list.
        /// </summary>
        public readonly BindingList<AccessControlTypes> AccessControlTypeList = new BindingList<AccessControlTypes>();

        /// <summary>
        /// Sub-models keyed by access control type. The AccessControlType setter fills it lazily,
        /// and each Load empties it, so edits made under one type survive switching away and back
        /// only while the same resource stays loaded.
        /// </summary>
        private readonly IDictionary<AccessControlTypes, IAccessControlConfigViewModel> _configViewModels = new Dictionary<AccessControlTypes, IAccessControlConfigViewModel>();
        private AccessControlTypes _accessControlType;
        private IAccessControlConfigViewModel _configModel;
        /// <summary>
        /// Clone taken at Load. ProcessClose reads it to tell whether the resource was new when it
        /// was opened.
        /// </summary>
        private AccessControlConfig _loadedResource;
        private bool _mergeDoors;
        private AccessControlConfig _resource;
        private string _title;

        #endregion Private Data Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessControlConfigViewModel"/> class.
        /// </summary>
        public AccessControlConfigViewModel()
            : base(DatabaseType.Configuration)
        {
            // The Gallaher actions page is loadable and visible only when the type is
            // AccessControlGallaher and the resource is not new. The other three pages are
            // registered without conditions.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));

            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.AccessControlGallaherActions)
            { IsLoadableDelegate = () => AccessControlType == AccessControlTypes.AccessControlGallaher && !IsNew,
                IsVisibleDelegate = () => AccessControlType == AccessControlTypes.AccessControlGallaher && !IsNew
            });

            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.AccessControlDefinitions));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.AccessControlItems));

            // The title fails validation with critical severity when it is null, empty or
            // whitespace only. For example, "   " fails.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat),
                ValidationSeverity.Critical);

            // The order of these calls is the order of the selectable types. VelocityAccessControl
            // comes first and is also the default that GetNewItem assigns.
            AccessControlTypeList.Add(AccessControlTypes.VelocityAccessControl);
            AccessControlTypeList.Add(AccessControlTypes.Innerrange);
            AccessControlTypeList.Add(AccessControlTypes.AccessControlGallaher);
            AccessControlTypeList.Add(AccessControlTypes.Make);
            AccessControlTypeList.Add(AccessControlTypes.Pelco);
            AccessControlTypeList.Add(AccessControlTypes.Moxa);
            AccessControlTypeList.Add(AccessControlTypes.Nedap);
            AccessControlTypeList.Add(AccessControlTypes.InnerRangeIntegriti);
            AccessControlTypeList.Add(AccessControlTypes.EntraPassKantech);
            AccessControlTypeList.Add(AccessControlTypes.SatelIntegra);
            AccessControlTypeList.Add(AccessControlTypes.RiscoLightSys);
            AccessControlTypeList.Add(AccessControlTypes.GenericAdapter);
            

            // The close can be cancelled through this handler; see ProcessClose.
            Closing += AccessControlConfigViewModel_Closing;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Gets the definitions page view model.
        /// </summary>
        public DefinitionsPageViewModel DefinitionsPageViewModel => (DefinitionsPageViewModel)PageViewModelInfos.GetValueOrDefault(PageViewType.AccessControlDefinitions)?.ViewModel;

        /// <summary>
        /// Gets this instance configuration view model.
        /// </summary>
        /// <value>
        /// This instance configuration view model.
        /// </value>
        [Page(nameof(PageViewType.Details))]
        [TrackChanges(TrackChangesDetectionOptions.ForceHasChanges | TrackChangesDetectionOptions.Deep)]
        public IAccessControlConfigViewModel ConfigModel
        {
            get => _configModel;

            private set
            {
                // Update runs only when SetSubmodel reports a change, so assigning the sub-model
                // that is already current does nothing further.
                if (SetSubmodel(ref _configModel, value))
                    Update();
            }
        }

        /// <summary>
        /// Gets or sets the type of the access control.
        /// </summary>
        /// <value>
        /// The type of the access control.
        /// </value>
        [TrackChanges]
        [Page(nameof(PageViewType.Details))]
        [NotifyPropertyChanged(false)]
        public AccessControlTypes AccessControlType
        {
            get => _accessControlType;
            set
            {
                // An unchanged value returns early and skips the sub-model lookup. Load resets the
                // backing field to None first, so reloading a resource of the same type still
                // passes this check.
                if (!SetProperty(ref _accessControlType, value))
                    return;

                // Only a new resource gets its type written immediately. For an existing resource
                // the type reaches the resource in BeginSave.
                if (_resource.IsNew())
                    _resource.AccessControlType = _accessControlType;

                // ReadConfig runs only when a type's sub-model is first created, reading from the
                // current resource. For example, switching Nedap → SatelIntegra → Nedap reuses the
                // first Nedap sub-model with its edits. The null-conditional call covers types the
                // factory does not map, such as None.
                this.ConfigModel = _configViewModels.GetOrAdd(value, x =>
                {
                    var viewModel = CreateAccessControlConfigViewModel(x);
                    viewModel?.ReadConfig(_resource);
                    return viewModel;
                });

                UpdateState();
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is new.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is new; otherwise, <c>false</c>.
        /// </value>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsNew => _resource?.IsNew() ?? false;

        /// <summary>
        /// Gets or sets the value indicating whether or not to merge doors.
        /// </summary>
        /// <value>
        /// The value indicating whether or not to merge doors.
        /// </value>
        [TrackChanges]
        [Page(nameof(PageViewType.Details))]
        public bool MergeDoors
        {
            get => _mergeDoors;
            [UsedImplicitly]
            set => SetProperty2(ref _mergeDoors, value);
        }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        [TrackChanges]
        [Page(nameof(PageViewType.Details))]
        public string Title
        {
            get => _title;
            [UsedImplicitly]
            set => SetProperty2(ref _title, value);
        }

        #endregion Public Properties


        #region Protected methods

        /// <summary>
        /// The three common fields are written first. ConfigModel is null for types without a
        /// sub-model, and in that case only those fields are written.
        /// </summary>
        protected override void BeginSave(AccessControlConfig resource, UpdateRequest request)
        {
            resource.Title = Title;
            resource.AccessControlType = AccessControlType;
            resource.MergeDoors = MergeDoors;

            ConfigModel?.SaveConfig(resource);
        }

        /// <summary>
        /// New resources start as VelocityAccessControl, enabled, and assigned to the built-in
        /// central server.
        /// </summary>
        protected override AccessControlConfig GetNewItem()
        {
            var item = base.GetNewItem();

            item.AccessControlType = AccessControlTypes.VelocityAccessControl;
            item.IsEnabled = true;
            item.ServerId = SystemId.BuiltInCentralServerId;

            return item;
        }

        /// <summary>
        /// The steps run in a required order. The type field is reset and the cache cleared so that
        /// the setter below builds a fresh sub-model. _resource is assigned before the setters,
        /// because the AccessControlType setter reads it. ResetChanges comes last so that filling
        /// the properties is not tracked as user edits.
        /// </summary>
        protected override void Load(AccessControlConfig resource, ObjectResult response)
        {
            _accessControlType = AccessControlTypes.None;
            _configViewModels.Clear();
            _resource = resource;
            _loadedResource = resource.CloneEx();

            Title = resource.Title;
            MergeDoors = resource.MergeDoors;
            AccessControlType = resource.AccessControlType;

            ResetChanges();
            UpdateState();
        }

        #endregion Protected methods

        #region Private methods

        /// <summary>
        /// Returning false from ProcessClose cancels the close.
        /// </summary>
        private void AccessControlConfigViewModel_Closing(object sender, ClosingEventArgs e)
        {
            e.Cancel = !ProcessClose(e);
        }

        /// <summary>
        /// The six legacy types share one view model class that is given the type. Any type not
        /// listed yields null, which leaves ConfigModel empty.
        /// </summary>
        private IAccessControlConfigViewModel CreateAccessControlConfigViewModel(AccessControlTypes accessControlType)
        {
            switch (accessControlType)
            {
                case AccessControlTypes.VelocityAccessControl:
                case AccessControlTypes.Innerrange:
                case AccessControlTypes.AccessControlGallaher:
                case AccessControlTypes.Make:
                case AccessControlTypes.Pelco:
                case AccessControlTypes.Moxa:
                    return new Legacy.LegacyConfigViewModel(accessControlType);
                case AccessControlTypes.Nedap:
                    return new Garvanex.Shell.ViewModels.DetailViewModels.AccessControlConfig.Nedap.NedapConfigViewModel();
                case AccessControlTypes.InnerRangeIntegriti:
                    return new InnerRangeIntegriti.InnerRangeIntegritiConfigViewModel();
                case AccessControlTypes.EntraPassKantech:
                    return new EntraPassKantech.EntraPassKantechConfigViewModel();
                case AccessControlTypes.SatelIntegra:
                    return new SatelIntegra.SatelIntegraConfigViewModel();
                case AccessControlTypes.GenericAdapter:
                    return new GenericAdapter.GenericAdapterConfigViewModel();
                case AccessControlTypes.RiscoLightSys:
                    return new RiscoLightSys.RiscoLightSysConfigViewModel();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns true to let the close proceed. If no definitions page view model exists, the
        /// close is allowed immediately.
        /// </summary>
        private bool ProcessClose(ClosingEventArgs e)
        {
            var definitionsViewModel = DefinitionsPageViewModel;
            if (definitionsViewModel == null)
                return true;

            // A resource that was new when opened and is being closed without accepting is let go
            // without any warning.
            if (_loadedResource.IsNew() && !e.IsAccepted)
                return true;

            // After an accepted close, the object is reloaded before the saved state of the
            // definitions is checked.
            if (e.IsAccepted)
                ReloadObject();

            if (!definitionsViewModel.IsActualConfigurationSaved)
            {
                // When the definitions are not saved, a Yes/No warning is shown with its buttons
                // relabelled OK and Later.
                var result = DialogUtils.ShowMessageBox(Resources.Dialog_Caption_Warning, Resources.AccessControlConfigViewModel_Configuration_is_incomplete_Text, "",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, r: new Dictionary<DialogResult, string>
                    {
                        {
                            DialogResult.Yes, Resources.Caption_OK
                        },
                        {
                            DialogResult.No, Resources.Caption_Later
                        },
                    },
                    id: "{1CB132C4-B1AC-426F-9973-08156ACF708C}");

                // Yes (OK) switches to the definitions page and returns false, which cancels the
                // close. No (Later) returns true and lets the close continue.
                if ((DialogResult)result == DialogResult.Yes)
                    this.ActiveViewType = PageViewType.AccessControlDefinitions;

                return (DialogResult)result != DialogResult.Yes;
            }

            // Reached when the definitions are saved.
            return true;
        }

        #endregion Private methods
    }
}
