/*
 * Base view for a dialog that edits one string of a connection: a captioned text box in a padded
 * top-down panel. The derived class passes the caption and an expression naming the view-model
 * property. When a view model is bound, the box's EditValue is bound to that property and an error
 * manager is registered for the view model's errors. Unbinding clears every binding.
 */
using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// The view of a ConnectionFieldViewModel: one text box, bound to the field the derived view
    /// names; the wrapping dialog's OK and Cancel end it.
    /// </summary>
    public abstract class ConnectionFieldView<TViewModel> : GarvanexXtraView
        where TViewModel : ConnectionFieldViewModel
    {
        private readonly GarvanexTextBox _field;

        protected ConnectionFieldView(string caption, Expression<Func<TViewModel, string>> field)
        {
            ViewModelType = typeof(TViewModel);
            _field = new GarvanexTextBox { Caption = caption, IsDescriptionVisible = false, Width = 380 };
            var fields = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(12) };
            fields.Controls.Add(_field);
            Controls.Add(fields);
            Size = new Size(420, 90);

            // The binding is made in this handler because the expression needs the view model,
            // which the handler casts from ViewModel.
            ViewModelBinding += (sender, e) =>
            {
                var vm = (TViewModel)ViewModel;
                ControlBindings.AddBinding(_field.TextEdit, x => x.EditValue, vm, field);
                ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = vm });
            };
            ViewModelUnbinding += (sender, e) => ControlBindings.Clear();
        }
    }
}
