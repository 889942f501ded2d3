namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// A data channel: its values are shown beside it.
    /// </summary>
    public class DataChannel : MapItem
    {
        public DataChannel()
        {
        }

        public DataChannel(DataChannel other)
            : base(other)
        {
        }

        public override object Clone()
        {
            return new DataChannel(this);
        }
    }
}
