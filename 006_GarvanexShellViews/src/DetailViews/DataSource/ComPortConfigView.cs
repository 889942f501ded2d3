/*
 * Lays out five captioned editors for a serial port's settings and binds them to a
 * ComPortConfigViewModel. The constructor stacks the editors, fills the parity and stop-bit
 * lookups from the System.IO.Ports enums, and hooks the binding events. Binding connects each
 * editor to its view-model property, gives the view model the captions of the text fields, and
 * registers an error manager over the view model. Unbinding clears every control binding, so
 * binding to the next view model starts from nothing.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Extensions;

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    /// <summary>
    /// Shows a <see cref="ComPortConfigViewModel"/>: the port's name, speed, data bits, parity and
    /// stop bits, one under the other.
    /// </summary>
    public class ComPortConfigView : GarvanexXtraView
    {
        /// <summary>
        /// The editors are created once with the view and reused for every view model bound to it.
        /// </summary>
        private readonly GarvanexTextBox _portName = new GarvanexTextBox { IsDescriptionVisible = false, Name = "_portName", Caption = "Port", Dock = DockStyle.Top };
        private readonly GarvanexTextBox _baudRate = new GarvanexTextBox { IsDescriptionVisible = false, Name = "_baudRate", Caption = "Baud rate", Dock = DockStyle.Top };
        private readonly GarvanexTextBox _dataBits = new GarvanexTextBox { IsDescriptionVisible = false, Name = "_dataBits", Caption = "Data bits", Dock = DockStyle.Top };
        private readonly GarvanexLookupEditBox _parity = new GarvanexLookupEditBox { IsDescriptionVisible = false, Name = "_parity", Caption = "Parity", Dock = DockStyle.Top };
        private readonly GarvanexLookupEditBox _stopBits = new GarvanexLookupEditBox { IsDescriptionVisible = false, Name = "_stopBits", Caption = "Stop bits", Dock = DockStyle.Top };

        public ComPortConfigView()
        {
            // The view grows to the height of its five top-docked editors.
            AutoSize = true;
            // Docked to the top in reverse order, so the port comes first.
            Controls.Add(_stopBits);
            Controls.Add(_parity);
            Controls.Add(_dataBits);
            Controls.Add(_baudRate);
            Controls.Add(_portName);
            // Capped as on the other pages, so the lookups' buttons stay on the page.
            _portName.EditMaximumSize = _baudRate.EditMaximumSize = _dataBits.EditMaximumSize = new System.Drawing.Size(380, 0);
            _parity.EditMaximumSize = _stopBits.EditMaximumSize = new System.Drawing.Size(380, 0);
            _parity.LookUpEdit.Properties.FormatForLookupEntry();
            // Every Parity member is listed (None, Odd, Even, Mark and Space), each shown through
            // the enum display-name formatter.
            _parity.LookUpEdit.Properties.DataSource = Enum.GetValues(typeof(Parity)).Cast<Parity>().ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
            _stopBits.LookUpEdit.Properties.FormatForLookupEntry();
            // Enum.GetValues returns every StopBits member, so StopBits.None is offered along with
            // One, Two and OnePointFive.
            _stopBits.LookUpEdit.Properties.DataSource = Enum.GetValues(typeof(StopBits)).Cast<StopBits>().ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);

            ViewModelBinding += OnViewModelBinding;
            // Without this Clear, binding the view again would add a second set of bindings on top
            // of the first.
            ViewModelUnbinding += (s, e) => ControlBindings.Clear();
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws unless the bound view model is a ComPortConfigViewModel.
            var viewModel = (ComPortConfigViewModel)ViewModel;
            ControlBindings.AddBinding(_portName.TextEdit, x => x.EditValue, viewModel, x => x.PortName);
            ControlBindings.AddBinding(_baudRate.TextEdit, x => x.EditValue, viewModel, x => x.BaudRate);
            ControlBindings.AddBinding(_dataBits.TextEdit, x => x.EditValue, viewModel, x => x.DataBits);
            ControlBindings.AddBinding(_parity.LookUpEdit, x => x.EditValue, viewModel, x => x.Parity);
            ControlBindings.AddBinding(_stopBits.LookUpEdit, x => x.EditValue, viewModel, x => x.StopBits);
            // Only the three text fields get caption names, keyed by property name; Parity and
            // StopBits have no entry.
            viewModel.FieldNames[nameof(ComPortConfigViewModel.PortName)] = _portName.Caption;
            viewModel.FieldNames[nameof(ComPortConfigViewModel.BaudRate)] = _baudRate.Caption;
            viewModel.FieldNames[nameof(ComPortConfigViewModel.DataBits)] = _dataBits.Caption;
            // Registered after the bindings, with the same view model as its data source, so its
            // errors refer to the properties bound above.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });
        }
    }
}
