/*
 * Edits a folder's title and the id of its parent folder. Load copies both values from a
 * CentralServer.Folder, then resets change tracking so the loaded values become the baseline, and
 * Save writes them back. The parent-selection command offers every cached folder except, for an
 * existing folder, the folder itself and its descendants. A validation rule rejects an empty or
 * whitespace title.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using CentralServer;
using Garvanex.Shell.Views.Common.Folders;

namespace Garvanex.Shell.Views.DetailViews.Folder
{
    public class FolderDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private ICSObject _resource;
        private string _title;

        public FolderDetailViewModel()
        {
            // The command is exposed as a property and also registered with the base class.
            var command = new HardCommand(ExecuteSelectParentFolderIdCommand, CanExecuteSelectParentFolderIdCommand);
            SelectParentFolderIdCommand = command;
            RegisterCommand(command);
            // A null, empty or whitespace-only title gives an error-severity message.
            // String.Format with no arguments returns the resource text as it is.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                              x => String.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat),
                              ValidationSeverity.Error);
        }

        /// <summary>
        /// Indicates whether or not the Folder is new.
        /// </summary>
        [NotifyPropertyChanged(false), TrackChanges]
        public bool IsNew { get; private set; }

        /// <summary>
        /// Holds the parent folder's id: the select command sets it and Save writes it to
        /// folder.FolderId.
        /// </summary>
        [NotifyPropertyChanged(false), TrackChanges]
        public int FolderId { get; private set; }

        public ICommand SelectParentFolderIdCommand { get; }

        #region Publics

        /// <summary>
        /// The resource must be a CentralServer.Folder, or the cast throws. Values are assigned
        /// before ResetChanges so that they count as unchanged.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            var folder = (CentralServer.Folder)_resource;
            Title		 = folder.Title;
            FolderId = folder.FolderId;
            IsNew = _resource.IsNew();
            IsSystem = _resource.IsSystemObject;

            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Only Title and FolderId are copied onto the resource.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            var folder = (CentralServer.Folder)resource;
            folder.Title = Title;
            folder.FolderId = FolderId;
        }

        #endregion

        #region Bindings

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }

        #endregion

        #region Crach happy commands

        private bool CanExecuteSelectParentFolderIdCommand()
        {
            // Reads _resource, so it depends on Load having run. Parent selection is disabled for
            // the system folder itself.
            return _resource.Id != SystemId.SystemFolderId;
        }

        #endregion

        /// <summary>
        /// Indicates whether or not folder is a system folder.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsSystem { get; private set; }

        private void ExecuteSelectParentFolderIdCommand()
        {
            var resources = Globals.CurrentSession.DataReader.Cache.GetReadOnlyEntityMap<CentralServer.Folder>().Values.ToList();
            var overrideValue = FolderId;
            var restricted = new HashSet<int>();
            // A new folder has no children yet, so nothing is excluded. An existing folder
            // excludes itself and all its descendants, so it cannot become its own ancestor. For
            // example, folder 5 with child 8 and grandchild 9 gives restricted {5, 8, 9}.
            if (!IsNew)
            {
                restricted.Add(_resource.Id);
                foreach (var parentId in FolderHelper.GetDescendants(_resource.Id, resources))
                    restricted.Add(parentId);
            }
            // The picker starts from the current FolderId. The choice is taken, and Update called,
            // only when SelectFolder returns true.
            if (FolderHelper.SelectFolder(ref overrideValue, resources.Where(x => !restricted.Contains(x.Id))))
            {
                FolderId = overrideValue;
                Update();
            }
        }
    }
}
