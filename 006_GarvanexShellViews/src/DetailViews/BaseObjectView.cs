using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// The frame of an object editor: a list of its pages on the left (under a panel for commands)
    /// and the chosen page on the right. It creates a page for each page its view model registers,
    /// from ViewInfos or else from GetDefaultViewInfo, and joins the page's view model to the
    /// editor's.
    /// </summary>
    public class BaseObjectView : GarvanexXtraView
    {
        private readonly ListBox _pageList;
        private readonly Panel _pageHost;
        private readonly List<KeyValuePair<PageViewType, ViewInfo>> _pages = new List<KeyValuePair<PageViewType, ViewInfo>>();
        private readonly List<ValidationErrorUiInformer> _informers = new List<ValidationErrorUiInformer>();
        private bool _isPagesCreated;
        private bool _isRefreshQueued;

        public BaseObjectView()
        {
            SuspendLayout();
            _pageHost = new Panel { Name = "_pageHost", Dock = DockStyle.Fill };
            _pageList = new ListBox { Name = "_pageList", Dock = DockStyle.Fill, IntegralHeight = false, DisplayMember = nameof(ViewInfo.Text) };
            LeftCommandPanel = new Panel { Name = "LeftCommandPanel", Dock = DockStyle.Top, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            var left = new Panel { Name = "_left", Dock = DockStyle.Left, Width = 180 };
            left.Controls.Add(_pageList);
            left.Controls.Add(LeftCommandPanel);
            Controls.Add(_pageHost);
            Controls.Add(left);
            Size = new System.Drawing.Size(820, 520);
            ResumeLayout(false);
            _pageList.SelectedIndexChanged += PageList_SelectedIndexChanged;
        }

        /// <summary>
        /// The pages this editor shows in its own way; other pages come from GetDefaultViewInfo.
        /// </summary>
        public Dictionary<PageViewType, ViewInfo> ViewInfos { get; } = new Dictionary<PageViewType, ViewInfo>();

        public Panel LeftCommandPanel { get; }

        /// <summary>
        /// The pages shown: the details page, then the others in the order the view model
        /// registered them.
        /// </summary>
        public IEnumerable<PageViewType> VisiblePages => _pages.Select(x => x.Key);

        /// <summary>
        /// Creates the pages and joins their view models to the editor's view model. Runs once,
        /// before the view model opens its object, so every page takes part in the load.
        /// </summary>
        public void CreatePages()
        {
            if (_isPagesCreated)
            {
                return;
            }

            _isPagesCreated = true;
            var viewModel = (BaseObjectViewModel)ViewModel;
            // The details page leads (in an editor without one, as an event's or an action's, its own
            // pages: those of its types); the shared pages a resource registers first follow them.
            var hasDetails = viewModel.PageViewModelInfos.ContainsKey(PageViewType.Details);
            foreach (var info in viewModel.PageViewModelInfos.Values.OrderBy(x => hasDetails ? x.Type != PageViewType.Details : !ViewInfos.ContainsKey(x.Type)).ToList())
            {
                ViewInfo viewInfo;
                if (!ViewInfos.TryGetValue(info.Type, out viewInfo))
                {
                    viewInfo = GetDefaultViewInfo(info.Type);
                }

                if (viewInfo == null)
                {
                    continue;
                }

                // A page whose feature the licence lacks shows its banner, saying so, instead; its
                // view model is not joined, so it is never loaded or saved.
                if (info.IsFeatureDisabled && viewInfo.BannerActivator != null)
                {
                    viewInfo.CreateBannerView();
                    if (viewInfo.View?.ViewModel is Views.TableViews.TableViewBannerViewModel banner)
                    {
                        banner.IsLimited = true;
                    }
                }
                else
                {
                    viewInfo.CreateView();
                }

                if (viewInfo.View?.ViewModel is GarvanexPageViewModel page)
                {
                    viewModel.SetPageViewModel(info.Type, page);
                    // A page that fails on OK is shown first, then its first failing field takes the focus.
                    page.ValidationError += Page_ValidationError;
                    _informers.Add(new ValidationErrorUiInformer((Control)viewInfo.View) { DataSource = page });
                }

                _pages.Add(new KeyValuePair<PageViewType, ViewInfo>(info.Type, viewInfo));
            }
        }

        /// <summary>
        /// Gives the shared page of the type; an editor with shared pages overrides it. Here no
        /// page is shared, so a page with no ViewInfo is not shown.
        /// </summary>
        protected virtual ViewInfo GetDefaultViewInfo(PageViewType viewType)
        {
            return null;
        }

        /// <summary>
        /// Adds the editor's own page of the type, listed as text with the 16-pixel image; each
        /// activation wraps a new view from create under caption (text when none is given).
        /// </summary>
        protected void AddPage(PageViewType type, ImageType image, string text, Func<Control> create, string caption = null)
        {
            ViewInfos.Add(type, new ViewInfo
            {
                Text = text,
                Image = ImageHelper.GetImage16(image),
                Activator = () => new ViewWrapper { View = create(), Caption = caption ?? text }
            });
        }

        /// <summary>
        /// Adds the details page, listed and headed "Details".
        /// </summary>
        protected void AddDetailsPage(ImageType image, Func<Control> create)
        {
            AddPage(PageViewType.Details, image, Properties.Resources.Caption_Details, create);
        }

        protected override void BindViewModel()
        {
            CreatePages();
            ShowPageList(GetShownPages());
            ((BaseObjectViewModel)ViewModel).StateChanged += ViewModel_StateChanged;
            base.BindViewModel();
        }

        protected override void UnbindViewModel()
        {
            ((BaseObjectViewModel)ViewModel).StateChanged -= ViewModel_StateChanged;
            base.UnbindViewModel();
        }

        /// <summary>
        /// A change of state may show other pages (an action's type picks its page): the list
        /// follows, on the page the view model makes active once the change is done.
        /// </summary>
        private void ViewModel_StateChanged(object sender, EventArgs e)
        {
            // State changes come in bursts: one refresh is queued for all of them.
            if (IsHandleCreated && !_isRefreshQueued)
            {
                _isRefreshQueued = true;
                BeginInvoke(new MethodInvoker(RefreshPageList));
            }
        }

        private void RefreshPageList()
        {
            _isRefreshQueued = false;
            if (IsDisposed)
            {
                return;
            }

            var shown = GetShownPages();
            if (!shown.SequenceEqual((IEnumerable<ViewInfo>)_pageList.DataSource ?? Enumerable.Empty<ViewInfo>()))
            {
                ShowPageList(shown);
            }
        }

        private List<ViewInfo> GetShownPages()
        {
            var viewModel = (BaseObjectViewModel)ViewModel;
            return _pages.Where(x => viewModel.PageViewModelInfos[x.Key].IsVisible && (x.Value.IsVisibleDelegate?.Invoke() ?? true)).Select(x => x.Value).ToList();
        }

        /// <summary>
        /// Lists the pages that are visible now; a page whose feature the licence lacks opens on
        /// its banner, one that its state disables is listed but not opened.
        /// </summary>
        private void ShowPageList(List<ViewInfo> shown)
        {
            var viewModel = (BaseObjectViewModel)ViewModel;
            // Read before the list changes: a new data source selects its first page.
            var active = _pages.FirstOrDefault(x => x.Key == viewModel.ActiveViewType).Value;
            _pageList.DataSource = shown;
            if (shown.Count > 0)
            {
                _pageList.SelectedIndex = System.Math.Max(0, shown.IndexOf(active));
                PageList_SelectedIndexChanged(_pageList, EventArgs.Empty);
            }
        }

        private void Page_ValidationError(object sender, ValidatingEventArgs e)
        {
            var viewInfo = _pages.FirstOrDefault(x => ((BaseObjectViewModel)ViewModel).PageViewModelInfos[x.Key].ViewModel == sender).Value;
            if (viewInfo != null && _pageList.Items.Contains(viewInfo))
            {
                _pageList.SelectedItem = viewInfo;
            }
        }

        private void PageList_SelectedIndexChanged(object sender, EventArgs e)
        {
            var viewInfo = _pageList.SelectedItem as ViewInfo;
            var page = _pages.FirstOrDefault(x => x.Value == viewInfo);
            var viewModel = (BaseObjectViewModel)ViewModel;
            var info = viewInfo == null ? null : viewModel.PageViewModelInfos[page.Key];
            if (info == null || !info.IsEnabled && !(info.IsFeatureDisabled && viewInfo.BannerActivator != null))
            {
                return;
            }

            var control = (Control)viewInfo.View;
            _pageHost.SuspendLayout();
            _pageHost.Controls.Clear();
            control.Dock = DockStyle.Fill;
            _pageHost.Controls.Add(control);
            _pageHost.ResumeLayout(true);
            // The page's view names its fields once it is bound: messages of a check made before
            // that are made again with the names the user sees.
            if (viewModel.PageViewModelInfos[page.Key].ViewModel is ValidatableViewModel validatable && validatable.LastValidationResult != null)
            {
                validatable.Validate();
            }

            viewModel.ActiveViewType = page.Key;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _informers.ForEach(x => x.Dispose());
                // Pages not on screen are not children of the frame, so they are disposed here.
                foreach (var page in _pages.Select(x => x.Value.View).OfType<Control>().Where(x => x.Parent == null))
                {
                    page.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
