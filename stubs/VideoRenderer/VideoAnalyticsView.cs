// Stands in for the video renderer's overlay editor view, which draws the overlays over the channel's video.
using System;
using System.Drawing;
using System.Windows.Forms;
using Clt;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Views;

namespace Garvanex.D2D.VideoOverlay
{
    /// <summary>
    /// Edits a scene's overlays in a dialog. The plain renderer draws no video: the video area is
    /// black and each overlay a frame with its title; a list beside it selects, adds and removes
    /// overlays, the selected overlay's properties panel shows beside the video, and OK or Cancel
    /// closes the dialog's view model.
    /// </summary>
    public class VideoAnalyticsView : UserControl, IDialogView
    {
        private readonly Panel _video;
        private readonly ListBox _items;
        private readonly PlaceHolderView _properties;
        private readonly FlowLayoutPanel _addButtons;
        private readonly Button _remove;
        private readonly Button _ok;
        private readonly Button _cancel;

        public VideoAnalyticsView()
        {
            Name = "VideoAnalyticsView";
            Size = new Size(900, 480);
            _video = new Panel { Name = "_video", Dock = DockStyle.Fill, BackColor = Color.Black };
            _video.Paint += Video_Paint;
            _items = new ListBox { Name = "_items", Dock = DockStyle.Fill, DisplayMember = nameof(VideoOverlayShape.Title), DataSource = Controller.Items };
            _properties = new PlaceHolderView { Name = "_properties", Dock = DockStyle.Right, Width = 300, UseDefaultBindings = true };
            _items.SelectedIndexChanged += (s, e) => ShowSelected();
            _addButtons = new FlowLayoutPanel { Name = "_addButtons", Dock = DockStyle.Top, AutoSize = true };
            _remove = new Button { Name = "_remove", Text = "Remove", Dock = DockStyle.Bottom };
            _remove.Click += (s, e) =>
            {
                if (_items.SelectedItem is VideoOverlayShape shape)
                {
                    Controller.Items.Remove(shape);
                }
            };
            var side = new Panel { Dock = DockStyle.Right, Width = 180 };
            side.Controls.Add(_items);
            side.Controls.Add(_addButtons);
            side.Controls.Add(_remove);
            _ok = new Button { Name = "_ok", Text = "OK" };
            _ok.Click += (s, e) =>
            {
                (_properties.Control as Garvanex.Controls.Controls.IEditor)?.Accept();
                DialogViewModel?.Close(true);
            };
            _cancel = new Button { Name = "_cancel", Text = "Cancel" };
            _cancel.Click += (s, e) => DialogViewModel?.Close();
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(_cancel);
            buttons.Controls.Add(_ok);
            Controls.Add(_video);
            Controls.Add(_properties);
            Controls.Add(side);
            Controls.Add(buttons);
            Controller.Items.ListChanged += (s, e) => ShowSelected();
        }

        public VideoAnalyticsController Controller { get; } = new VideoAnalyticsController();

        /// <summary>
        /// The video drawn under the overlays.
        /// </summary>
        public VideoSource VideoSource { get; set; }

        public object ViewModel { get; set; }

        public IDialogViewModel DialogViewModel => ViewModel as IDialogViewModel;

        IButtonControl IDialogView.AcceptButton => _ok;

        IButtonControl IDialogView.CancelButton => _cancel;

        /// <summary>
        /// The kinds to add are known once the view model has loaded the scene, before it shows.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            foreach (var type in Controller.NewItemTypes)
            {
                var button = new Button { Name = "_add" + type, Text = "Add " + type, AutoSize = true };
                button.Click += (s, a) => _items.SelectedItem = Controller.AddItem(type);
                _addButtons.Controls.Add(button);
            }

            base.OnLoad(e);
        }

        /// <summary>
        /// Shows the selected overlay's properties panel (none once it is removed: the list may
        /// still hold it as selected) and draws the overlays again.
        /// </summary>
        private void ShowSelected()
        {
            var shape = _items.SelectedItem as VideoOverlayShape;
            _properties.ViewModel = shape != null && Controller.Items.Contains(shape) ? shape.Properties : null;
            _video.Invalidate();
        }

        private void Video_Paint(object sender, PaintEventArgs e)
        {
            var size = _video.ClientSize;
            e.Graphics.DrawString("No video; the renderer would draw: " + string.Join(", ", Controller.VideoItemTypes), Font, Brushes.Gray, 4, size.Height - Font.Height - 4);
            foreach (var shape in Controller.Items)
            {
                var bounds = new RectangleF(shape.Bounds.X * size.Width, shape.Bounds.Y * size.Height, shape.Bounds.Width * size.Width, shape.Bounds.Height * size.Height);
                using (var pen = new Pen(ReferenceEquals(shape, _items.SelectedItem) ? Color.Yellow : Color.White, 2))
                {
                    e.Graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width, bounds.Height);
                }

                e.Graphics.DrawString(shape.Title ?? string.Empty, Font, Brushes.White, bounds.Location);
            }
        }
    }
}
