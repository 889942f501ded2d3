using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    /// <summary>
    /// The audit filter dialog: the filter's pages, with a button on the left that resets the
    /// query to every record of the session's server.
    /// </summary>
    public class FilterView : MultiDetailPageView
    {
        private readonly Button _reset = new Button { Name = "_reset", Text = "Reset", AutoSize = true, Dock = DockStyle.Top };

        public FilterView()
        {
            LeftCommandPanel.Controls.Add(_reset);
            ViewModelBinding += (sender, e) =>
                ControlBindings.AddCommandBinding(_reset, ((FilterMultiPageDialogViewModel)ViewModel).FilterViewModel.ResetQueryCommand, BindingOptions.Enabled);
        }
    }
}
