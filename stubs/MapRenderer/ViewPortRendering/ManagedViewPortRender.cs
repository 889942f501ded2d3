// Stands in for the native viewport renderer: with no Direct2D target it only asks its handler whether a frame is due.
using System;
using System.Windows;

namespace ViewPortRendering
{
    /// <summary>
    /// A viewport of a size that calls its handler when rendering is requested.
    /// </summary>
    public class ManagedViewPortRender : IDisposable
    {
        private readonly object _lock = new object();
        private IManagedViewPortRenderHandler _handler;

        public ManagedViewPortRender(Size size)
        {
            Rect = new Rect(new Point(), size);
        }

        /// <summary>
        /// The viewport in pixels; the clip is the whole of it.
        /// </summary>
        public Rect Rect { get; set; }

        /// <summary>
        /// The frames the handler said were due.
        /// </summary>
        public int FramesDue { get; private set; }

        public void SetManagedViewPortRenderHandler(IManagedViewPortRenderHandler handler)
        {
            lock (_lock)
            {
                _handler = handler;
            }
        }

        public void RequestRendering()
        {
            lock (_lock)
            {
                if (_handler != null && _handler.OnPreRender(IntPtr.Zero, Rect, Rect, false))
                {
                    FramesDue++;
                }
            }
        }

        public void Dispose()
        {
            SetManagedViewPortRenderHandler(null);
        }
    }
}
