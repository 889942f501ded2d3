using System.Windows.Forms;
using CentralServer;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// The page of a <see cref="ResourceSelectorViewModel"/>: the picked resources in a list on
    /// the left (a double click drops one), the ones that may be picked on the right.
    /// </summary>
    public class ResourceSelectorView : SelectorPageView
    {
        private readonly ListBox _selected;

        public ResourceSelectorView()
            : this(new ListBox { Name = "_selected", Dock = DockStyle.Fill, DisplayMember = nameof(IResource.Title), IntegralHeight = false })
        {
        }

        private ResourceSelectorView(ListBox selected)
            : base(selected)
        {
            _selected = selected;
            _selected.DoubleClick += (s, e) => DropChosen();
        }

        private ResourceSelectorViewModel SelectorViewModel => (ResourceSelectorViewModel)ViewModel;

        protected override void BindViewModel()
        {
            _selected.DataSource = SelectorViewModel.SelectedItems;
            Available.DataSource = SelectorViewModel.AvailableItems;
        }

        protected override void Pick(int id)
        {
            SelectorViewModel.Select(id);
        }

        protected override void DropChosen()
        {
            if (_selected.SelectedItem is IResource resource)
            {
                SelectorViewModel.Unselect(resource.Id);
            }
        }
    }
}
