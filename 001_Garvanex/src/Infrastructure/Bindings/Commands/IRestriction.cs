namespace Garvanex.Infrastructure.Bindings.Commands
{
    /// <summary>
    /// A condition an action needs to be offered (a licence feature, an allowed object type).
    /// </summary>
    public interface IRestriction
    {
        bool CheckAccess();
    }
}
