#region Using Directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using CentralServer;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.Controls;
using Garvanex.Shell.Properties;
using DevExpress.XtraSplashScreen;

#endregion Using Directives

namespace Garvanex.Shell.Views.DetailViews.Action
{

    public class BolidOrionActionDetailView : GarvanexXtraView
    {

        #region Windows Form Designer Generated Code

        public BolidOrionActionDetailView()
        {
            InitializeComponent();

            _actionType.GarvanexIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;

            LookupHelpers.DefaultUi( _code.LookUpEdit.Properties );
            LookupHelpers.FormatForLookupEntry( _code.LookUpEdit.Properties );

            _code.LookUpEdit.HandleEmptyText = true;
            _code.LookUpEdit.HandleNotInList = true;

            ViewModelBinding += BolidOrionActionDetailView_ViewModelBinding;
            ViewModelUnbinding += BolidOrionActionDetailView_ViewModelUnbinding;
        }

        private void BolidOrionActionDetailView_ViewModelBinding( object sender, System.EventArgs e )
        {
            BolidOrionActionDetailViewModel myViewModel = (BolidOrionActionDetailViewModel) ViewModel;

            ControlBindings.AddBinding(
                _actionType.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, (ActionViewModel) myViewModel.ParentViewModel, x => x.ActionType, x => x.FormatWith( Globals.Formatters.EnumDisplayNameFormatter )
            );

            ControlBindings.AddCommandBinding( _actionType.GarvanexIconTextEditButton.SimpleButton, ((ActionViewModel) myViewModel.ParentViewModel).SelectActionTypeCommand );

            ControlBindings.AddBinding(
                _title.TextEdit, x=>x.EditValue, myViewModel, x=>x.Title
            );

            ControlBindings.BindResourceId( _source.GarvanexIconTextEditButton.IconTextEdit, myViewModel, x => x.TargetId );
            ControlBindings.AddCommandBinding( _source.GarvanexIconTextEditButton.SimpleButton, myViewModel.ChangeTargetCommand );

            _code.LookUpEdit.Properties.DataSource = myViewModel.Codes.ToLookupEntryList( Globals.Formatters.EnumDisplayNameFormatter );
            ControlBindings.AddBinding(
                _code.LookUpEdit, x => x.EditValue, myViewModel, x => x.Code
            );

            myViewModel.FieldNames["Code"] = _code.Caption;
            myViewModel.FieldNames["TargetId"] = _source.Caption;
     
            ControlBindings.Register( new DxPropertyErrorManager( this ) { DataSource = ViewModel } );
        }

        private void BolidOrionActionDetailView_ViewModelUnbinding( object sender, System.EventArgs e )
        {
            ControlBindings.Clear();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BolidOrionActionDetailView));
            Scrollable = new GarvanexScrollableControl();
            Panel = new GarvanexPanel();
            Table = new GarvanexTableLayoutPanel();
            _code = new GarvanexLookupEditBox();
            _source = new GarvanexIconEditBox();
            _title = new GarvanexTextBox();
            _actionType = new GarvanexIconEditBox();
            Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Panel)).BeginInit();
            Panel.SuspendLayout();
            Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_source.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_title.TextEditProperties)).BeginInit();
            SuspendLayout();
            // 
            // Scrollable
            // 
            Scrollable.Panel.Controls.Add(Panel);
            resources.ApplyResources(Scrollable, "Scrollable");
            Scrollable.Name = "Scrollable";
            Scrollable.TabStop = false;
            // 
            // Panel
            // 
            resources.ApplyResources(Panel, "Panel");
            Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            Panel.ContentImageOffset = new Point(0, 0);
            Panel.Controls.Add(Table);
            Panel.Name = "Panel";
            // 
            // Table
            // 
            resources.ApplyResources(Table, "Table");
            Table.Controls.Add(_code, 0, 3);
            Table.Controls.Add(_source, 0, 2);
            Table.Controls.Add(_title, 0, 1);
            Table.Controls.Add(_actionType, 0, 0);
            Table.Name = "Table";
            // 
            // _code
            // 
            resources.ApplyResources(_code, "_code");
            _code.EditMaximumSize = new Size(380, 0);
            _code.Name = "_code";
            // 
            // _source
            // 
            resources.ApplyResources(_source, "_source");
            _source.EditMaximumSize = new Size(380, 0);
            _source.IconTextEditButtonMaximumSize = new Size(0, 0);
            _source.IconTextEditProperties.Image = null;
            _source.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            _source.IconTextEditProperties.ReadOnly = true;
            _source.IsButtonVisible = true;
            _source.Name = "_source";
            // 
            // _title
            // 
            resources.ApplyResources(_title, "_title");
            _title.EditMaximumSize = new Size(380, 0);
            _title.Name = "_title";
            // 
            // _actionType
            // 
            resources.ApplyResources(_actionType, "_actionType");
            _actionType.EditMaximumSize = new Size(380, 0);
            _actionType.Name = "_actionType";
            // 
            // BolidOrionActionDetailView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(Scrollable);
            Name = "BolidOrionActionDetailView";
            Scrollable.ResumeLayout(false);
            Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(Panel)).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            Table.ResumeLayout(false);
            Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_source.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_title.TextEditProperties)).EndInit();
            ResumeLayout(false);
        }

        #endregion Windows Form Designer Generated Code

        private IContainer components;
        private GarvanexScrollableControl Scrollable;
        private GarvanexPanel Panel;
        private GarvanexTableLayoutPanel Table;
        private GarvanexIconEditBox _source;
        private GarvanexTextBox _title;
        protected GarvanexIconEditBox _actionType;
        private GarvanexLookupEditBox _code;
    }

}
