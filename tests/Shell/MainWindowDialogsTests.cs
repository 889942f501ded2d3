using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Garvanex.Infrastructure.Logging;
using Garvanex.Shell.Views.Common.Log;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The dialogs the main window's Tools menu opens.
    /// </summary>
    public class MainWindowDialogsTests : StandInSessionTest
    {
        [Fact]
        public void TheLogTreeFoldsFurtherAndOverlongLinesUnderTheEntrysFirstLine()
        {
            using (var form = new Form())
            {
                var view = new LogView();
                var viewModel = new LogViewModel();
                view.ViewModel = viewModel;
                form.Controls.Add(view);
                form.Show();
                var tree = view.Controls.OfType<TreeList>().Single();
                var longLine = new string('a', 150) + " " + new string('b', 1000);

                viewModel.AddLog("first\nsecond\nthird", EventSeverity.Warning);
                viewModel.AddLog(longLine);
                viewModel.AddLog("single");

                Assert.Equal(new[] { "first", new string('a', 150) + " ", "single" },
                    tree.Nodes.Select(x => (string)x.GetValue("Text")).ToArray());
                Assert.Equal(new[] { "second", "third" }, tree.Nodes[0].Nodes.Select(x => (string)x.GetValue("Text")).ToArray());
                Assert.Equal(new string('b', 1000), (string)tree.Nodes[1].Nodes.Single().GetValue("Text"));
                Assert.Empty(tree.Nodes[2].Nodes);

                // Dropping the oldest entry takes its folded rows with it.
                viewModel.MaxLogLines = 3;
                viewModel.AddLog("fourth");
                Assert.Equal(new[] { new string('a', 150) + " ", "single", "fourth" },
                    tree.Nodes.Select(x => (string)x.GetValue("Text")).ToArray());
            }
        }
    }
}
