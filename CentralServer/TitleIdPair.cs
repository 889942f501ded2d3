using System;

namespace CentralServer
{
    /// <summary>
    /// An item an outside system names by a string id, with its title.
    /// </summary>
    [Serializable]
    public class TitleIdPair
    {
        public string Id { get; set; }

        public string Title { get; set; }
    }
}
