/*
 * Lets a user edit a subject's title, color, pattern and mask by binding four designer-built
 * editors to a SubjectLprDetailViewModel when the control loads. The ViewModel property must be
 * set before OnLoad, because binding casts and reads it then.
 */
using System;
using System.Windows.Forms;
using Garvanex.Shell.ViewModels.DetailViewModels.SubjectLpr;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;

namespace Garvanex.Shell.Views.DetailViews.SubjectLpr
{
    public partial class SubjectLprDetailView : DetailPageView
    {
        SubjectLprDetailViewModel _viewModel;
        public SubjectLprDetailView()
        {
            InitializeComponent();
        }

        public override object ViewModel
        {
            get { return _viewModel; }
            // Any value of another type throws InvalidCastException here; null is stored as is.
            set { _viewModel = (SubjectLprDetailViewModel)value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            // In the designer this returns before base.OnLoad, so neither the view model cast nor
            // any binding runs.
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);
            BindViewModel();
        }

        private void BindViewModel()
        {
            var viewModel = (SubjectLprDetailViewModel)ViewModel;
            // OnPropertyChanged pushes each edit to the view model at once, not only when the
            // editor loses focus.
            base.ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title, null, null, DataSourceUpdateMode.OnPropertyChanged);
            base.ControlBindings.AddBinding(_color, x => x.EditValue, viewModel, x => x.Color, null, null, DataSourceUpdateMode.OnPropertyChanged);
            base.ControlBindings.AddBinding(_pattern.TextEdit, x => x.EditValue, viewModel, x => x.Pattern, null, null, DataSourceUpdateMode.OnPropertyChanged);
            base.ControlBindings.AddBinding(_mask.CheckEdit, x => x.EditValue, viewModel, x => x.Mask, null, null, DataSourceUpdateMode.OnPropertyChanged);
            // Only Title and Pattern are mapped to their on-screen captions; Color and Mask get no
            // entry.
            viewModel.FieldNames["Title"] = _title.Caption;
            viewModel.FieldNames["Pattern"] = _pattern.Caption;
            base.ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel }); //binding highlighting
        }
    }
}
