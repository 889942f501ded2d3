/*
 * Lays out the audit filter's period page and ties its controls to the page's view model. The
 * constructor only builds and places the controls. Bindings, the period buttons and the state
 * handlers are added when the view model is bound, because they all need that instance. After
 * that, every state change of the page or of its parent filter calls the state refresh, which
 * enables or disables each end's editors and updates the first-record label on the UI thread.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    /// <summary>
    /// The period page of the audit filter: each end's date and time, or an open end ("from the
    /// beginning", "till now"), buttons that set a period ending now, the order, and the time of
    /// the source's first record.
    /// </summary>
    public class FilterPeriodPageView : GarvanexXtraView
    {
        private readonly GarvanexCheckEdit _isFromBeginning = new GarvanexCheckEdit { Name = "_isFromBeginning", Text = "From the beginning", Width = 150 };
        private readonly GarvanexDateEdit _fromDate = new GarvanexDateEdit { Name = "_fromDate", Width = 170 };
        private readonly TimeEdit _fromTime = new TimeEdit { Name = "_fromTime", Width = 90 };
        private readonly GarvanexCheckEdit _isTillNow = new GarvanexCheckEdit { Name = "_isTillNow", Text = "Till now", Width = 150 };
        private readonly GarvanexDateEdit _toDate = new GarvanexDateEdit { Name = "_toDate", Width = 170 };
        private readonly TimeEdit _toTime = new TimeEdit { Name = "_toTime", Width = 90 };
        private readonly GarvanexCheckEdit _sortAsc = new GarvanexCheckEdit { Name = "_sortAsc", Text = "Oldest first", Width = 200 };
        private readonly Label _firstRecord = new Label { Name = "_firstRecord", AutoSize = true };
        private readonly FlowLayoutPanel _periods = new FlowLayoutPanel { Name = "_periods", AutoSize = true };

        public FilterPeriodPageView()
        {
            ViewModelType = typeof(FilterPeriodPageViewModel);
            // Rows 0 and 1 hold one end each: the open-end check box, the date and the time. The
            // period buttons and the first-record label span all three columns. The order check
            // box sits alone in row 3.
            var table = new TableLayoutPanel { Name = "_table", ColumnCount = 3, Dock = DockStyle.Top, AutoSize = true };
            table.Controls.Add(_isFromBeginning, 0, 0);
            table.Controls.Add(_fromDate, 1, 0);
            table.Controls.Add(_fromTime, 2, 0);
            table.Controls.Add(_isTillNow, 0, 1);
            table.Controls.Add(_toDate, 1, 1);
            table.Controls.Add(_toTime, 2, 1);
            table.Controls.Add(_periods, 0, 2);
            table.SetColumnSpan(_periods, 3);
            table.Controls.Add(_sortAsc, 0, 3);
            table.Controls.Add(_firstRecord, 0, 4);
            table.SetColumnSpan(_firstRecord, 3);
            Controls.Add(table);
            ViewModelBinding += FilterPeriodPageView_ViewModelBinding;
        }

        private void FilterPeriodPageView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (FilterPeriodPageViewModel)ViewModel;
            ControlBindings.AddBinding(_isFromBeginning, x => x.EditValue, viewModel, x => x.IsFromBeginning);
            ControlBindings.AddBinding(_isTillNow, x => x.EditValue, viewModel, x => x.IsTillNow);
            ControlBindings.AddBinding(_sortAsc, x => x.EditValue, viewModel, x => x.SortAsc);
            BindDateTime(_fromDate, _fromTime, viewModel.From);
            BindDateTime(_toDate, _toTime, viewModel.To);
            // One button per period, each bound to the same command with its own period as the
            // parameter. For example, LastDay gives a button named "_LastDay" with the text
            // "LastDay" from the enum's ToString.
            foreach (var period in new[] { Period.AllTime, Period.LastDay, Period.LastWeek, Period.LastMonth })
            {
                var button = new GarvanexSimpleButton { Name = "_" + period, Text = period.ToString(), AutoSize = true };
                _periods.Controls.Add(button);
                ControlBindings.AddCommandBinding(button, viewModel.ApplyPeriodCommand, Infrastructure.Bindings.Commands.BindingOptions.Enabled, period);
            }

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });
            // Both the page's and the parent's StateChanged redraw the state. The direct call then
            // shows the current state at once instead of waiting for the first event.
            viewModel.StateChanged += (s, a) => ShowState(viewModel);
            viewModel.Parent.StateChanged += (s, a) => ShowState(viewModel);
            ShowState(viewModel);
        }

        /// <summary>
        /// A date edit for the date and a time edit for the time of day of one end; a date edit
        /// whose box is cleared leaves the date as it was.
        /// </summary>
        private void BindDateTime(DateEdit date, TimeEdit time, DateTimeProperty property)
        {
            // Both edits of an end bind to one DateTimeProperty: the date edit to Value and the
            // time edit to Time. Clearing either box leaves the property unchanged instead of
            // writing null.
            ControlBindings.AddBinding(date, x => x.EditValue, property, x => x.Value, null, x => x is DateTime value ? value : property.Value);
            ControlBindings.AddBinding(time, x => x.EditValue, property, x => x.Time, null, x => x is DateTime value ? value : property.Time);
        }

        /// <summary>
        /// An open end's date and time are not used; the first record's time is shown once the
        /// lookup has answered.
        /// </summary>
        private void ShowState(FilterPeriodPageViewModel viewModel)
        {
            // A state event can still arrive after the page has closed, and a disposed control can
            // be neither updated nor invoked on.
            if (IsDisposed)
            {
                return;
            }

            // A call from a thread other than the control's is queued to the UI thread and
            // returns. The queued call passes the disposed check again.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => ShowState(viewModel)));
                return;
            }

            _fromDate.Enabled = _fromTime.Enabled = !viewModel.IsFromBeginning;
            _toDate.Enabled = _toTime.Enabled = !viewModel.IsTillNow;
            var first = viewModel.FirstEventDateTimeUtc;
            // A null time means the lookup has not answered yet, and MinValue means the source has
            // no record. Any other value is shown with the current culture's "G" pattern: short
            // date and long time.
            _firstRecord.Text = "First record: " + (first == null ? "looking…" : first == DateTime.MinValue ? "none" : first.Value.ToString("G"));
        }
    }
}
