/*
 * Shows and edits a channel's motion-detection settings: the detection mode, interval,
 * sensitivity, low-resolution stream option and an exclusion-grid button. The view model must be
 * assigned through ViewModel before the control loads, because OnLoad binds every control to it
 * and then attaches the error display. Changing Mode in the view model updates the mode
 * description and shows or hides the other settings. Sensitivity has two editors: the slider
 * writes Sensitivity2 and the text box writes Sensitivity.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
	public class MotionDetectorDetailView : DetailPageView
	{
		#region Property Declarations

		public override object ViewModel
		{
			get
			{
				return this._viewModel;
			}
			set
			{
				// The cast throws InvalidCastException for any object that is not a
				// MotionDetectorDetailViewModel; null passes through and later makes BindViewModel
				// fail.
				this._viewModel = (MotionDetectorDetailViewModel)value;
			}
		}

		#endregion Property Declarations

		#region Field Declarations

        #region Fields

		private MotionDetectorDetailViewModel _viewModel;
		private IContainer components;
		private GarvanexTableLayoutPanel _table;
		private GarvanexCheckBox _isLowResolutionCheckbox;
		private GarvanexTextBox _timeIntervalDetailedTextbox;
		private GarvanexLookupEditBox _modelBox;
		private GarvanexTableLayoutPanel tableLayoutPanel1;
		private GarvanexWrapper _sensitivityWrapper;
		private GarvanexSimpleButton _exclusionGrid;
		private GarvanexTableLayoutPanel _sensitivityTable;
		private GarvanexTrackBarControl _sensitivityTrackBar;
		private GarvanexTextEdit _sensitivity;

        #endregion Fields

		#endregion Field Declarations

		#region Constructor

		public MotionDetectorDetailView()
		{
			InitializeComponent();
			// This runs after InitializeComponent because the sensitivity table only exists once
			// that method has created it.
			this._sensitivityTable.Resize += GarvanexTableLayoutPanel.CreateColumnMinMaxWidthHandler(0, 100f, 380f, SizeType.Percent, 100f, -1, false);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			BindViewModel();
			// Created after the bindings are in place and pointed at the same view model, so that
			// view model's validation errors are shown on this view's controls.
			DxPropertyErrorManager dxPropertyErrorManager = new DxPropertyErrorManager(this);
			dxPropertyErrorManager.DataSource = _viewModel;
		}

		#endregion Constructor

		#region Private Methods

		#region BindViewModel

		private void BindViewModel()
		{
			LookupHelpers.BindLookupEditSource(_modelBox.LookUpEdit.Properties, this._viewModel.ApplicableModes);
			// Sets the mode drop-down to 10 rows.
			LookupHelpers.UpdateRowCount(_modelBox.LookUpEdit.Properties, 10);

			ControlBindings.AddBinding(this._modelBox.LookUpEdit,
									   c => c.EditValue,
									   this._viewModel,
									   v => v.Mode);

			ControlBindings.AddBinding(this._timeIntervalDetailedTextbox.TextEdit,
									   c => c.Text,
									   this._viewModel,
									   v => v.Interval);

			ControlBindings.AddBinding(this._sensitivityTrackBar,
									   c => c.Value,
									   this._viewModel,
									   v => v.Sensitivity2);

			ControlBindings.AddBinding(this._isLowResolutionCheckbox.CheckEdit,
									   c => c.EditValue,
									   this._viewModel,
									   v => v.IsUseLowResolutionStream);


			ControlBindings.AddBinding(this._sensitivity,
									   c => c.EditValue,
									   this._viewModel,
									   v => v.Sensitivity,
									   null,
									   o =>
									   {
										   if (o == null)
											   return 0;
										   else
										   {
											   // int.Parse throws on non-numeric or overflowing
											   // text such as "12a", which fails the binding. A
											   // number out of the slider's range reaches the view
											   // model, whose range rule shows its message.
											   var value = int.Parse(o.ToString());
											   return value;
										   }
									   });

			// Runs when Mode changes, so the description and the visible fields always follow the
			// current mode.
			ControlBindings.AddActionBinding(this,
											_viewModel,
											v => v.Mode,
											(c, m) =>
											{
												// Groups the description change and the four
												// visibility changes so they are drawn together.
												using (this.NoRedraw())
												{
													_modelBox.Description = GetModeDescription(m.Mode);

													// A single flag controls all four settings, so they
													// are always shown or hidden together.
													_timeIntervalDetailedTextbox.Visible = m.IsSensitivityApplicable;
													_sensitivityWrapper.Visible = m.IsSensitivityApplicable;
													_isLowResolutionCheckbox.Visible = m.IsSensitivityApplicable;
													_exclusionGrid.Visible = m.IsSensitivityApplicable;
												}
											});

			ControlBindings.AddCommandBinding(_exclusionGrid,
											  _viewModel.ShowMotionExclusionGridCommand,
											  BindingOptions.None);

			// Gives the view model the sensitivity group's caption as the display name for its
			// Sensitivity field.
			_viewModel.FieldNames["Sensitivity"] = this._sensitivityWrapper.Caption;


		}

		/// <summary>
		/// Maps a mode to its resource text; any mode without a case returns an empty string, which
		/// clears the description. SoftwareHP uses the resource whose name ends in _HP.
		/// </summary>
		private static string GetModeDescription(CentralServer.MotionDetectorModes mode)
		{
			switch (mode)
			{
				case CentralServer.MotionDetectorModes.Hardware:
					return Properties.Resources.MotionDetectorDetailView_MotionDetectorModes_Hardware;
				case CentralServer.MotionDetectorModes.Disabled:
					return Properties.Resources.MotionDetectorDetailView_MotionDetectorModes_Disabled;
				case CentralServer.MotionDetectorModes.SoftwareHA:
					return Properties.Resources.MotionDetectorDetailView_MotionDetectorModes_SoftwareHA;
				case CentralServer.MotionDetectorModes.SoftwareHP:
					return Properties.Resources.MotionDetectorDetailView_MotionDetectorModes_HP;

                default:
					return string.Empty;
			}
		}
		#endregion BindViewModel

		#endregion Private Methods

		#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary> 
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion Dispose

		#region Component Designer generated code

		/// <summary>
		/// Rows of _table: mode 0, interval 1, sensitivity 2, low resolution 3, exclusion grid 4.
		/// The slider's maximum is 1000, with ticks every 10 and labels at steps of 100 from 100 to
		/// 1000.
		/// </summary>
		private void InitializeComponent()
		{
			TrackBarLabel trackBarLabel1 = new TrackBarLabel();
			TrackBarLabel trackBarLabel2 = new TrackBarLabel();
			TrackBarLabel trackBarLabel3 = new TrackBarLabel();
			TrackBarLabel trackBarLabel4 = new TrackBarLabel();
			TrackBarLabel trackBarLabel5 = new TrackBarLabel();
			TrackBarLabel trackBarLabel6 = new TrackBarLabel();
			TrackBarLabel trackBarLabel7 = new TrackBarLabel();
			TrackBarLabel trackBarLabel8 = new TrackBarLabel();
			TrackBarLabel trackBarLabel9 = new TrackBarLabel();
			TrackBarLabel trackBarLabel10 = new TrackBarLabel();
			TrackBarLabel trackBarLabel11 = new TrackBarLabel();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MotionDetectorDetailView));
			this._sensitivityWrapper = new GarvanexWrapper();
			this._sensitivityTable = new GarvanexTableLayoutPanel();
			this._sensitivityTrackBar = new GarvanexTrackBarControl();
			this._table = new GarvanexTableLayoutPanel();
			this._isLowResolutionCheckbox = new GarvanexCheckBox();
			this._timeIntervalDetailedTextbox = new GarvanexTextBox();
			this._modelBox = new GarvanexLookupEditBox();
			this._exclusionGrid = new GarvanexSimpleButton();
			this.tableLayoutPanel1 = new GarvanexTableLayoutPanel();
			this._sensitivity = new GarvanexTextEdit();
			((ISupportInitialize)(this.Panel)).BeginInit();
			this.Panel.SuspendLayout();
			this.ScrollableControl.Panel.SuspendLayout();
			this.ScrollableControl.SuspendLayout();
			this._sensitivityWrapper.Panel.SuspendLayout();
			this._sensitivityWrapper.SuspendLayout();
			this._sensitivityTable.SuspendLayout();
			((ISupportInitialize)(this._sensitivityTrackBar)).BeginInit();
			((ISupportInitialize)(this._sensitivityTrackBar.Properties)).BeginInit();
			this._table.SuspendLayout();
			((ISupportInitialize)(this._isLowResolutionCheckbox.CheckEditProperties)).BeginInit();
			((ISupportInitialize)(this._timeIntervalDetailedTextbox.TextEditProperties)).BeginInit();
			((ISupportInitialize)(this._sensitivity.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// Panel
			// 
			this.Panel.Controls.Add(this._table);
			this.Panel.Controls.Add(this.tableLayoutPanel1);
			resources.ApplyResources(this.Panel, "Panel");
			// 
			// ScrollableControl
			// 
			resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
			// 
			// _sensitivityWrapper
			// 
			resources.ApplyResources(this._sensitivityWrapper, "_sensitivityWrapper");
			this._sensitivityWrapper.Name = "_sensitivityWrapper";
			// 
			// _sensitivityWrapper.Panel
			// 
			resources.ApplyResources(this._sensitivityWrapper.Panel, "_sensitivityWrapper.Panel");
			this._sensitivityWrapper.Panel.Controls.Add(this._sensitivityTable);
			this._sensitivityWrapper.Panel.Name = "Panel";
			this._sensitivityWrapper.PanelDockStyle = null;
			// 
			// _sensitivityTable
			// 
			resources.ApplyResources(this._sensitivityTable, "_sensitivityTable");
			this._sensitivityTable.Controls.Add(this._sensitivityTrackBar, 0, 0);
			this._sensitivityTable.Controls.Add(this._sensitivity, 1, 0);
			this._sensitivityTable.LineColor = Color.Empty;
			this._sensitivityTable.LineWidth = 0F;
			this._sensitivityTable.Name = "_sensitivityTable";
			// 
			// _sensitivityTrackBar
			// 
			resources.ApplyResources(this._sensitivityTrackBar, "_sensitivityTrackBar");
			this._sensitivityTrackBar.Name = "_sensitivityTrackBar";
			this._sensitivityTrackBar.Properties.AutoSize = false;
			this._sensitivityTrackBar.Properties.LabelAppearance.Options.UseTextOptions = true;
			this._sensitivityTrackBar.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
			resources.ApplyResources(trackBarLabel1, "trackBarLabel1");
			resources.ApplyResources(trackBarLabel2, "trackBarLabel2");
			trackBarLabel2.Value = 100;
			resources.ApplyResources(trackBarLabel3, "trackBarLabel3");
			trackBarLabel3.Value = 200;
			resources.ApplyResources(trackBarLabel4, "trackBarLabel4");
			trackBarLabel4.Value = 300;
			resources.ApplyResources(trackBarLabel5, "trackBarLabel5");
			trackBarLabel5.Value = 400;
			resources.ApplyResources(trackBarLabel6, "trackBarLabel6");
			trackBarLabel6.Value = 500;
			resources.ApplyResources(trackBarLabel7, "trackBarLabel7");
			trackBarLabel7.Value = 600;
			resources.ApplyResources(trackBarLabel8, "trackBarLabel8");
			trackBarLabel8.Value = 700;
			resources.ApplyResources(trackBarLabel9, "trackBarLabel9");
			trackBarLabel9.Value = 800;
			resources.ApplyResources(trackBarLabel10, "trackBarLabel10");
			trackBarLabel10.Value = 900;
			resources.ApplyResources(trackBarLabel11, "trackBarLabel11");
			trackBarLabel11.Value = 1000;
			this._sensitivityTrackBar.Properties.Labels.AddRange(new TrackBarLabel[] {
				trackBarLabel1,
				trackBarLabel2,
				trackBarLabel3,
				trackBarLabel4,
				trackBarLabel5,
				trackBarLabel6,
				trackBarLabel7,
				trackBarLabel8,
				trackBarLabel9,
				trackBarLabel10,
				trackBarLabel11});
			this._sensitivityTrackBar.Properties.LookAndFeel.SkinName = "GARVANEX Default";
			this._sensitivityTrackBar.Properties.Maximum = 1000;
			this._sensitivityTrackBar.Properties.ShowLabels = true;
			this._sensitivityTrackBar.Properties.ShowValueToolTip = true;
			this._sensitivityTrackBar.Properties.TickFrequency = 10;
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.Controls.Add(this._sensitivityWrapper, 0, 2);
			this._table.Controls.Add(this._isLowResolutionCheckbox, 0, 3);
			this._table.Controls.Add(this._timeIntervalDetailedTextbox, 0, 1);
			this._table.Controls.Add(this._modelBox, 0, 0);
			this._table.Controls.Add(this._exclusionGrid, 0, 4);
			this._table.LineColor = Color.Empty;
			this._table.LineWidth = 0F;
			this._table.Name = "_table";
			// 
			// _isLowResolutionCheckbox
			// 
			resources.ApplyResources(this._isLowResolutionCheckbox, "_isLowResolutionCheckbox");
			this._isLowResolutionCheckbox.Checked = false;
			this._isLowResolutionCheckbox.CheckEditProperties.Caption = resources.GetString("_isLowResolutionCheckbox.CheckEditProperties.Caption");
			this._isLowResolutionCheckbox.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._isLowResolutionCheckbox.IsDescriptionVisible = true;
			this._isLowResolutionCheckbox.Name = "_isLowResolutionCheckbox";
			// 
			// _timeIntervalDetailedTextbox
			// 
			resources.ApplyResources(this._timeIntervalDetailedTextbox, "_timeIntervalDetailedTextbox");
			this._timeIntervalDetailedTextbox.EditMaximumSize = new Size(380, 0);
			this._timeIntervalDetailedTextbox.Name = "_timeIntervalDetailedTextbox";
			// 
			// _modelBox
			// 
			resources.ApplyResources(this._modelBox, "_modelBox");
			this._modelBox.EditMaximumSize = new Size(380, 0);
			this._modelBox.Name = "_modelBox";
			// 
			// _exclusionGrid
			// 
			resources.ApplyResources(this._exclusionGrid, "_exclusionGrid");
			this._exclusionGrid.GarvanexControlProperties.ControlStyle = ControlStyleKind.Button;
			this._exclusionGrid.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Button;
			this._exclusionGrid.Name = "_exclusionGrid";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.LineColor = Color.Empty;
			this.tableLayoutPanel1.LineWidth = 0F;
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// _sensitivity
			// 
			this._sensitivity.GarvanexControlProperties.ControlStyle = ControlStyleKind.TextEdit;
			this._sensitivity.GarvanexControlProperties.UiStyleConrtollerStyle = Style.TextEdit;
			resources.ApplyResources(this._sensitivity, "_sensitivity");
			this._sensitivity.Name = "_sensitivity";
			// 
			// MotionDetectorDetailView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "MotionDetectorDetailView";
			((ISupportInitialize)(this.Panel)).EndInit();
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.ScrollableControl.Panel.ResumeLayout(false);
			this.ScrollableControl.Panel.PerformLayout();
			this.ScrollableControl.ResumeLayout(false);
			this.ScrollableControl.PerformLayout();
			this._sensitivityWrapper.Panel.ResumeLayout(false);
			this._sensitivityWrapper.Panel.PerformLayout();
			this._sensitivityWrapper.ResumeLayout(false);
			this._sensitivityWrapper.PerformLayout();
			this._sensitivityTable.ResumeLayout(false);
			this._sensitivityTable.PerformLayout();
			((ISupportInitialize)(this._sensitivityTrackBar.Properties)).EndInit();
			((ISupportInitialize)(this._sensitivityTrackBar)).EndInit();
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((ISupportInitialize)(this._isLowResolutionCheckbox.CheckEditProperties)).EndInit();
			((ISupportInitialize)(this._timeIntervalDetailedTextbox.TextEditProperties)).EndInit();
			((ISupportInitialize)(this._sensitivity.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion Component Designer generated code
    }
}
