/*
 * Lays out six captioned text boxes, for the server's own and internet addresses and ports, as
 * rows of a one-column table, and binds them when the page loads. AddBox adds each box as the next
 * table row, so the order of the calls in the constructor is the order on screen. Bind links a
 * box's EditValue to one view model property and records the box's caption under that property's
 * name in FieldNames.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Server.OAuth
{
    /// <summary>
    /// The server's connections page: one text box per address and port.
    /// </summary>
    public class ServerConnectionView : DetailPageView
    {
        private readonly GarvanexTableLayoutPanel _table;
        private readonly GarvanexTextBox _serverIp;
        private readonly GarvanexTextBox _serverVmsPort;
        private readonly GarvanexTextBox _serverHttpPort;
        private readonly GarvanexTextBox _internetIp;
        private readonly GarvanexTextBox _internetVmsPort;
        private readonly GarvanexTextBox _internetHttpPort;

        public ServerConnectionView()
        {
            // One column, one box per row; AutoSize lets the table grow with its rows.
            _table = new GarvanexTableLayoutPanel { Name = "_table", AutoSize = true, Dock = DockStyle.Top, ColumnCount = 1 };
            _serverIp = AddBox("_serverIp", Resources.ServerConnectionView_ServerIp_Caption);
            _serverVmsPort = AddBox("_serverVmsPort", Resources.ServerConnectionView_ServerVmsPort_Caption);
            _serverHttpPort = AddBox("_serverHttpPort", Resources.ServerConnectionView_ServerHttpPort_Caption);
            _internetIp = AddBox("_internetIp", Resources.ServerConnectionView_InternetIp_Caption);
            _internetVmsPort = AddBox("_internetVmsPort", Resources.ServerConnectionView_InternetVmsPort_Caption);
            _internetHttpPort = AddBox("_internetHttpPort", Resources.ServerConnectionView_InternetHttpPort_Caption);
            Panel.Controls.Add(_table);
            Name = "ServerConnectionView";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The cast requires the page's view model to be a ServerConnectionViewModel by the
            // time the page loads.
            var vm = (ServerConnectionViewModel)ViewModel;
            Bind(_serverIp, vm, x => x.ServerIp);
            Bind(_serverVmsPort, vm, x => x.ServerVmsPort);
            Bind(_serverHttpPort, vm, x => x.ServerHttpPort);
            Bind(_internetIp, vm, x => x.InternetIp);
            Bind(_internetVmsPort, vm, x => x.InternetVmsPort);
            Bind(_internetHttpPort, vm, x => x.InternetHttpPort);
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = vm });
        }

        private GarvanexTextBox AddBox(string name, string caption)
        {
            var box = new GarvanexTextBox { IsDescriptionVisible = false, Name = name, Caption = caption, Dock = DockStyle.Top };
            // The row index is the number of controls before the add: the first box goes to row 0,
            // the sixth to row 5.
            _table.Controls.Add(box, 0, _table.Controls.Count);
            return box;
        }

        /// <summary>
        /// The type parameter T keeps int port properties as int, so the lambda's body stays a
        /// plain member access.
        /// </summary>
        private void Bind<T>(GarvanexTextBox box, ServerConnectionViewModel vm, Expression<Func<ServerConnectionViewModel, T>> property)
        {
            ControlBindings.AddBinding(box.TextEdit, x => x.EditValue, vm, property);
            // The lambda must be a direct property access such as x => x.ServerIp. Any other body
            // is not a MemberExpression, and this cast would throw.
            vm.FieldNames[((MemberExpression)property.Body).Member.Name] = box.Caption;
        }
    }
}
