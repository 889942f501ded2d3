using System;
using System.Collections.Generic;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// One page an object editor offers: whether it is shown, enabled, loaded and saved, and the
    /// page view model once the frame has created the page.
    /// </summary>
    public class PageViewModelInfo
    {
        public PageViewModelInfo(PageViewType type)
        {
            Type = type;
        }

        public PageViewType Type { get; }

        public Func<bool> IsVisibleDelegate { get; set; }

        public Func<bool> IsEnabledDelegate { get; set; }

        public Func<bool> IsLoadableDelegate { get; set; }

        public Func<bool> IsSaveableDelegate { get; set; }

        /// <summary>
        /// The licence lacks the page's feature: the page is shown disabled and never loaded.
        /// </summary>
        public bool IsFeatureDisabled { get; set; }

        public GarvanexPageViewModel ViewModel { get; set; }

        public bool IsVisible => IsVisibleDelegate?.Invoke() ?? true;

        public bool IsEnabled => !IsFeatureDisabled && (IsEnabledDelegate?.Invoke() ?? true);

        /// <summary>
        /// A page loads once it exists and is visible and enabled.
        /// </summary>
        public bool IsLoadable => ViewModel != null && IsVisible && IsEnabled && (IsLoadableDelegate?.Invoke() ?? true);

        /// <summary>
        /// Only a loaded page is saved, so pages the user never reached leave the object as read.
        /// </summary>
        public bool IsSaveable => ViewModel != null && ViewModel.IsLoaded && IsEnabled && (IsSaveableDelegate?.Invoke() ?? true);
    }

    /// <summary>
    /// The pages of an object editor in the order they were registered.
    /// </summary>
    public class PageViewModelInfos : Dictionary<PageViewType, PageViewModelInfo>
    {
        /// <summary>
        /// Registers a page; registering a type again replaces its earlier entry.
        /// </summary>
        public void Register(PageViewModelInfo info)
        {
            this[info.Type] = info;
        }
    }
}
