/*
 * Shows an access-control event's type, title, source and code in four editors laid out by the
 * designer part, and binds them to an AccessControlSecurityItemEventDetailViewModel. The
 * constructor hooks ViewModelBinding and ViewModelUnbinding. On binding, the source and code
 * captions are picked from the view model's SourceType, the event type is bound to the parent
 * EventViewModel, and the title is bound both ways. Source and code are display-only bindings
 * whose buttons run the view model's commands. On unbinding, every binding is dropped, so each new
 * view model is bound from scratch.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors.Repository;

using Garvanex.Controls;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Common.AccessControl.Code;
using CentralServer;

using static Garvanex.Controls.UiGlobals;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public partial class AccessControlSecurityItemEventDetailView : GarvanexXtraView
    {
        #region Views

        /// <summary>
        /// Grid of AccessControlEventRaw rows with two wrapped 200-wide columns, one for CodeString
        /// and one for Description, limited to one selected row.
        /// </summary>
        public class AccessControlCodeSelectorView : GridSelectorViewBase
        {
            public AccessControlCodeSelectorView()
            {
                // Only the code column gets a comparer: it sorts by displayed text with the
                // default string comparer.
                GridViewBinder
                    .AddColumn(c => c.NewColumn<AccessControlEventRaw, String>(GridColumnType.Wrapped, Resources.Table_Column_Code, 200, x => x.CodeString)
                                     .CompareWith(Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
                    .AddColumn(c => c.NewColumn<AccessControlEventRaw, String>(GridColumnType.Wrapped, Resources.Table_Column_Description, 200, x => x.Description))
                    ;
                _gridView.SingleSelect();
            }
        }
        #endregion

        public AccessControlSecurityItemEventDetailView()
        {
            InitializeComponent();
            // Set after InitializeComponent because the editor does not exist before it. The
            // prompt shows while the event type box is empty.
            _eventType.GarvanexIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;
        }

        /// <summary>
        /// Picks the text shown under the code box from the source's ResourceType. Any type other
        /// than the five listed gets the default text.
        /// </summary>
        private String GetCodeDescription(ResourceType resourceType)
        {
            switch (resourceType)
            {
                case ResourceType.AccessControl:
                    return Resources.AccessControl_Code_Description_access_control;
                case ResourceType.Zone:
                    return Resources.AccessControl_Code_Description_zone;
                case ResourceType.Partition:
                    return Resources.AccessControl_Code_Description_partition;
                case ResourceType.Output:
                    return Resources.AccessControl_Code_Description_output;
                case ResourceType.Door:
                    return Resources.AccessControl_Code_Description_door;
                default:
                    return Resources.AccessControl_Code_Description_default;
            }
        }

        /// <summary>
        /// Same mapping as GetCodeDescription, but it picks the text under the source box.
        /// </summary>
        private String GetSourceDescription(ResourceType resourceType)
        {
            switch (resourceType)
            {
                case ResourceType.AccessControl:
                    return Resources.AccessControl_Source_Description_access_control;
                case ResourceType.Zone:
                    return Resources.AccessControl_Source_Description_zone;
                case ResourceType.Partition:
                    return Resources.AccessControl_Source_Description_partition;
                case ResourceType.Output:
                    return Resources.AccessControl_Source_Description_output;
                case ResourceType.Door:
                    return Resources.AccessControl_Source_Description_door;
                default:
                    return Resources.AccessControl_Source_Description_default;
            }
        }

        private void OnViewModelBinding(Object sender, EventArgs e)
        {
            // Throws InvalidCastException if a different view model type is bound.
            var viewModel = (AccessControlSecurityItemEventDetailViewModel)ViewModel;
            // Both descriptions are read once at bind time and are not bindings. A later change of
            // SourceType leaves them as they were until the next rebind.
            _source.Description = GetSourceDescription(viewModel.SourceType);
            _code.Description = GetCodeDescription(viewModel.SourceType);

            // The event type lives on the parent, not on this view model, so ParentViewModel must
            // be an EventViewModel or the cast throws. The enum is shown through its display-name
            // formatter.
            ControlBindings.AddBinding(_eventType.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, (EventViewModel)viewModel.ParentViewModel, x => x.EventType,
                                       x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_eventType.GarvanexIconTextEditButton.SimpleButton, ((EventViewModel)viewModel.ParentViewModel).SelectEventTypeCommand);
            // The title is the only two-way text binding here; source and code are one-way.
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);            

            // A SourceId of 0 shows the empty-source text instead of a resource name. For example,
            // 0 shows that text, while 42 is formatted with ResourceDisplayNameFormatter.
            ControlBindings.AddOneWayBinding(_source.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel, x => x.SourceId,
                x => x == default(Int32) ? Resources.EventDetailViewModel_SourcetTitle_Empty : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));
            // The icon is recomputed when SourceId changes. A value of 0 clears the image; any
            // other id has its image type looked up in the current session's cache.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_source.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, viewModel, x => x.SourceId,
                x => x == default(Int32) ? null : ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache))
                );
            ControlBindings.AddCommandBinding(_source.GarvanexIconTextEditButton.SimpleButton, viewModel.ChangeSourceCommand);
            // A null AccessControlEvent shows null through ?. instead of throwing.
            ControlBindings.AddOneWayBinding(_code.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel, x => x.AccessControlEvent, x => x?.Description);
            // Unlike the other two buttons, this command is reached through a selector on the view
            // model and is bound with BindingOptions.Visible.
            ControlBindings.AddCommandBinding(_code.GarvanexIconTextEditButton.SimpleButton, viewModel, x => x.SelectAccessControlCodeCommand, BindingOptions.Visible);

            // Stores the code box caption in FieldNames, keyed by the AccessControlEvent property
            // name.
            viewModel.FieldNames[nameof(viewModel.AccessControlEvent)] = _code.Caption;
            // Registered last, with the view model as its data source. Because it goes into
            // ControlBindings, it is removed along with the bindings on unbinding.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        private void OnViewModelUnbinding(Object sender, EventArgs e)
        {
            // Clears every binding, including the error manager, so the next OnViewModelBinding
            // does not stack duplicates.
            ControlBindings.Clear();
        }
    }
}
