using System.ComponentModel;
using System.Runtime.CompilerServices;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    /// <summary>
    /// One row of a permissions page: a verb on a resource (or of a user), granted or not, and
    /// whether the recipient holds it already through a group.
    /// </summary>
    public class PermissionGridItem : INotifyPropertyChanged
    {
        private bool _isSelected;

        public PermissionGridItem(IResource resource, PermissionDefinition definition, bool isSelected, bool isInherited)
        {
            Resource = resource;
            Definition = definition;
            _isSelected = isSelected;
            IsInherited = isInherited;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The resource (or user) of the row.
        /// </summary>
        public IResource Resource { get; }

        public PermissionDefinition Definition { get; }

        public bool IsInherited { get; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                OnPropertyChanged();
            }
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
