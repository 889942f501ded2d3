/*
 * Describes the video wall resource, which always reports ResourceType.VideoWall and copies each
 * screen's Id and Title into new VideoWallScreen objects in both directions, so later edits to
 * passed or returned screens never reach the wall's own list.
 */
using System;

namespace CentralServer
{
    /// <summary>
    /// A video wall: monitors that show channels to operators together.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.VideoWall)]
    public class VideoWall : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.VideoWall; }
        }

        // The wall's screens; read and written as copies.
        private System.Collections.Generic.List<VideoWallScreen> _screens = new System.Collections.Generic.List<VideoWallScreen>();

        public System.Collections.Generic.List<VideoWallScreen> GetScreens()
        {
            return _screens.ConvertAll(x => new VideoWallScreen { Id = x.Id, Title = x.Title });
        }

        public void SetScreens(System.Collections.Generic.IEnumerable<VideoWallScreen> screens)
        {
            _screens = new System.Collections.Generic.List<VideoWallScreen>();
            // A null argument leaves the wall with an empty screen list rather than throwing.
            foreach (var screen in screens ?? new VideoWallScreen[0])
            {
                _screens.Add(new VideoWallScreen { Id = screen.Id, Title = screen.Title });
            }
        }
    }
}
