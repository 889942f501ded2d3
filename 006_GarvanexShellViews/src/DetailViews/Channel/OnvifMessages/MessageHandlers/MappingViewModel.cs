using System.ComponentModel;
using System.Linq;
using Garvanex.Infrastructure.Bindings;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    /// <summary>
    /// The conditions a message handler maps a device's messages through: copies of them that
    /// the mapping page edits, written back to the handler by Save.
    /// </summary>
    public class MappingViewModel : ChangeableViewModel
    {
        public MappingViewModel(MappingPageViewModel parent)
        {
            Parent = parent;
        }

        public MappingPageViewModel Parent { get; }

        public BindingList<Condition> Conditions { get; } = new BindingList<Condition>();

        /// <summary>
        /// The conditions' values in one text, so that an edit of any of them counts as a change.
        /// </summary>
        [TrackChanges]
        private string ConditionsText => string.Join("\n", Conditions.Select(x => string.Join("\t", x.Name, x.XPath, x.Statement, x.IsRegexp, x.IsCaseSensitive)));

        public void Load(MessageHandler handler)
        {
            Conditions.Clear();
            foreach (var condition in handler.Conditions)
            {
                Conditions.Add(Copy(condition));
            }

            Update();
        }

        public void Save(MessageHandler handler)
        {
            handler.Conditions = Conditions.Select(Copy).ToList();
        }

        private static Condition Copy(Condition condition)
        {
            return new Condition
            {
                Name = condition.Name,
                XPath = condition.XPath,
                Statement = condition.Statement,
                IsRegexp = condition.IsRegexp,
                IsCaseSensitive = condition.IsCaseSensitive
            };
        }
    }
}
