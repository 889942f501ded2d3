using System.Collections.Generic;
using System.Linq;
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

        public virtual void Load()
        {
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
