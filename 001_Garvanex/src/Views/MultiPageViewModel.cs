using System;
using System.Collections.Generic;
using System.Linq;
using Garvanex.Controls.NavBar;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Views
{
    /// <summary>
    /// The content of a multi-page dialog: its pages, which load the edited item and save it back
    /// when the dialog is accepted. It counts as changed while a page is, and as valid while
    /// every page is.
    /// </summary>
    public abstract class MultiPageViewModel : ChangeableViewModel
    {
        protected MultiPageViewModel()
        {
            RegisterGetIsChangedDelegate(() => Pages.Any(x => x.IsChanged), nameof(Pages));
        }

        public List<PageViewModel> Pages { get; } = new List<PageViewModel>();

        /// <summary>
        /// The groups of the pages' navigation items.
        /// </summary>
        public List<INavBarGroup> Groups { get; } = new List<INavBarGroup>();

        /// <summary>
        /// The pages' navigation items (a page's <see cref="PageViewModel.NavBarItem"/>); a page
        /// whose item is hidden is not shown.
        /// </summary>
        public List<INavBarItem> Items { get; } = new List<INavBarItem>();

        /// <summary>
        /// Raised when the pages are about to load.
        /// </summary>
        public event EventHandler Loading;

        public virtual void Load()
        {
            Loading?.Invoke(this, EventArgs.Empty);
            foreach (var page in Pages)
            {
                page.StateChanged -= Page_StateChanged;
                page.StateChanged += Page_StateChanged;
                page.Load();
            }
        }

        public virtual void Save()
        {
            foreach (var page in Pages)
            {
                page.Save();
            }
        }

        /// <summary>
        /// Asked when the dialog closes, accepted or not; false keeps it open.
        /// </summary>
        public virtual bool Closing(bool result)
        {
            return true;
        }

        public override bool Validate()
        {
            var isValid = base.Validate();
            foreach (var page in Pages)
            {
                isValid &= page.Validate();
            }

            return isValid;
        }

        private void Page_StateChanged(object sender, System.EventArgs e)
        {
            Update();
        }
    }
}
