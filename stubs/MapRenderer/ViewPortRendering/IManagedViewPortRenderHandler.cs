// Stands in for the native viewport renderer's callback interface.
using System;
using System.Windows;

namespace ViewPortRendering
{
    /// <summary>
    /// What a viewport renderer asks of the code that draws into it.
    /// </summary>
    public interface IManagedViewPortRenderHandler
    {
        void OnRenderInitialize(IntPtr renderTargetPtr, IntPtr directWriteFactoryPtr);

        /// <summary>
        /// True when a frame should be drawn (a new one is ready, or drawing is forced).
        /// </summary>
        bool OnPreRender(IntPtr renderTargetPtr, Rect rect, Rect clip, bool forced);

        /// <summary>
        /// True when something was drawn.
        /// </summary>
        bool OnRender(IntPtr renderTargetPtr, IntPtr directWriteFactoryPtr, Rect rect, Rect clip);

        void OnRenderDeinitialize();

        void OnSetBackgroundColor(float r, float g, float b);

        void OnSetDPtzPosition(PtzPosition position);

        PtzPosition OnGetDPtzPosition();

        void OnSetTiledScreen(bool isTiledScreen);
    }
}
