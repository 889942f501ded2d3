using Clt.DomainResources;

namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// An access-control door, drawn in its state.
    /// </summary>
    public class Door : MapItem
    {
        public Door()
        {
        }

        public Door(Door other)
            : base(other)
        {
            AccessControlItemStatusValue = other.AccessControlItemStatusValue;
        }

        /// <summary>
        /// The door's last reported state; null until one is reported.
        /// </summary>
        public AccessControlItemStatusValue AccessControlItemStatusValue { get; set; }

        public override object Clone()
        {
            return new Door(this);
        }
    }
}
