/*
 * Displays and edits one GarvanexRule in a WinForms view. The constructor styles the controls and
 * sets up the event lookup. The binding handler connects the controls to the rule, and the
 * unbinding handler runs when the rule is detached. When the view is validating, an incomplete
 * rule shows a warning and cancels validation. IEditor.Accept calls Validate so callers can check
 * the rule before moving on.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Data.VideoAnalytics;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common.TokenEdit;
using Garvanex.Shell.Views.DetailViews.Channel.Editors.Elements;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    public partial class RulePropertiesView : GarvanexXtraView, IEditor
    {
        public RulePropertiesView()
        {
            // Must run first, because every line below configures controls that
            // InitializeComponent creates.
            InitializeComponent();

            // Hooking these events here means controls are only connected to data while a rule is
            // attached.
            ViewModelType = typeof(GarvanexRule);
            ViewModelBinding += RulePropertiesView_ViewModelBinding;
            ViewModelUnbinding += RulePropertiesView_ViewModelUnbinding;

            _eventId.LookUpEdit.Properties.ValidateOnEnterKey = true;
            LookupHelpers.DefaultUi(_eventId.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_eventId.LookUpEdit.Properties);
            _eventId.LookUpEdit.HandleEmptyText = true;
            _eventId.LookUpEdit.HandleNotInList = true;

            Validating += RulePropertiesView_Validating;
            _header.HtmlImages = UiGlobals.ImageStore16.ImageCollection;
            _type.HtmlImages = UiGlobals.ImageStore16.ImageCollection;
            _table.LineWidth = 0.2F;
            _table.LineColor = UiGlobals.DisabledTextColor.ChangeColorBrightness(0.9F);
            _table.DrawLines = true;
            _eventId.LookUpEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // The designer adds a single button to this lookup, so index 0 is that button; hiding
            // it leaves typing as the only way to enter an event.
            _eventId.LookUpEdit.Properties.Buttons[0].Visible = false;
            _classes.TokenEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _classes.TokenEdit.Properties.UseReadOnlyAppearance = false;
            _classes.Button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            _classes.Button.Padding = new System.Windows.Forms.Padding(0);
        }

        private void RulePropertiesView_Validating(object sender, CancelEventArgs e)
        {
            // With no rule attached there is nothing to check, and validation is not cancelled.
            if (!IsBound)
                return;

            var rule = (GarvanexRule) ViewModel;
            rule.Validate();
            if (!rule.IsValid)
            {
                DialogUtils.ShowWarning("Item is not saved.",
                    "You need to complete the editing of the selected item to proceed. ", "Warning");
                // Cancelling keeps the user in this view until the rule validates.
                e.Cancel = true;
            }
        }

        private void RulePropertiesView_ViewModelBinding(object sender, EventArgs e)
        {
            var brVm = (GarvanexRule) ViewModel;

            ControlBindings.AddOneWayBinding(_type, l => l.Text, brVm, c => c.Type);
            
            ControlBindings.AddBinding(_title.TextEdit, c => c.Text, brVm, c => c.Title, null, null,
                DataSourceUpdateMode.OnPropertyChanged);

            var source = brVm.Source;
            // Maps the source's item type to a zone type: Line gives Line, Zone gives Zone, and
            // any other item type gives null.
            var zoneType = source.ItemType == ItemType.Line
                ? ZoneType.Line
                : source.ItemType == ItemType.Zone
                    ? ZoneType.Zone
                    : (ZoneType?) null;

            // Only events whose ZoneType equals that value are offered. For example, a Line source
            // lists only line events, and a source of another kind lists only events whose
            // ZoneType is null. The list is built once per bind.
            var sourceLookupEntries = new BindingList<ILookupEntry>(EventId.Events
                .Where(x => x.ZoneType == zoneType)
                .ToList()
                .ToLookupEntryList(x => x.Id, x => x.Title));
            
            _eventId.LookUpEdit.Properties.DataSource = sourceLookupEntries;
            
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_source.GarvanexIconTextEditButton.IconTextEdit,
                c => c.EditValue, brVm, c => c.Source, x => source.Title);

            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_source.GarvanexIconTextEditButton.IconTextEdit,
                c => c.Image, brVm, c => c.Source, x => source.ImageType.GetImage16());

            ControlBindings.AddBinding(_eventId.LookUpEdit, c => c.EditValue, brVm, c => c.EventId, null, null,
                DataSourceUpdateMode.OnPropertyChanged, false);

            // One-way binding, so the choices come from the analytics view model and are never
            // written back.
            ControlBindings.AddOneWayBinding(_classes, l => l.DataSource, brVm.VideoAnalyticsViewModel,
                c => c.AvailableClasses);
            
            ControlBindings.AddBinding(_classes, c => c.SelectedItems, brVm, c => c.Classes, null, null,
                DataSourceUpdateMode.OnPropertyChanged, false);
            
            ControlBindings.AddCommandBinding(_delete, brVm.DeleteCommand, BindingOptions.ValidateValueStack);

            // Shows the rule's property errors on the bound controls.
            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });
        }
        
        private void RulePropertiesView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Runs when the rule is detached and drops the bindings made in the binding handler.
            ControlBindings.Clear();
        }


       /// <summary>
       /// Left empty; the displayed values come only from the bindings.
       /// </summary>
       void IEditor.Refresh()
        {
        }

        void IEditor.Accept()
        {
            // Runs form validation, which can reach the Validating handler above.
            Validate();
        }

        private void garvanexSimpleButton1_Click_1(object sender, EventArgs e)
        {
            // The token box is read-only and its own button is hidden in the designer, so this
            // separate button is the way to open the class picker.
            _classes.ShowPopup();
        }
    }
}
