/*
 * Dialog that edits one calendar entry: a date editor and a lookup for its day value, laid out in
 * the designer part. The view model comes through the constructor or the ViewModel property and is
 * bound only when the control loads outside the designer, so it must be set before OnLoad runs.
 * Binding pushes each edit into Day and Date as the property changes. It also wires the OK and
 * Cancel buttons to the view model's commands and registers error presenters that read validation
 * results from the same view model.
 */
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using System;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Infrastructure.Validation;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Infrastructure.Bindings.Filters;
using Garvanex.Controls;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.UserCalendar
{
    public partial class DayItemView : DialogControlBase, IDialogView, IView
    {
        public DayItemView(DayItemViewModel viewModel)
            : this()
        {
            ViewModel = viewModel;
        }

        public DayItemView()
        {
            InitializeComponent();

            // Prepares the lookup for LookupEntry items before BindViewModel supplies its source
            // on load.
            this._day.Properties.FormatForLookupEntry();
        }

        public DayItemViewModel ViewModel { get; set; }

        object IView.ViewModel
        {
            get { return ViewModel; }
            // Assignments through the IView interface are ignored; only the typed ViewModel
            // property can replace the view model.
            set { }
        }

        public IDialogViewModel DialogViewModel => ViewModel;

        IButtonControl IDialogView.AcceptButton => _okButton;

        IButtonControl IDialogView.CancelButton => _cancelButton;

        protected override void OnLoad(EventArgs e)
        {
            // In the designer there is no view model to bind, and returning early also skips
            // base.OnLoad, so Load handlers do not run there.
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);

            BindViewModel();
        }

        private void BindViewModel()
        {
            var viewModel = ViewModel;

            ControlBindings.AddBinding(
                _day,
                x => x.EditValue,
                ViewModel,
                x => x.Day,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

            // Enumerable.Range(0, 12) yields 0 through 11, so the lookup offers twelve day values,
            // each labelled by DayFormatter.
            this._day.Properties.BindLookupEditSource(
                Enumerable.Range(0, 12)
                    .Select(x => new LookupEntry<int>(x, x.FormatWith(Globals.Formatters.DayFormatter))));

            this._day.Properties.UpdateRowCount(10);

            ControlBindings.AddBinding(
                _date,
                x => x.EditValue,
                ViewModel,
                x => x.Date,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddCommandBinding(
                _okButton,
                ViewModel.OkCommand);

            ControlBindings.AddCommandBinding(
                _cancelButton,
                ViewModel.CancelCommand);

            // Both error presenters watch the same view model, so a failed Validate in the OK
            // command reaches the dialog through them.
            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = viewModel
            });

            ControlBindings.Register(new ValidationErrorUiInformer(this)
            {
                DataSource = viewModel
            });

            // Only Date is given a display name here, using the wrapper's caption as the key value
            // under the "Date" property name; Day gets no entry.
            viewModel.FieldNames[nameof(viewModel.Date)] = _dateWrapper.Caption;
        }
    }
}
