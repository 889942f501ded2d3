/*
 * Builds the object view for an event condition. It registers one Details page whose activator
 * creates a new EventConditionDetailView paired with a new EventConditionDetailViewModel each time
 * it runs. It then assigns an EventConditionViewModel as this view's own view model.
 */
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.EventCondition
{
    public partial class EventConditionView : CsObjectView
    {
        #region Constructor

        public EventConditionView()
        {
            InitializeComponent();

            ViewInfos.Add(PageViewType.Details,
                new ViewInfo
                {
                    Text = Properties.Resources.EventConditionView_Text,
                    Image = ImageHelper.GetImage16(ImageType.EventCondition),
                    Activator = () => new ViewWrapper
                    {
                        View = new EventConditionDetailView
                        {
                            ViewModel = new EventConditionDetailViewModel(),
                            Margin = new System.Windows.Forms.Padding(0)
                        },
                        Caption = Properties.Resources.EventConditionView_Caption
                    }
                }
            );

            ViewModel = new EventConditionViewModel();
        }

        #endregion
    }
}
