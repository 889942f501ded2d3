using System;

namespace CentralServer
{
    /// <summary>
    /// One screen of a video wall: its number on the wall and its name.
    /// </summary>
    [Serializable]
    public class VideoWallScreen
    {
        public int Id { get; set; }

        public string Title { get; set; }
    }
}
