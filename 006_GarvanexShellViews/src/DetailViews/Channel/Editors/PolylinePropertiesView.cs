/*
 * Panel for editing one polyline zone. When a GarvanexPolylineUiProperties view model is bound,
 * its type label, title box, colour editor and delete button are wired to it, and unbinding clears
 * those bindings again. The binding handler casts ViewModel without a check, so the ViewModelType
 * set in the constructor has to match. Through IEditor, Accept runs WinForms validation and
 * Refresh does nothing.
 */
using System;
using System.Windows.Forms;
using Garvanex.Shell.ViewModels;
using DevExpress.XtraEditors;
using Garvanex.Shell.Properties;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Tools;
using Garvanex.Controls;
using System.ComponentModel;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Controls.Layouts;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    public partial class PolylinePropertiesView : GarvanexXtraView, IEditor
    {

        /// <summary>
        /// Properties panel for one line zone. It works only with GarvanexPolylineUiProperties,
        /// which the binding handler casts to.
        /// </summary>
        public PolylinePropertiesView()
        {
            InitializeComponent();
            ViewModelType = typeof(GarvanexPolylineUiProperties);
            ViewModelBinding += PolylinePropertiesView_ViewModelBinding;
            ViewModelUnbinding += PolylinePropertiesView_ViewModelUnbinding;
            Validating += PolylinePropertiesView_Validating;
            // The view model's Type text carries an HTML image tag, so the header and the type
            // label both need the ImageStore16 collection to draw it.
            _header.HtmlImages = Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection;
            _type.HtmlImages = Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection;
            // Faint grid lines between the table cells: width 0.2, coloured from the disabled text
            // colour with brightness factor 0.9.
            _table.LineWidth = 0.2f;
            _table.LineColor = Garvanex.Controls.UiGlobals.DisabledTextColor.ChangeColorBrightness(0.9f);
            _table.DrawLines = true;
        }

        private void PolylinePropertiesView_Validating(object sender, CancelEventArgs e)
        {
            if (!IsBound)
                return;

            var vm = ((GarvanexPolylineUiProperties)ViewModel);
        }

        private void PolylinePropertiesView_ViewModelBinding(object sender, EventArgs e)
        {          
            GarvanexPolylineUiProperties viewModel = (GarvanexPolylineUiProperties)ViewModel;

            // One-way only, because the label just displays Type and nothing in the view writes to
            // it.
            ControlBindings.AddOneWayBinding(_type,x=>x.Text, viewModel, x => x.Type);
            // EditValue is pushed on every change. The Title setter then trims it and falls back
            // to the polyline's DefaultTitle when it is blank.
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title, null, null, DataSourceUpdateMode.OnPropertyChanged, true);
            ControlBindings.AddBinding(_color, x => x.EditValue, viewModel, x => x.Color, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            // A click runs DeleteCommand, which removes the owning polyline from its
            // VideoAnalyticsViewModel.
            ControlBindings.AddCommandBinding(_delete, viewModel.DeleteCommand, BindingOptions.ExecuteOnClick);
        }

        private void PolylinePropertiesView_ViewModelUnbinding(object sender, EventArgs e)
        {

            // Removes every binding added in the binding handler, so binding the next view model
            // does not stack on top of the old ones.
            ControlBindings.Clear();
        }

        #region IEditor impl

        void IEditor.Accept()
        {
            // Accept only triggers WinForms validation on the active control and adds no logic of
            // its own.
            Validate();
        }

        void IEditor.Refresh()
        {
        }

        #endregion
    }
}
