/*
 * Detail page that edits an access control configuration's title, type and merge flag, and hosts a
 * nested view for its configuration model. The page holds no data of its own. When bound, it takes
 * the parent view model from its page view model, fills the type lookup from the parent's type
 * list, binds each editor to a parent property, records field captions and registers an error
 * manager. Unbinding detaches the lookup list and clears every binding, so a later bind starts
 * from an empty binding set.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using static Garvanex.Controls.UiGlobals;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using System;
using System.Windows;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig
{
    /// <summary>
    /// Access control configuration detail page.
    /// </summary>
    public partial class AccessControlConfigDetailPageView : GarvanexXtraView
    {
        /// <summary>
        /// .ctor.
        /// </summary>
        public AccessControlConfigDetailPageView()
        {
            InitializeComponent();
            
            // The page's own view model is a GarvanexPageViewModel. All data comes from its parent,
            // which must be an AccessControlConfigViewModel or the cast in OnViewModelBinding
            // throws.
            ViewModelType = typeof(GarvanexPageViewModel);
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += AccessControlConfigDetailPageView_ViewModelUnbinding;

            _type.LookUpEdit.Properties.DefaultUi();
            _type.LookUpEdit.Properties.FormatForLookupEntry();
            _type.LookUpEdit.HandleEmptyText = true;
            _type.LookUpEdit.HandleNotInList = true;
            _placeHolder.AutoSize = true;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var parentViewModel = (AccessControlConfigViewModel)((GarvanexPageViewModel)ViewModel).ParentViewModel;

            // The type list is set before the bindings below, so the lookup already holds its
            // entries when the bound AccessControlType value arrives.
            _type.LookUpEdit.Properties.DataSource = parentViewModel
                .AccessControlTypeList
                .ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);

            ControlBindings.AddBinding(_title.Edit, x => x.EditValue, parentViewModel, x => x.Title);
            ControlBindings.AddBinding(_type.Edit, x => x.EditValue,
                parentViewModel, x => x.AccessControlType);
            // The type editor is enabled only while the parent reports IsNew, so an existing
            // configuration's type cannot be changed.
            ControlBindings.AddBinding(_type.Edit, x => x.Enabled, parentViewModel, x => x.IsNew);

            // One-way only: the placeholder shows the parent's ConfigModel as its view model, and
            // nothing is written back through this binding.
            ControlBindings.AddOneWayBinding(_placeHolder, x => x.ViewModel, parentViewModel, x => x.ConfigModel);

            ControlBindings.AddBinding(_merge.Edit, x => x.EditValue,
                parentViewModel, x => x.MergeDoors);
            

            // Stores each visible caption under the property's member name, so the parent can find
            // the on-screen label for Title and MergeDoors.
            parentViewModel.FieldNames[Conversion.GetMemberName<AccessControlConfigViewModel>(x => x.Title)] = _title.Caption;
            parentViewModel.FieldNames[Conversion.GetMemberName<AccessControlConfigViewModel>(x => x.MergeDoors)] = _merge.Caption;

            // The error manager is added to the same ControlBindings set that the unbinding
            // handler clears.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = parentViewModel });
        }

        private void AccessControlConfigDetailPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Detaches the lookup from the parent's list before the bindings are cleared.
            _type.LookUpEdit.Properties.DataSource = null;

            ControlBindings.Clear();
        }
    }
}
