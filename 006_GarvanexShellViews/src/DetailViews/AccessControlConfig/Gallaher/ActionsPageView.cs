namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Gallaher
{
    /// <summary>
    /// The page of a Gallagher system's actions: one row per action, by title.
    /// </summary>
    public class ActionsPageView : ItemTablePageView<Action>
    {
        public ActionsPageView()
            : base(x => x.Title)
        {
        }
    }
}
