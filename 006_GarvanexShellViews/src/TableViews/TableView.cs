using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CentralServer;
using DevExpress.XtraGrid.Views.Base;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.ViewModels;

namespace Garvanex.Shell.Views.TableViews
{
    /// <summary>
    /// A read-only table of items of one type; a derived view adds the columns (GridViewBinder).
    /// Its image columns can be drawn with their icons (GridView_CustomDrawCell_ImageType).
    /// </summary>
    public class BaseTableView<TItem> : Garvanex.Views.Grids.TableView where TItem : class
    {
        public BaseTableView()
        {
            _gridView.Readonly().MultiSelect();
        }

        /// <summary>
        /// Draws the cells of the Image columns: an image type as its icon, an enum member with an
        /// ImageTypeAttribute as its icon before its text.
        /// </summary>
        protected void GridView_CustomDrawCell_ImageType(object sender, RowCellCustomDrawEventArgs e)
        {
            var imageType = GetImageType(e.CellValue);
            if (imageType == null)
            {
                return;
            }
            var bounds = e.Bounds;
            e.Graphics.FillRectangle(e.Cache.GetSolidBrush(e.Appearance.BackColor), bounds);
            var image = ImageHelper.GetImage16(imageType.Value);
            int x = bounds.X + 4;
            if (image != null)
            {
                e.Graphics.DrawImage(image, x, bounds.Y + (bounds.Height - image.Height) / 2, image.Width, image.Height);
                x += image.Width + 4;
            }
            if (!(e.CellValue is ImageType))
            {
                TextRenderer.DrawText(e.Graphics, e.DisplayText, e.Appearance.Font, Rectangle.FromLTRB(x, bounds.Top, bounds.Right, bounds.Bottom), e.Appearance.ForeColor,
                                      TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
            e.Handled = true;
        }

        private static ImageType? GetImageType(object value)
        {
            if (value is ImageType imageType)
            {
                return imageType;
            }
            var field = value is Enum ? value.GetType().GetField(value.ToString()) : null;
            return field?.GetCustomAttribute<ImageTypeAttribute>()?.ImageType;
        }
    }

    /// <summary>
    /// The table of a table view model: the grid shows its items and follows its current item, the
    /// header offers its allowed actions as buttons (a double click runs the default edit action),
    /// and the rows are read when the view binds. A table the licence disables shows no rows and
    /// offers nothing.
    /// </summary>
    public class TableView<TItem, TViewModel> : BaseTableView<TItem>
        where TItem : class
        where TViewModel : BaseTableViewModel<TItem>
    {
        private FlowLayoutPanel _buttonPanel;
        private Control _banner;

        public TableView()
        {
            ViewModelType = typeof(TViewModel);
            _gridView.RowDoubleClicked += GridView_RowDoubleClicked;
        }

        /// <summary>
        /// Makes the banner shown over the table (what the table is for, what limits it), if any.
        /// </summary>
        public Func<Control> BannerDelegate { get; set; }

        protected TViewModel TableViewModel => (TViewModel)ViewModel;

        protected override void BindViewModel()
        {
            base.BindViewModel();
            var model = TableViewModel;
            _grid.Enabled = model.IsEnabled;
            // Docked, so that the header sizes it to the width it has: buttons that don't fit wrap onto another row.
            _buttonPanel = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Dock = DockStyle.Fill };
            foreach (var action in model.IsEnabled ? model.AllowedActions : Enumerable.Empty<UserAction>())
            {
                var button = new GarvanexSimpleButton { Text = action.Text, Image = action.Image, AutoSize = true };
                _buttonPanel.Controls.Add(button);
                ControlBindings.AddCommandBinding(button, action);
            }
            // Mono's flow layout, measured at the width its row needs, also wraps the row's last button; an empty
            // pixel after the buttons takes that wrap, onto a row of no height.
            _buttonPanel.Controls.Add(new Control { Size = new Size(1, 0), Margin = Padding.Empty });
            _header.ControlPanel.Controls.Add(_buttonPanel);
            model.CurrentChanged += ViewModel_StateChanged;
            model.SelectedItemsChanged += ViewModel_StateChanged;
            model.Refreshed += ViewModel_StateChanged;
            Globals.Events.RefreshRequested += Events_RefreshRequested;
            // A table with no banner of its own that the licence disables gets one saying why.
            var bannerDelegate = BannerDelegate ?? (model.Limitation == null ? null
                : (Func<Control>)(() => new TableViewBannerView { ViewModel = new TableViewBannerViewModel(null, model.Limitation) }));
            if (bannerDelegate != null)
            {
                _banner = bannerDelegate();
                _banner.Dock = DockStyle.Top;
                // A table the licence disables says so in its banner.
                if ((_banner as TableViewBannerView)?.ViewModel is TableViewBannerViewModel banner)
                {
                    banner.IsLimited = !model.IsEnabled;
                }
                Controls.Add(_banner);
                _header.SendToBack();
            }
            ViewRefresh.Run(() => model.RefreshAsync());
        }

        protected override void UnbindViewModel()
        {
            var model = TableViewModel;
            model.CurrentChanged -= ViewModel_StateChanged;
            model.SelectedItemsChanged -= ViewModel_StateChanged;
            model.Refreshed -= ViewModel_StateChanged;
            Globals.Events.RefreshRequested -= Events_RefreshRequested;
            ControlBindings.Clear();
            _buttonPanel.Dispose();
            _buttonPanel = null;
            _banner?.Dispose();
            _banner = null;
            base.UnbindViewModel();
        }

        /// <summary>
        /// The actions that depend on the current or selected rows are offered again.
        /// </summary>
        private void ViewModel_StateChanged(object sender, EventArgs e)
        {
            foreach (var action in TableViewModel.Actions)
            {
                action.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// After the server's objects changed elsewhere (an import), the rows are read again.
        /// </summary>
        private void Events_RefreshRequested(object sender, Events.RefreshRequestedEventArgs e)
        {
            var model = TableViewModel;
            ViewRefresh.Run(() => model.RefreshAsync());
        }

        private void GridView_RowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
        {
            TableViewModel?.AllowedActions.FirstOrDefault(x => x.ActionType == UserActionType.Edit && x.IsDefault)?.Execute(null);
        }
    }
}
