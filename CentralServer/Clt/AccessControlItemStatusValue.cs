using System.Drawing;

namespace Clt.DomainResources
{
    /// <summary>
    /// An access-control item's state (a door open, locked, forced …) as its colour.
    /// </summary>
    public class AccessControlItemStatusValue
    {
        public int AccessControlItemId { get; set; }

        public Color Color { get; set; }
    }
}
