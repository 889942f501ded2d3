using System.Drawing;

namespace Clt.DomainResources
{
    /// <summary>
    /// An indicator's state: whether its source is reached, the state's title and colour.
    /// </summary>
    public class IndicatorStatus
    {
        public int IndicatorId { get; set; }

        public bool Connected { get; set; }

        public string StateTitle { get; set; }

        public Color Color { get; set; }
    }
}
