namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A view model whose state and commands are refreshed by UpdateState.
    /// </summary>
    public interface ICommandViewModel
    {
        void UpdateState();
    }
}
