namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    /// <summary>
    /// A view model that can take a batch of changes before it works out its state once.
    /// </summary>
    public interface ISupportUpdate
    {
        void SuspendUpdates();

        /// <summary>
        /// Ends a batch; with update true the state is worked out when the last batch ends.
        /// </summary>
        void ResumeUpdates(bool update);
    }
}
