/*
 * A map item that carries a connection status, a state title and the colours its icon and title
 * are drawn in. New items start with a grey icon and a black title, and Clone goes through the
 * copy constructor, so a copy keeps all four values along with whatever the base copy constructor
 * takes over.
 */
namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// An indicator: an icon in its state's colour, with its state's title.
    /// </summary>
    public class Indicator : MapItem
    {
        public Indicator()
        {
            IconColor = SharpDX.Color.Gray;
            TitleColor = SharpDX.Color.Black;
        }

        public Indicator(Indicator other)
            : base(other)
        {
            ConnectionStatus = other.ConnectionStatus;
            StateTitle = other.StateTitle;
            IconColor = other.IconColor;
            TitleColor = other.TitleColor;
        }

        public ConnectionStatus ConnectionStatus { get; set; }

        public string StateTitle { get; set; }

        public SharpDX.Color IconColor { get; set; }

        public SharpDX.Color TitleColor { get; set; }

        public override object Clone()
        {
            return new Indicator(this);
        }
    }
}
