/*
 * Hub for shell events: a publisher calls one of the three On methods, which runs every subscriber
 * of the matching event synchronously, with this object as sender. The nested argument types carry
 * the data: a refresh flag that defaults to true, the new view type with its table context, and a
 * writable flag that handlers can set to allow a view change. The publisher reads that flag after
 * the call returns.
 */
using System;

using Garvanex.Shell.Views;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell
{
    public class Events
    {
        public event EventHandler<RefreshRequestedEventArgs> RefreshRequested;
        public event EventHandler<ViewChangedEventArgs> ViewChanged;
        public event EventHandler<ViewChangeRequestedEventArgs> ViewChangRequested;

        public void OnRefreshRequested(RefreshRequestedEventArgs e)
        {
            // The delegate is copied to a local before the null check, so a last unsubscribe on
            // another thread between the check and the call cannot leave a null handler to invoke.
            EventHandler<RefreshRequestedEventArgs> handler = RefreshRequested;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public void OnViewChanged(ViewChangedEventArgs e)
        {
            EventHandler<ViewChangedEventArgs> handler = ViewChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public void OnViewChangRequested(ViewChangeRequestedEventArgs e)
        {
            EventHandler<ViewChangeRequestedEventArgs> handler = ViewChangRequested;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public class RefreshRequestedEventArgs : EventArgs
        {
            public bool Reset { get; set; } = true;
        }

        public class ViewChangedEventArgs : EventArgs
        {
            public ViewChangedEventArgs(ViewType viewType, TableViewContext context)
            {
                ViewType = viewType;
                Context = context;
            }

            public ViewType ViewType { get; }
            public TableViewContext Context { get; }
        }

        public class ViewChangeRequestedEventArgs : EventArgs
        {
            /// <summary>
            /// Defaults to false, so a view change stays refused unless some handler sets this to
            /// true.
            /// </summary>
            public bool IsViewChangeAllowed { get; set; }
        }
    }
}
