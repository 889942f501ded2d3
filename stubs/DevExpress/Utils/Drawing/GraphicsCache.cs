// Stand-in for the DevExpress drawing helpers (DevExpress can't be had here): a brush and pen cache,
// the arguments handed to painters, and the painter base.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    public enum ObjectState
    {
        Normal = 0,
        Hot = 1,
        Pressed = 2,
        Disabled = 4,
        Selected = 8,
    }

    /// <summary>
    /// Wraps a Graphics and hands out brushes and pens that it disposes with itself.
    /// </summary>
    public class GraphicsCache : IDisposable
    {
        private readonly Dictionary<Color, SolidBrush> _brushes = new Dictionary<Color, SolidBrush>();
        private readonly Dictionary<(Color, int), Pen> _pens = new Dictionary<(Color, int), Pen>();

        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; }

        public SolidBrush GetSolidBrush(Color color)
        {
            if (!_brushes.TryGetValue(color, out var brush))
            {
                brush = new SolidBrush(color);
                _brushes.Add(color, brush);
            }
            return brush;
        }

        public Pen GetPen(Color color, int width)
        {
            if (!_pens.TryGetValue((color, width), out var pen))
            {
                pen = new Pen(color, width);
                _pens.Add((color, width), pen);
            }
            return pen;
        }

        public void Dispose()
        {
            foreach (var brush in _brushes.Values)
            {
                brush.Dispose();
            }
            foreach (var pen in _pens.Values)
            {
                pen.Dispose();
            }
            _brushes.Clear();
            _pens.Clear();
        }
    }

    /// <summary>
    /// What a painter draws: where, in which state, and on which cache.
    /// </summary>
    public class ObjectInfoArgs
    {
        public ObjectInfoArgs()
        {
        }

        public ObjectInfoArgs(GraphicsCache cache, Rectangle bounds, ObjectState state)
        {
            Cache = cache;
            Bounds = bounds;
            State = state;
        }

        public GraphicsCache Cache { get; set; }

        public Graphics Graphics => Cache?.Graphics;

        public Rectangle Bounds { get; set; }

        public ObjectState State { get; set; }
    }

    public class ObjectPainter
    {
        public static Rectangle GetObjectClientRectangle(Graphics graphics, ObjectPainter painter, ObjectInfoArgs e)
        {
            return painter.GetObjectClientRectangle(e);
        }

        public virtual void DrawObject(ObjectInfoArgs e)
        {
        }

        /// <summary>
        /// The part of the bounds left for content; the whole bounds unless a painter has margins.
        /// </summary>
        public virtual Rectangle GetObjectClientRectangle(ObjectInfoArgs e)
        {
            return e.Bounds;
        }

        /// <summary>
        /// The bounds the object needs when laid out in the given bounds.
        /// </summary>
        public virtual Rectangle CalcObjectBounds(ObjectInfoArgs e)
        {
            return e.Bounds;
        }
    }
}
