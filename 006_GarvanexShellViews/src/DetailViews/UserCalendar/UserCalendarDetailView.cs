/*
 * Once loaded, the view binds its title box to the view model's Title, stores the box caption as
 * that field's name, and registers an error manager on the view model.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Views.DetailViews.User;

namespace Garvanex.Shell.Views.DetailViews.UserCalendar
{
    public partial class UserCalendarDetailView : DetailPageView
    {
        public UserCalendarDetailView()
        {
            InitializeComponent();
        }    

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            BindViewModel();
        }

        private void BindViewModel()
        {
            // A ViewModel of any other non-null type makes this cast throw InvalidCastException.
            var vm = (UserCalendarDetailViewModel) ViewModel;
            
            ControlBindings.AddBinding(_title.TextEdit, c => c.EditValue, vm, g => g.Title);
            // The key matches the bound property name Title.
            vm.FieldNames["Title"] = _title.Caption;

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }
    }
}
