using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// An editor made of pages: it holds the pages' view models, validates the pages that are
    /// loaded, and defers validation while an <see cref="Initializer"/> scope is open.
    /// </summary>
    public abstract class BaseObjectViewModel : DialogViewModel
    {
        private int _initializing;

        public PageViewModelInfos PageViewModelInfos { get; } = new PageViewModelInfos();

        [NotifyPropertyChanged(false)]
        public PageViewType ActiveViewType { get; set; }

        public bool IsInitializing => _initializing > 0;

        /// <summary>
        /// Joins a page the frame created to this editor.
        /// </summary>
        public void SetPageViewModel(PageViewType type, GarvanexPageViewModel viewModel)
        {
            var info = PageViewModelInfos[type];
            info.ViewModel = viewModel;
            viewModel.ParentViewModel = this as IGarvanexObjectViewModel;
        }

        public T GetViewModel<T>(PageViewType type) where T : GarvanexPageViewModel
        {
            PageViewModelInfo info;
            return PageViewModelInfos.TryGetValue(type, out info) ? info.ViewModel as T : null;
        }

        /// <summary>
        /// The editor is valid when every loaded page is; all pages are checked so each shows its errors.
        /// </summary>
        public override bool Validate()
        {
            if (IsInitializing)
            {
                return true;
            }

            var pages = PageViewModelInfos.Values.Where(x => x.ViewModel != null && x.ViewModel.IsLoaded && x.IsEnabled).Select(x => x.ViewModel).ToList();
            var isValid = true;
            foreach (var page in pages)
            {
                isValid &= page.Validate();
            }

            return base.Validate() && isValid;
        }

        /// <summary>
        /// Reports the first page that failed the last check (the details page first), so its
        /// frame shows it with its message; the editor's own errors otherwise.
        /// </summary>
        public override void RaiseValidationError()
        {
            var failed = PageViewModelInfos.Values.OrderBy(x => x.Type != PageViewType.Details)
                .FirstOrDefault(x => x.ViewModel != null && x.ViewModel.IsLoaded && x.IsEnabled && x.ViewModel.LastValidationResult?.IsValid == false);
            if (failed == null)
            {
                base.RaiseValidationError();
                return;
            }

            ActiveViewType = failed.Type;
            failed.ViewModel.RaiseValidationError();
        }

        /// <summary>
        /// Whether a loaded page holds an edit not yet saved.
        /// </summary>
        public bool IsAnyPageChanged
        {
            get
            {
                foreach (var page in PageViewModelInfos.Values.Where(x => x.ViewModel != null && x.ViewModel.IsLoaded))
                {
                    page.ViewModel.DetectChanges();
                    if (page.ViewModel.IsChanged)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        internal void BeginInit()
        {
            _initializing++;
        }

        internal void EndInit()
        {
            _initializing--;
        }

        /// <summary>
        /// Re-evaluates which pages are shown and loadable.
        /// </summary>
        public virtual void UpdateModelInfos()
        {
            UpdateState();
        }
    }

    /// <summary>
    /// A scope in which the editor's pages load without validating at each step.
    /// </summary>
    public sealed class Initializer : System.IDisposable
    {
        private readonly BaseObjectViewModel _viewModel;

        public Initializer(BaseObjectViewModel viewModel)
        {
            _viewModel = viewModel;
            _viewModel.BeginInit();
        }

        public void Dispose()
        {
            _viewModel.EndInit();
        }
    }
}
