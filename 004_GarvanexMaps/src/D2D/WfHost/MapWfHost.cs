using System;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.D2D.Maps;
using WPoint = System.Windows.Point;

namespace Garvanex.D2D.WfHost
{
    /// <summary>
    /// The control a map scene is drawn and edited in: it draws the controller's scene with its
    /// render resources and turns the mouse into the controller's edits (a click on an empty place
    /// adds the chosen kind of item, dragging an item moves it, dragging elsewhere pans, the wheel
    /// zooms).
    /// </summary>
    public class MapWfHost : Control
    {
        private readonly PlainMapRenderer _renderer = new PlainMapRenderer();
        private MapResources _resources = new MapResources();
        private MapItem _dragged;
        private Point _pressedAt;
        private Point _lastAt;
        private bool _pressed;
        private bool _moved;

        public MapWfHost(MapEditorController controller)
        {
            Controller = controller;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            controller.UpdateRequested += (sender, e) => RequestRendering();
        }

        /// <summary>
        /// Raised while the render resources are made anew, for the owner to add its images.
        /// </summary>
        public event EventHandler<InitializingResourcesEventArgs> InitializingResources;

        public MapEditorController Controller { get; }

        /// <summary>
        /// The resources the scene is drawn with now.
        /// </summary>
        public MapResources Resources => _resources;

        /// <summary>
        /// Makes the render resources anew (the owner fills them in) and draws again.
        /// </summary>
        public void RecreateResources()
        {
            var resources = new MapResources
            {
                AttributionTextLayout = new TextLayout(GetAttributionText(), Font),
            };
            InitializingResources?.Invoke(this, new InitializingResourcesEventArgs(resources));
            _renderer.SetResources(resources);
            _resources = resources;
            RequestRendering();
        }

        /// <summary>
        /// Draws the scene again; safe from any thread.
        /// </summary>
        public void RequestRendering()
        {
            if (InvokeRequired)
            {
                BeginInvoke((Action)Invalidate);
            }
            else
            {
                Invalidate();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Controller.ClientSize = new System.Windows.Size(ClientSize.Width, ClientSize.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Controller.Lock())
            {
                Controller.ClientSize = new System.Windows.Size(ClientSize.Width, ClientSize.Height);
                _renderer.Render(e.Graphics, ClientRectangle, Controller, _resources);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            Focus();
            _pressed = true;
            _moved = false;
            _pressedAt = _lastAt = e.Location;
            _dragged = Controller.GetItemByHitPoint(ToPoint(e.Location));
            Capture = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!_pressed)
            {
                Controller.OnItemMouseOver(Controller.GetItemByHitPoint(ToPoint(e.Location)));
                return;
            }

            // A press turns into a drag once the pointer left the system's drag rectangle.
            if (!_moved && Math.Abs(e.X - _pressedAt.X) <= SystemInformation.DragSize.Width / 2
                && Math.Abs(e.Y - _pressedAt.Y) <= SystemInformation.DragSize.Height / 2)
            {
                return;
            }

            _moved = true;
            if (_dragged != null && _dragged.SceneData != null)
            {
                Controller.MoveItem(_dragged, ToPoint(e.Location));
            }
            else
            {
                Controller.Pan(new System.Windows.Vector(_lastAt.X - e.X, _lastAt.Y - e.Y));
            }

            _lastAt = e.Location;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!_pressed)
            {
                return;
            }

            _pressed = false;
            Capture = false;
            if (_moved)
            {
                return;
            }

            if (_dragged != null)
            {
                Controller.OnItemClicked(_dragged);
            }
            else if (Controller.NewItemType.HasValue)
            {
                Controller.AddItem(Controller.NewItemType.Value, ToPoint(e.Location));
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Controller.Zoom(Math.Sign(e.Delta), ToPoint(e.Location));
        }

        private string GetAttributionText()
        {
            var geoData = Controller.Scene as Maps.GeoMap.GeoMapData;
            return geoData?.Attribution?.Title ?? string.Empty;
        }

        private static WPoint ToPoint(Point point)
        {
            return new WPoint(point.X, point.Y);
        }
    }
}
