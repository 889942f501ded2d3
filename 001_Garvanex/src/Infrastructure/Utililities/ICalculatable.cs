namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// A row whose shown values are worked out from its data on request (not on every read).
    /// </summary>
    public interface ICalculatable
    {
        void Calculate();
    }
}
