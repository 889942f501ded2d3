namespace Garvanex
{
    /// <summary>
    /// The description of an icon: its name and search words, and whether users may pick it.
    /// </summary>
    public class IconInfo
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string[] Keywords { get; set; }

        public bool IsSelectable { get; set; }
    }
}
