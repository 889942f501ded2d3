/*
 * Code-behind for a bulk-edit view of motion detector settings across several channels. When a
 * view model is attached, the binding handler links each editor to a property of
 * `MotionDetectorEditorViewModel`, hooks the apply and cancel buttons to its commands and
 * registers an error manager. When it is detached, the unbinding handler clears those bindings.
 * The selected update mode drives the mode description and whether the interval, sensitivity and
 * low-resolution editors are shown.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using Garvanex.Infrastructure.Utililities.Controls;

namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel.Pages.MotionDetector
{
    public partial class MotionDetectorEditorView : GarvanexXtraView
    {
        public MotionDetectorEditorView() : base()
        {
            InitializeComponent();
            // The binding handler casts `ViewModel` to this same type, so the two must match.
            this.ViewModelType = typeof(MotionDetectorEditorViewModel);
            ViewModelBinding += MotionDetectorEditorView_ViewModelBinding;
            ViewModelUnbinding += MotionDetectorEditorView_ViewModelUnbinding;
            _applyButton.Click += _applyButton_Click;
            // Column 0 of `_sensitivityTable` holds the track bar, and column 1 holds the numeric
            // text box, as placed in the designer.
            _sensitivityTable.Resize += GarvanexTableLayoutPanel.CreateColumnMinMaxWidthHandler(0, 100, 380, SizeType.Percent, 100);
        }

        void _applyButton_Click(object sender, EventArgs e)
        {
            // Clearing `ActiveControl` moves focus off the editor being typed in, so WinForms
            // validates that control as it leaves.
            this.ActiveControl = null;
        }

        /// <summary>
        /// Maps each update mode to its localized description. It returns null for a null mode or
        /// for any value not listed, which leaves `_mode` with no description.
        /// </summary>
        private static string GetModeDescription(MotionDetectorUpdateMode? mode)
        {
            if (mode.HasValue)
            {
                switch (mode.Value)
                {
                    case MotionDetectorUpdateMode.None:
                        return Resources.MotionDetectorDetailView_MotionDetectorModes_None;
                    case MotionDetectorUpdateMode.Hardware:
                        return Resources.MotionDetectorDetailView_MotionDetectorModes_Hardware;
                    case MotionDetectorUpdateMode.Disabled:
                        return Resources.MotionDetectorDetailView_MotionDetectorModes_Disabled;
                    case MotionDetectorUpdateMode.SoftwareHighAccuracy:
                        return Resources.MotionDetectorDetailView_MotionDetectorModes_SoftwareHA;
                    case MotionDetectorUpdateMode.SoftwareHighPerformance:
                        return Resources.MotionDetectorDetailView_MotionDetectorModes_HP;
                    case MotionDetectorUpdateMode.HardwareOrSoftwareHighAccuracy:
                        return Resources.MotionDetectorDetailView_MotionDetectorModes_HardwareOrSoftwareHighAccuracy;
                    case MotionDetectorUpdateMode.HardwareOrSoftwareHighPerformance:
                        return Resources.MotionDetectorDetailView_MotionDetectorModes_HardwareOrSoftwareHighPerformance;
                }
            }
            return null;
        }

        private void MotionDetectorEditorView_ViewModelBinding(object sender, System.EventArgs e)
        {
            var vm = (MotionDetectorEditorViewModel)this.ViewModel;

            LookupHelpers.BindLookupEditSource(_mode.LookUpEdit.Properties, vm.UpdateModes);
            LookupHelpers.UpdateRowCount(_mode.LookUpEdit.Properties, 10);
            ControlBindings.AddBinding(_mode.LookUpEdit, c => c.EditValue, vm, m => m.UpdateMode);
            ControlBindings.BindIsChanged(_mode.LookUpEdit, vm, m => m.UpdateMode);
            // Runs whenever `UpdateMode` changes. `NoRedraw` wraps the description and three
            // visibility changes so they show together. Visibility reads `IsSensitivityApplicable`
            // from the captured `vm`, not from `m`.
            ControlBindings.AddActionBinding(this, vm, m => m.UpdateMode, (c, m) =>
                {
                    using (this.NoRedraw())
                    {
                        _mode.Description = GetModeDescription(m.UpdateMode);
                        _timeInterval.Visible = vm.IsSensitivityApplicable;
                        _sensitivityWrapper.Visible = vm.IsSensitivityApplicable;
                        _useLowResolution.Visible = vm.IsSensitivityApplicable;
                    }
                });

            ControlBindings.AddBinding(_timeInterval.TextEdit, c => c.EditValue, vm, m => m.MdMinimalFrameInterval);
            ControlBindings.BindIsChanged(_timeInterval.TextEdit, vm, m => m.MdMinimalFrameInterval);


            // The track bar is bound to `MdSensitivity2`, while the text box below is bound to
            // `MdSensitivity`. This view does not link the two to each other.
            ControlBindings.AddBinding(_sensitivityTrackBar, c => c.EditValue, vm, m => m.MdSensitivity2);
            ControlBindings.BindIsChanged(_sensitivityTrackBar, vm, m => m.MdSensitivity2);

            // The converter runs on values coming from the text box. Null becomes an empty `int?`.
            // Other text goes through `int.Parse`, which throws on non-numeric text. The result
            // must lie within the track bar's `Minimum` and `Maximum`. For example, "1500" fails,
            // since the designer sets `Maximum` to 1000.
            ControlBindings.AddBinding(_sensitivity, c => c.EditValue, vm, m => m.MdSensitivity, null, o =>
                {
                    if (o == null)
                    {
                        return new int?();
                    }
                    else
                    {
                        int val = int.Parse(o.ToString());
                        if (!Garvanex.Infrastructure.Validation.ValidationHelpers.IsInRange(val, _sensitivityTrackBar.Properties.Minimum, _sensitivityTrackBar.Properties.Maximum))
                        {
                            // The message inserts the fixed numbers 0 and 1000, not the track bar
                            // limits, and replaces "{FieldName}" with the wrapper caption.
                            throw new Exception(string.Format(Resources.GenericValidation_FieldMustBeInRange_ErrorFormat, 0, 1000).Replace("{FieldName}", _sensitivityWrapper.Caption));
                        }
                        return val;
                    }
                });
            ControlBindings.BindIsChanged(_sensitivity, vm, m => m.MdSensitivity);

            ControlBindings.AddBinding(_useLowResolution.CheckEdit, c => c.EditValue, vm, m => m.MdUseLowResolutionStream);
            ControlBindings.BindIsChanged(_useLowResolution.CheckEdit, vm, m => m.MdUseLowResolutionStream);

            ControlBindings.AddCommandBinding(this._applyButton, vm, m => m.ApplyCommand);
            ControlBindings.AddCommandBinding(this._cancelButton, vm, m => m.CancelCommand);
            // `ItemCount` 12 shows as "12 items". This text is built here rather than read from
            // resources.
            ControlBindings.AddOneWayBinding(this._countLabel, x => x.Text, vm, x => x.ItemCount, x => String.Format("{0} items", x));
            // The whole view, including both buttons, is enabled or disabled by `IsEnabled`.
            ControlBindings.AddOneWayBinding(this, x => x.Enabled, vm, x => x.IsEnabled, x => x);
            
            // Stores the sensitivity caption under the property name in the view model's
            // `FieldNames`, the same caption used in the range error above.
            vm.FieldNames["MdSensitivity"] = _sensitivityWrapper.Caption;
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.ViewModel });
        }

        private void MotionDetectorEditorView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes the bindings held in `ControlBindings`, so binding again does not stack a
            // second set on the same controls.
            this.ControlBindings.Clear();
        }
    }
}
