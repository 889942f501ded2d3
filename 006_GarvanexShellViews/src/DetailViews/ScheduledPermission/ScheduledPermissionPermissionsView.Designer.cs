using Garvanex.Shell.Views.DetailViews.Shared.Permissions;

namespace Garvanex.Shell.Views.DetailViews.ScheduledPermission
{
    partial class ScheduledPermissionPermissionsView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduledPermissionPermissionsView));
            _tree = new ResourcePermissionTreeListView();
            _permissionsHeader = new Garvanex.Controls.UserControls.GarvanexHeading2();
            ((System.ComponentModel.ISupportInitialize)Panel).BeginInit();
            Panel.SuspendLayout();
            ScrollableControl.Panel.SuspendLayout();
            ScrollableControl.SuspendLayout();
            SuspendLayout();
            // 
            // Panel
            // 
            resources.ApplyResources(Panel, "Panel");
            Panel.Controls.Add(_tree);
            Panel.Controls.Add(_permissionsHeader);
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(ScrollableControl, "ScrollableControl");
            // 
            // _tree
            // 
            resources.ApplyResources(_tree, "_tree");
            _tree.DataSource = null;
            _tree.Name = "_tree";
            _tree.IsInheritedColumnVisible = false;
            // 
            // _permissionsHeader
            // 
            resources.ApplyResources(_permissionsHeader, "_permissionsHeader");
            _permissionsHeader.Name = "_permissionsHeader";
            // 
            // ScheduledPermissionPermissionsView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "ScheduledPermissionPermissionsView";
            ((System.ComponentModel.ISupportInitialize)Panel).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            ScrollableControl.Panel.ResumeLayout(false);
            ScrollableControl.ResumeLayout(false);
            ScrollableControl.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        private ResourcePermissionTreeListView _tree;
        private Garvanex.Controls.UserControls.GarvanexHeading2 _permissionsHeader;
    }
}
