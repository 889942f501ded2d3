/*
 * Drives the nav bar manager against a real, shown nav bar so that selecting through the manager
 * and pressing a link with the mouse are checked to agree, and so that a SelectedItemChanging
 * handler can refuse either path. Each test gets a fresh form with one group, "Filter", holding
 * Period and Events, whose values the manager's Value reports; Dispose closes the form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using Garvanex.Controls.NavBar;
using Xunit;

namespace Garvanex.Tests.Controls
{
    public class NavBarManagerTests : IDisposable
    {
        private readonly Form _form = new Form { Size = new Size(300, 400) };
        private readonly TestNavBar _navBar = new TestNavBar { Dock = DockStyle.Fill };
        private readonly GarvanexNavBarManager _manager;
        private readonly NavBarItemViewModel _period;
        private readonly NavBarItemViewModel _events;

        public NavBarManagerTests()
        {
            _form.Controls.Add(_navBar);
            // The form is shown before the manager is attached, so the control has a handle and a
            // real size for PressOn to lay out and hit-test links.
            _form.Show();
            _manager = new GarvanexNavBarManager(_navBar);
            var group = new NavBarGroupViewModel { Text = "Filter" };
            _period = new NavBarItemViewModel { Text = "Period", Group = group, Value = "period" };
            _events = new NavBarItemViewModel { Text = "Events", Group = group, Value = "events" };
            _manager.NavigationGroups.Add(group);
            _manager.NavigationItems.Add(_period);
            _manager.NavigationItems.Add(_events);
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        /// <summary>
        /// A nav bar the test can press on, as the mouse does.
        /// </summary>
        private class TestNavBar : GarvanexNavBarControl
        {
            /// <summary>
            /// Lays the links out first so their bounds are current, then presses 2 pixels in from
            /// the link's left edge at its vertical middle; Single fails the test if the caption is
            /// missing or repeated.
            /// </summary>
            public void PressOn(string caption)
            {
                using (var graphics = CreateGraphics())
                using (var cache = new GraphicsCache(graphics))
                {
                    ViewInfo.CalcViewInfo(cache);
                }
                var bounds = ViewInfo.Links.Single(link => link.Link.Caption == caption).Bounds;
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, bounds.X + 2, bounds.Y + bounds.Height / 2, 0));
            }
        }

        [Fact]
        public void SelectingAnItemSelectsItsLinkAndAPressSelectsTheItem()
        {
            _manager.SelectedItem = _events;
            Assert.Equal("events", _manager.Value);
            // A drawn link's item holds the view model in its Tag; that ties the link back to the
            // manager's item.
            Assert.Same(_events, _navBar.ActiveGroup.SelectedLink.Item.Tag);

            _navBar.PressOn("Period");
            Assert.Same(_period, _manager.SelectedItem);
            Assert.Same(_period, _manager.HitInfo.Link.Item.Tag);
        }

        [Fact]
        public void ChangingHandlerCanCancelTheSelection()
        {
            _manager.SelectedItem = _events;
            // Refuses any change away from Events, so neither the mouse press nor setting Value
            // may select Period.
            _manager.SelectedItemChanging += (sender, e) => e.Cancel = e.OldValue == _events;

            _navBar.PressOn("Period");
            Assert.Same(_events, _manager.SelectedItem);

            _manager.Value = "period";
            Assert.Same(_events, _manager.SelectedItem);
        }

        [Fact]
        public void AnItemChangeKeepsTheSelectionTheChangingHandlerHolds()
        {
            _manager.SelectedItem = _events;
            // Refusing every change checks that renaming the selected item does not slip the
            // selection past the handler.
            _manager.SelectedItemChanging += (sender, e) => e.Cancel = true;

            _events.Text = "All events";
            Assert.Same(_events, _manager.SelectedItem);
        }

        [Fact]
        public void ARebuildTellsListenersThatNothingIsSelected()
        {
            _manager.SelectedItem = _events;
            // The sentinel tells "no Value change reported" apart from "reported as null".
            object value = "unchanged";
            _manager.PropertyChanged += (sender, e) => value = e.PropertyName == "Value" ? _manager.Value : value;

            // Adding an item leaves nothing selected and reports the Value change with null.
            _manager.NavigationItems.Add(new NavBarItemViewModel { Text = "Sources", Group = _period.Group, Value = "sources" });
            Assert.Null(_manager.SelectedItem);
            Assert.Null(value);
        }
    }
}
