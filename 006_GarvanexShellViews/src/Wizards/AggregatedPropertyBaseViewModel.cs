using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Wizards
{
    /// <summary>
    /// A wizard page that edits values of several items at once (see
    /// Garvanex.Infrastructure.Bindings.AggregatedProperties.Property).
    /// </summary>
    public abstract class AggregatedPropertyBaseViewModel : ChangeableViewModel
    {
    }
}
