using System;
using System.Linq;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Views.Common.Folders;

namespace Garvanex.Shell.Views.DetailViews.Shared.ResourceFolders
{
    /// <summary>
    /// Which side of a resource-folder link an editor edits: on a resource's page the resource is
    /// given and only the folder is picked, on a folder's page the other way round.
    /// </summary>
    public enum ResourceFolderRelationEditMode
    {
        Undefined,
        Resource,
        Folder
    }

    /// <summary>
    /// Holds edited copies of one link's fields. The link itself changes only when Apply succeeds.
    /// </summary>
    public class ResourceFolderRelationEditorViewModel : ChangeableViewModel
    {
        private ResourceFolderRelation _item;
        private int _resourceId;
        private int _folderId;
        private bool _isEditable;
        private bool _isVisibleToSubfolders;
        private bool _isEditableToSubfolders;

        public ResourceFolderRelationEditorViewModel()
        {
            SelectResourceCommand = new HardCommand(ExecuteSelectResourceCommand, () => HasItem);
            SelectFolderCommand = new HardCommand(ExecuteSelectFolderCommand, () => HasItem);
            ApplyCommand = new HardCommand(ExecuteApplyCommand, () => HasItem);
            CancelCommand = new HardCommand(ExecuteCancelCommand, () => HasItem);
            RegisterCommand(SelectResourceCommand);
            RegisterCommand(SelectFolderCommand);
            RegisterCommand(ApplyCommand);
            RegisterCommand(CancelCommand);

            AddValidationRule(() => ResourceId, () => this, x => x.ResourceId != 0,
                x => string.Format(Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat), ValidationSeverity.Error);
            AddValidationRule(() => FolderId, () => this, x => x.FolderId != 0,
                x => string.Format(Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat), ValidationSeverity.Error);
        }

        /// <summary>
        /// The link being edited, or null when none is; setting it loads its fields as unchanged.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ResourceFolderRelation Item
        {
            get { return _item; }
            set
            {
                _item = value;
                Read();
                if (value != null)
                {
                    Activated?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Whether the link is not yet in the page's list: Apply then adds it.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsNew { get; set; }

        [NotifyPropertyChanged(false)]
        public bool HasItem => _item != null;

        /// <summary>
        /// The editor shows only while it edits a link.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool Visible => HasItem;

        [TrackChanges, NotifyPropertyChanged(false)]
        public int ResourceId
        {
            get { return _resourceId; }
            set { SetField2(ref _resourceId, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int FolderId
        {
            get { return _folderId; }
            set { SetField2(ref _folderId, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool IsEditable
        {
            get { return _isEditable; }
            set { SetField2(ref _isEditable, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool IsVisibleToSubfolders
        {
            get { return _isVisibleToSubfolders; }
            set { SetField2(ref _isVisibleToSubfolders, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool IsEditableToSubfolders
        {
            get { return _isEditableToSubfolders; }
            set { SetField2(ref _isEditableToSubfolders, value); }
        }

        public ICommand SelectResourceCommand { get; }

        public ICommand SelectFolderCommand { get; }

        public ICommand ApplyCommand { get; }

        public ICommand CancelCommand { get; }

        /// <summary>
        /// Raised when a link is opened for editing, so the view can take the focus.
        /// </summary>
        public event EventHandler Activated;

        /// <summary>
        /// Raised after Apply wrote the fields into the link.
        /// </summary>
        public event EventHandler Saved;

        public event EventHandler Cancelled;

        private void Read()
        {
            _resourceId = _item?.ResourceId ?? 0;
            _folderId = _item?.FolderId ?? 0;
            _isEditable = _item?.IsEditable ?? false;
            _isVisibleToSubfolders = _item?.IsVisibleToSubfolders ?? false;
            _isEditableToSubfolders = _item?.IsEditableToSubfolders ?? false;

            // Reset after the fields are filled, so the loaded values don't count as edits.
            ResetChanges();
            Update();
        }

        private void ExecuteSelectResourceCommand()
        {
            // Any resource but a folder may be linked into a folder.
            var resources = Globals.CurrentSession.DataReader.Cache.Items.OfType<IResource>().Where(x => !(x is CentralServer.Folder));
            var id = ResourceId;
            if (Common.Utils.SelectResource(ref id, resources, false))
            {
                ResourceId = id;
                Update();
            }
        }

        private void ExecuteSelectFolderCommand()
        {
            var folders = Globals.CurrentSession.DataReader.Cache.GetReadOnlyEntityMap<CentralServer.Folder>().Values;
            var id = FolderId;
            if (FolderHelper.SelectFolder(ref id, folders))
            {
                FolderId = id;
                Update();
            }
        }

        private void ExecuteApplyCommand()
        {
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            _item.ResourceId = ResourceId;
            _item.FolderId = FolderId;
            _item.IsEditable = IsEditable;
            _item.IsVisibleToSubfolders = IsVisibleToSubfolders;
            _item.IsEditableToSubfolders = IsEditableToSubfolders;
            Saved?.Invoke(this, EventArgs.Empty);
        }

        private void ExecuteCancelCommand()
        {
            Cancelled?.Invoke(this, EventArgs.Empty);
        }
    }
}
