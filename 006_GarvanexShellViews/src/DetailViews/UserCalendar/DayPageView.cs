using System;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings.Filters;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.UserCalendar
{
    /// <summary>
    /// The dates of a calendar, each with the day it is scheduled as, and the commands that add,
    /// edit and delete them.
    /// </summary>
    public class DayPageView : ListPageView
    {
        private readonly GarvanexSimpleButton _add;
        private readonly GarvanexSimpleButton _edit;
        private readonly GarvanexSimpleButton _delete;

        public DayPageView()
        {
            _add = AddCommandButton("_add", Properties.Resources.EditorView_AddButtonText_IsNew);
            _edit = AddCommandButton("_edit", Properties.Resources.TableViewModel_EditAction_Text);
            _delete = AddCommandButton("_delete", Properties.Resources.TableViewModel_DeleteAction_Text);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var grid = ((DaysPageViewModel)ViewModel).DayItems;
            List.Format += (s, a) =>
            {
                var item = (DayItem)a.ListItem;
                a.Value = item.Date.ToShortDateString() + "  " + item.Day.FormatWith(Globals.Formatters.DayFormatter);
            };
            // Joined first, so the row the list selects when it is filled is the current one.
            List.SelectedIndexChanged += (s, a) => grid.Current = List.SelectedItem as DayItem;
            List.DataSource = grid.Items;
            List.DoubleClick += (s, a) => grid.EditCommand.Execute(null);
            ControlBindings.AddCommandBinding(_add, grid.AddCommand);
            ControlBindings.AddCommandBinding(_edit, grid.EditCommand);
            ControlBindings.AddCommandBinding(_delete, grid.DeleteCommand);
        }
    }
}
