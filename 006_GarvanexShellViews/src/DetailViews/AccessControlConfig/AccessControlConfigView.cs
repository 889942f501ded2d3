/*
 * Presents an access control configuration as a set of page tabs. The constructor registers four
 * page entries. Each entry pairs a caption and a 16-pixel icon with an activator lambda that
 * builds its page view only when called. It then assigns one AccessControlConfigViewModel as the
 * view's model. The details page wraps that same model instance in a category wrapper. The
 * actions, definitions and items pages each create a new page view model of their own on every
 * activation.
 */
namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig
{
    using System;
    using System.Drawing;

    using Garvanex.Shell.Helpers;

    using CentralServer;

    using Properties;
    using Garvanex.Infrastructure.Bindings;

    /// <summary>
    /// Represents a view of access control configuration.
    /// </summary>
    public partial class AccessControlConfigView : CsObjectView, IDialogView
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessControlConfigView"/> class.
        /// </summary>
        public AccessControlConfigView()
        {
            // Designer setup (layout suspension and the control name) runs before any page entry
            // is registered.
            InitializeComponent();

            // The model is created as a local so that the details activator captures this one
            // instance. Every activation of the details page therefore wraps the same model that
            // is later assigned to ViewModel.
            var viewModel = new AccessControlConfigViewModel();

            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.AccessControlConfigView_Text,
                Image = ImageHelper.GetImage16(ImageType.Settings),
                Activator = () =>
                {
                    var view = new AccessControlConfigDetailPageView
                    {
                        ViewModel = new GarvanexPageViewModelCategoryWrapper(viewModel, @"Details")
                    };
                    view.Margin = new System.Windows.Forms.Padding(0);
                    return view;
                },
            });

            // Whether this tab is loadable and visible is decided by the view model's registration
            // for the same page type. That registration limits it to the Gallaher type on
            // resources that are not new.
            ViewInfos.Add(PageViewType.AccessControlGallaherActions, new ViewInfo
            {
                Text = Resources.ViewType_Actions,
                Image = ImageHelper.GetImage16(ImageType.Actions),
                Activator = () =>
                {
                    var view = new Garvanex.Shell.Views.DetailViews.AccessControlConfig.Gallaher.ActionsPageView(){ViewModel = new Gallaher.ActionsPageViewModel()};
                    view.Margin = new System.Windows.Forms.Padding(0);
                    return view;
                },
            });

            ViewInfos.Add(PageViewType.AccessControlDefinitions, new ViewInfo
            {
                Text = Resources.Caption_Configuration,
                Image = ImageHelper.GetImage16(ImageType.Tasks),
                Activator = () =>
                {
                    var view = new Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions.DefinitionsPageView { ViewModel = new Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions.DefinitionsPageViewModel() };
                    view.Margin = new System.Windows.Forms.Padding(0);
                    return view;
                },
            });

            ViewInfos.Add(PageViewType.AccessControlItems, new ViewInfo
            {
                Text = Resources.Caption_Items,
                Image = ImageHelper.GetImage16(ImageType.Door),
                Activator = () =>
                {
                    var view = new Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItems.AccessControlItemsPageView { ViewModel = new Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItems.AccessControlItemsPageViewModel() };
                    view.Margin = new System.Windows.Forms.Padding(0);
                    return view;
                },
            });

            // ViewModel is assigned only after all entries exist. The activators do not read this
            // property; they use the captured local.
            ViewModel = viewModel;
        }

        #endregion
    }
}
