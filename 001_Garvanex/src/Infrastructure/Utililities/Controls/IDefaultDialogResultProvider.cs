using System.Windows.Forms;

namespace Garvanex.Infrastructure.Utililities.Controls
{
    /// <summary>
    /// A dialog that can answer for the user with a result remembered before: Id names the question,
    /// IsBypass says that the remembered answer may be used, IsBypassed that it was.
    /// </summary>
    public interface IDefaultDialogResultProvider
    {
        string Id { get; }

        bool IsBypass { get; }

        bool IsBypassed { get; }

        SnoozeInterval SnoozeInterval { get; }

        DialogResult DialogResult { get; }

        bool Apply(DialogResult dialogResult);
    }

    /// <summary>
    /// For how long a remembered dialog answer is used.
    /// </summary>
    public class SnoozeInterval
    {
    }
}
