namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    /// <summary>
    /// The pages of the audit filter.
    /// </summary>
    public enum PageType
    {
        FilterPeriod,
        FilterEvents,
        FilterServers,
        FilterUsers,
        FilterResources,
        FilterDatabase,
    }

    /// <summary>
    /// The periods the audit filter's period page sets in one step, each ending now.
    /// </summary>
    public enum Period
    {
        AllTime,
        LastDay,
        LastWeek,
        LastMonth,
    }
}
