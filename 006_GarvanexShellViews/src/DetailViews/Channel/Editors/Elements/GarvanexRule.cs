using System.Collections.Generic;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Tools;
using Garvanex.Shell.Data.VideoAnalytics;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors.Elements
{
    /// <summary>
    /// The shape an analytics rule is set on.
    /// </summary>
    public interface IRuleSource
    {
        ItemType ItemType { get; }

        string Title { get; }

        ImageType ImageType { get; }
    }

    /// <summary>
    /// An analytics rule of a line or zone (view model of RulePropertiesView): the event of the
    /// analytics it reacts to and the object classes it counts. A rule needs a title and an event.
    /// </summary>
    public class GarvanexRule : ChangeableViewModel
    {
        public GarvanexRule(IRuleSource source, VideoAnalyticsViewModel videoAnalyticsViewModel)
        {
            Source = source;
            VideoAnalyticsViewModel = videoAnalyticsViewModel;
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat));
            AddValidationRule(() => EventId, () => this, x => x.EventId != 0, x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
            this.SetCommand(x => x.DeleteCommand, new HardCommand(() => videoAnalyticsViewModel.Rules.Remove(this)));
        }

        public IRuleSource Source { get; }

        /// <summary>
        /// The editor the rule belongs to; it offers the object classes.
        /// </summary>
        public VideoAnalyticsViewModel VideoAnalyticsViewModel { get; }

        public ICommand DeleteCommand { get; private set; }

        [NotifyPropertyChanged(false)]
        public string Type => DxHtmlTools.AppendImageTag("", Source.ImageType) + " " + Resources.GarvanexRule_Type_Rule;

        public string Title { get; set; }

        /// <summary>
        /// The id of the analytics event (EventId.Events); 0 while none is picked.
        /// </summary>
        public int EventId { get; set; }

        /// <summary>
        /// The object classes the rule reacts to, of the editor's AvailableClasses.
        /// </summary>
        public IList<string> Classes { get; set; } = new List<string>();
    }
}
