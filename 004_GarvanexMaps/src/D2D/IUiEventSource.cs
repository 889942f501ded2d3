using System;
using System.Windows.Forms;

namespace Garvanex.D2D
{
    /// <summary>
    /// The keyboard and mouse input of the control a map is drawn in, in its pixels.
    /// </summary>
    public interface IUiEventSource
    {
        event EventHandler<KeyEventArgs> KeyDown;

        event EventHandler<HandledMouseEventArgs> MouseDown;

        event EventHandler MouseLeave;

        event EventHandler<HandledMouseEventArgs> MouseMove;

        event EventHandler<HandledMouseEventArgs> MouseUp;

        event EventHandler<HandledMouseEventArgs> MouseWheel;

        event EventHandler Resize;

        bool IsMouseCaptureEnabled { get; set; }

        double DpiScaleX { get; }

        double DpiScaleY { get; }

        System.Drawing.Size ClientSize { get; }

        bool CaptureMouse();

        void ReleaseCapture();
    }
}
