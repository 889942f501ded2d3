using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers;
using System;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// Provides the user interface for managing events via the EventsDetailViewModel.
    /// </summary>
    public partial class EventsDetailView : DetailPageView, ISearchable
    {
        /// <summary>
        /// Create a instance of a <see cref="EventsDetailView"/>
        /// </summary>
        public EventsDetailView()
        {
            InitializeComponent();
        }
        #region Overrides 

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Binding runs after base.OnLoad, once ViewModel has been set on the page.
            BindViewModel();
        }

        #endregion

        /// <summary>
        /// Bind the view's controls to the <see cref="EventsDetailViewModel"/> or its children.
        /// </summary>
        private void BindViewModel()
        {
            // The cast throws InvalidCastException if the page was given any view model other than
            // EventsDetailViewModel, so this page only works with that type.
            var viewModel = (EventsDetailViewModel)ViewModel;

            // Controls:
            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });

            // The table gets the child handlers view model, not the page's own, so it binds and
            // searches those handlers.
            _events.ViewModel = viewModel.MessageHandlersViewModel;
        }

        #region ISearchable Members

        public void Search(string criteria)
        {
            // Search is delegated entirely to the events table.
            _events.Search(criteria);
        }

        #endregion
    }
}
