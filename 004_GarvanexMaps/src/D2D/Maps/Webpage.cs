namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// A web page: clicking it opens the page.
    /// </summary>
    public class Webpage : MapItem
    {
        public Webpage()
        {
        }

        public Webpage(Webpage other)
            : base(other)
        {
        }

        public override object Clone()
        {
            return new Webpage(this);
        }
    }
}
