using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings.Filters;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.UserCalendar
{
    /// <summary>
    /// The dates of a calendar, each with the day it is scheduled as, and the commands that add,
    /// edit and delete them.
    /// </summary>
    public class DayPageView : DetailPageView
    {
        private readonly ListBox _list = new ListBox { Name = "_list", Dock = DockStyle.Top, Height = 300, IntegralHeight = false, FormattingEnabled = true };
        private readonly FlowLayoutPanel _commands = new FlowLayoutPanel { Name = "_commands", Dock = DockStyle.Top, AutoSize = true };
        private readonly GarvanexSimpleButton _add = new GarvanexSimpleButton { Name = "_add", Text = Properties.Resources.EditorView_AddButtonText_IsNew };
        private readonly GarvanexSimpleButton _edit = new GarvanexSimpleButton { Name = "_edit", Text = Properties.Resources.TableViewModel_EditAction_Text };
        private readonly GarvanexSimpleButton _delete = new GarvanexSimpleButton { Name = "_delete", Text = Properties.Resources.TableViewModel_DeleteAction_Text };

        public DayPageView()
        {
            _commands.Controls.Add(_add);
            _commands.Controls.Add(_edit);
            _commands.Controls.Add(_delete);
            // Docked to the top, the last added control is the topmost.
            Panel.Controls.Add(_list);
            Panel.Controls.Add(_commands);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var grid = ((DaysPageViewModel)ViewModel).DayItems;
            _list.Format += (s, a) =>
            {
                var item = (DayItem)a.ListItem;
                a.Value = item.Date.ToShortDateString() + "  " + item.Day.FormatWith(Globals.Formatters.DayFormatter);
            };
            _list.DataSource = grid.Items;
            _list.SelectedIndexChanged += (s, a) => grid.Current = _list.SelectedItem as DayItem;
            _list.DoubleClick += (s, a) => grid.EditCommand.Execute(null);
            ControlBindings.AddCommandBinding(_add, grid.AddCommand);
            ControlBindings.AddCommandBinding(_edit, grid.EditCommand);
            ControlBindings.AddCommandBinding(_delete, grid.DeleteCommand);
        }
    }
}
