using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell
{
    public static partial class ConsoleApplication
    {
        /// <summary>
        /// Has the server start the logged-in user's second-factor check (enabling it when
        /// <paramref name="enabling"/>), then asks the user for the code. Returns the code typed,
        /// or null when the server refused (its error is shown) or the user cancelled.
        /// </summary>
        public static async Task<string> ProcessTwoFactorAuthenticationAsync(GarvanexConnection connection, bool enabling, CancellationToken cancellationToken)
        {
            try
            {
                await connection.DataManager.DoAsync(x =>
                {
                    x.StartTwoFactorAuthentication(enabling);
                    return true;
                }, cancellationToken);
            }
            catch (CSException exception)
            {
                DialogUtils.ShowError(exception.Message);
                return null;
            }

            // Back on the window thread: the code is typed into a plain text box.
            using (var code = new TextBox { Dock = DockStyle.Top, Width = 200 })
            {
                if (!Views.Common.Utils.ShowSelectableDialog(code) || string.IsNullOrWhiteSpace(code.Text))
                {
                    return null;
                }

                return code.Text.Trim();
            }
        }
    }
}
