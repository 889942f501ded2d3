using System.Collections.Generic;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.Common.ItemListEditor
{
    /// <summary>
    /// An editor of a list chosen from offered items: a grid of rows shown on the left (chosen)
    /// and on the right (offered), moved across by the add and remove commands.
    /// </summary>
    public interface IItemListEditorViewModel
    {
        ICommand AddCommand { get; }

        ICommand RemoveCommand { get; }

        int SelectedCount { get; }

        /// <summary>The rows the user selected on the right (offered) side.</summary>
        void SelectRight(IList<int> indexes);

        /// <summary>The rows the user selected on the left (chosen) side.</summary>
        void SelectLeft(IList<int> indexes);

        bool GetIsSelected(int index);

        bool GetIsAvailable(int index);
    }
}
