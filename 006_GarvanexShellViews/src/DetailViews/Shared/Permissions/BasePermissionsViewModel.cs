using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    /// <summary>
    /// Base of the permission pages: the verbs granted as loaded (OriginalPermissionMap) and as
    /// edited (CurrentPermissionMap), and one grid item per verb of each shown row. A page shows
    /// the one <see cref="SelectedResource"/> when set, else the rows in
    /// <see cref="SelectedResources"/>; the others it may offer wait in
    /// <see cref="AvailableResources"/>. It counts as changed while the two maps differ.
    /// </summary>
    public abstract class BasePermissionsViewModel : GarvanexPageViewModel, ISupportUpdate
    {
        private int _suspendCount;
        private bool _isUpdatePending;

        protected BasePermissionsViewModel()
        {
            OriginalPermissionMap = CreatePermissionMap();
            CurrentPermissionMap = CreatePermissionMap();
            RegisterGetIsChangedDelegate(() => !CurrentPermissionMap.SetEquals(OriginalPermissionMap));
        }

        /// <summary>
        /// Whether a recipient's verbs held through its groups are shown.
        /// </summary>
        public virtual bool SupportsPermissionInheritance => true;

        public BindingList<PermissionGridItem> PermissionGridItems { get; } = new BindingList<PermissionGridItem>();

        /// <summary>
        /// The rows shown with their verbs.
        /// </summary>
        public BindingList<IResource> SelectedResources { get; } = new BindingList<IResource>();

        /// <summary>
        /// The rows that may be added.
        /// </summary>
        public BindingList<IResource> AvailableResources { get; } = new BindingList<IResource>();

        /// <summary>
        /// The edited object (the recipient on a scheduled permission).
        /// </summary>
        public IResource Resource { get; protected set; }

        /// <summary>
        /// The one row shown instead of <see cref="SelectedResources"/>, or null.
        /// </summary>
        public IResource SelectedResource { get; protected set; }

        protected PermissionMap OriginalPermissionMap { get; }

        protected PermissionMap CurrentPermissionMap { get; }

        /// <summary>
        /// Shows a row that may be added, with none of its verbs granted yet.
        /// </summary>
        public void AddResource(int id)
        {
            var resource = AvailableResources.FirstOrDefault(x => x.Id == id);
            if (resource == null)
            {
                return;
            }

            AvailableResources.Remove(resource);
            SelectedResources.Add(resource);
            RefreshPermissionGridItems();
        }

        /// <summary>
        /// Takes a row off the page, revoking its verbs.
        /// </summary>
        public void RemoveResource(int id)
        {
            var resource = SelectedResources.FirstOrDefault(x => x.Id == id);
            if (resource == null)
            {
                return;
            }

            SelectedResources.Remove(resource);
            AvailableResources.Add(resource);
            CurrentPermissionMap.RemoveKey(id);
            RefreshPermissionGridItems();
            OnPermissionsChanged();
        }

        public void SuspendUpdates()
        {
            _suspendCount++;
        }

        public void ResumeUpdates(bool update)
        {
            if (_suspendCount > 0)
            {
                _suspendCount--;
            }

            if (_suspendCount == 0 && update && _isUpdatePending)
            {
                OnPermissionsChanged();
            }
        }

        /// <summary>
        /// Builds the grid items again from the shown rows and the edited map.
        /// </summary>
        protected void RefreshPermissionGridItems()
        {
            foreach (var item in PermissionGridItems)
            {
                item.PropertyChanged -= Item_PropertyChanged;
            }

            var rows = SelectedResource != null ? new[] { SelectedResource } : SelectedResources.ToArray();
            PermissionGridItems.RaiseListChangedEvents = false;
            PermissionGridItems.Clear();
            foreach (var row in rows)
            {
                foreach (var definition in GetPermissionDefinitions(row))
                {
                    var binding = GetUserPermission(row, definition.Permission);
                    var item = new PermissionGridItem(row, definition, CurrentPermissionMap.Contains(binding),
                        SupportsPermissionInheritance && IsInherited(binding));
                    item.PropertyChanged += Item_PropertyChanged;
                    PermissionGridItems.Add(item);
                }
            }

            PermissionGridItems.RaiseListChangedEvents = true;
            PermissionGridItems.ResetBindings();
        }

        protected virtual PermissionMap CreatePermissionMap()
        {
            return new PermissionMap(x => x.ResourceId);
        }

        /// <summary>
        /// The verbs that can be granted on a row.
        /// </summary>
        protected abstract IList<PermissionDefinition> GetPermissionDefinitions(IResource resource);

        /// <summary>
        /// Every row the page may show.
        /// </summary>
        protected abstract IReadOnlyCollection<IResource> GetResources();

        /// <summary>
        /// The binding that grants a verb on a row.
        /// </summary>
        protected abstract PermissionBinding GetUserPermission(IResource resource, UserPermissions verb);

        /// <summary>
        /// Whether the recipient of the binding holds its verb already through a group.
        /// </summary>
        protected virtual bool IsInherited(PermissionBinding binding)
        {
            return false;
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(PermissionGridItem.IsSelected))
            {
                return;
            }

            var item = (PermissionGridItem)sender;
            var binding = GetUserPermission(item.Resource, item.Definition.Permission);
            if (item.IsSelected)
            {
                CurrentPermissionMap.AddPermission(binding);
            }
            else
            {
                CurrentPermissionMap.RemovePermission(binding);
            }

            OnPermissionsChanged();
        }

        /// <summary>
        /// Works out the state after a change, or once at the end of a batch.
        /// </summary>
        private void OnPermissionsChanged()
        {
            if (_suspendCount > 0)
            {
                _isUpdatePending = true;
                return;
            }

            _isUpdatePending = false;
            DetectChanges();
            UpdateState();
        }
    }
}
