/*
 * Shows a user's or group's schedule in one read-only box, by display name, bound to the view
 * model's ScheduleId. The box's button runs SelectScheduleCommand, which is the only way to change
 * the schedule from this page.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Shared.TimeBasedAccess
{
    /// <summary>
    /// The time-based access page: the calendar that limits when the user or group has access,
    /// picked with the box's button.
    /// </summary>
    public class TimeBasedAccessPageView : DetailPageView
    {
        private readonly GarvanexIconEditBox _schedule;

        public TimeBasedAccessPageView()
        {
            _schedule = new GarvanexIconEditBox
            {
                Name = "_schedule",
                IsDescriptionVisible = false,
                Caption = Properties.Resources.TimeBasedAccessPageView_Schedule_Caption,
                Dock = DockStyle.Top,
                EditMaximumSize = new System.Drawing.Size(380, 0),
                IsButtonVisible = true
            };
            // The text cannot be typed, so the schedule changes only through the button's command.
            _schedule.IconTextEditProperties.ReadOnly = true;
            Panel.Controls.Add(_schedule);
        }

        protected override void OnLoad(EventArgs e)
        {
            // The designer has no view model, so loading stops before the cast and the bindings.
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);
            var vm = (TimeBasedAccessPageViewModel)ViewModel;
            // BindResourceId binds the box to the ScheduleId id; the box does not hold free text.
            ControlBindings.BindResourceId(_schedule.GarvanexIconTextEditButton.IconTextEdit, vm, x => x.ScheduleId);
            ControlBindings.AddCommandBinding(_schedule.GarvanexIconTextEditButton.SimpleButton, vm, x => x.SelectScheduleCommand);
        }
    }
}
