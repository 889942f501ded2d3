using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using System;
using System.Linq.Expressions;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Represents the Base ViewModel for all ActionTypes
    /// </summary>
    public abstract class ActionDetailViewModel : TitleProviderResourcePageViewModel, ICSObjectPageViewModel
    {
        #region Readonly Members

        private readonly UseOption _targetUse;

        /// <summary>
        /// The action type this page edits; the parent's ActionType may differ while the user is
        /// picking a type.
        /// </summary>
        protected readonly ActionTypes MyActionType;

        #endregion

        #region Private Members

        private int _targetId;

        #endregion

        #region Protected Members
        /// <summary>
        /// Gets/Sets the object or null if this viewModel is NOT New.
        /// </summary>
        protected ICSObject Resource;
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets a boolean indicating if this ViewModel is new.
        /// </summary>
        public bool IsNew { get; protected set; }

        /// <summary>
        /// Gets a boolean indicating if the Action Type of the Action can be changed.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsActionTypeChangeAllowed { get; protected set; }

        /// <summary>
        /// Gets a boolean indicating if the Action can be assigned a target. 
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsTargetAssignable => _targetUse != UseOption.Never;

        /// <summary>
        /// Gets a boolean indicating if this is a (built-in) system action.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsSystem => Resource?.IsSystemObject ?? false;

        /// <summary>
        /// Gets the ActionType of the Action from the ActionViewModel.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ActionTypes ActionType => ((ActionViewModel)ParentViewModel).ActionType;

        /// <summary>
        /// Gets/Sets the Id of the target object.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int TargetId
        {
            get => _targetId;
            set
            {
                // With UseOption.Never the target stays 0 whatever is assigned, so GetTarget
                // returns null and target validation always passes.
                if (_targetUse == UseOption.Never)
                {
                    return;
                }

                // OnTargetChanged runs only when the value actually changes, so assigning the same
                // id raises nothing.
                if (SetProperty2(ref _targetId, value))
                {
                    OnTargetChanged();
                }
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Gets the ChangeTargetCommand.
        /// </summary>
        [Command(true)]
        public ICommand ChangeTargetCommand { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new instance of <see cref="ActionDetailViewModel"/>.
        /// </summary>
        /// <param name="actionType">The ActionType for this ViewModel.</param>
        /// <param name="targetUse">The use option for Target for this ViewModel.</param>
        protected ActionDetailViewModel(ActionTypes actionType, UseOption targetUse = UseOption.Optional)
        {
            MyActionType = actionType;
            _targetUse = targetUse;

            ChangeTargetCommand = new HardCommand(
                ExecuteChangeTargetCommand,
                CanExecuteChangeTargetCommand);

            AddValidationRule(() => ActionType, () => this, x => x.ActionType != ActionTypes.UnknownAction,
                x => Resources.ActionDetailViewModel_ActionTypeField_Error);

            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => Resources.ActionDetailViewModel_TitleField_Error);

            // A zero TargetId means "no target"; it fails only when the target is Required.
            AddValidationRule(() => TargetId, () => this, x => _targetUse != UseOption.Required || x.TargetId != 0,
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Loads an ActionDetailView.
        /// </summary>
        /// <param name="resource"> ICSObject we are loading the action detail view from.</param>
        /// <param name="response"> the objectResponse which gives the show from the view.</param>
        public virtual void Load(ICSObject resource, ObjectResult response)
        {
            Resource = resource;

            CentralServer.Action action = (CentralServer.Action)Resource;

            // A negative Id marks an object not yet stored on the server, e.g. -1 for a fresh
            // action.
            IsNew = action.Id < 0;
            // New actions get an automatic title; existing ones keep the stored title.
            IsAutoTitle = IsNew;

            // This setter ignores the value when targets are never used, leaving TargetId at 0.
            TargetId = action.TargetId;
            ViewTitle = action.Title;
           
            // The type may change only on a new action, and only if the parent's context does not
            // fix it.
            IsActionTypeChangeAllowed = IsNew && !((IResourceContextProvider)ParentViewModel).Context.IsActionTypeFixed;
            // The loaded values become the baseline so the page does not open as modified.
            ResetChanges();
            
            Update();
        }

        /// <summary>
        /// Saves an ActionDetailView.
        /// </summary>
        /// <param name="resource"> CSObject we are saving the action detail view as.</param>
        /// <param name="request"> the update request.</param>
        public virtual void Save(ICSObject resource, UpdateRequest request)
        {
            CentralServer.Action action = (CentralServer.Action)resource;

            // System actions keep their type, target and title; only subclass-specific fields are
            // written for them.
            if (IsSystem == false)
            {
                action.ActionType = ((ActionViewModel)ParentViewModel).ActionType;
                action.TargetId = TargetId;
                action.Title = Title;
            }

        }

        /// <summary>
        /// Gets the target for TargetId field, or <c>null</c> if TargetId is not set.
        /// </summary>
        /// <returns>Target for TargetId field</returns>
        public IResource GetTarget()
        {
            // Zero is treated as "no target", so no cache lookup is made for it.
            return
                TargetId != 0
                ? Globals.CurrentSession.DataReader.GetCachedItem<Resource>(TargetId)
                : null;
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Checks to see if the CanExecuteChangeTargetCommand can be executed
        /// </summary>
        protected virtual bool CanExecuteChangeTargetCommand()
        {
            //Target is only allowed to be changed when creating a new action
            return IsNew;
        }

        /// <summary>
        /// Called only when TargetId changes to a new value and targets are not UseOption.Never.
        /// </summary>
        protected virtual void OnTargetChanged()
        {
        }
        #endregion

        #region  Event Handlers

        /// <summary>
        /// Event handler for when the Change Target button is clicked. Calls the Select Target
        /// Form to allow the User to select the new target for the ViewModel.
        /// </summary>
        private void ExecuteChangeTargetCommand()
        {
            // With TargetId 0 the current target passed to the selector comes straight from the
            // cache lookup.
            IResource target = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(TargetId);

            // When the parent context carries a DataSet, the selector is limited to that data set;
            // otherwise the general selector is used.
            if (((IResourceContextProvider)ParentViewModel).Context?.DataSet != null)
            {
                if (Utils.SelectActionTarget2(ref target, MyActionType,
                    _targetUse,
                    new ResourceContext { DataSet = ((IResourceContextProvider)ParentViewModel).Context.DataSet }))
                {
                    // Reached only when the selector returns true, so target is taken as the
                    // chosen resource.
                    TargetId = target.Id;
                }
            }
            else
            {
                if (Utils.SelectActionTarget(ref target, MyActionType, _targetUse))
                {
                    TargetId = target.Id;
                }
            }
        }

        #endregion
    }
}
