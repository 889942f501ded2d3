// Stands in for the shell's video host manager, which creates the native Direct2D video renderer.
namespace Garvanex.Shell.Helpers.Rendering
{
    /// <summary>
    /// Creates the renderer that draws video under the overlays.
    /// </summary>
    public static class VideoHostManager
    {
        /// <summary>
        /// Whether a video renderer can be created. The plain renderer here needs no graphics
        /// device, so it always can.
        /// </summary>
        public static bool CheckVideoRendererCreation()
        {
            return true;
        }
    }
}
