using System;
using Quanelin.DomainResources.AccessControls;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions
{
    /// <summary>
    /// The editor of one entry of the definitions page: it reads the entry it is given, writes the
    /// user's change back into it and says so (Saved), or gives up (Cancelled).
    /// </summary>
    public interface IItemEditorViewModel
    {
        Item Item { get; set; }

        event EventHandler Saved;

        event EventHandler Cancelled;
    }
}
