using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Garvanex.Shell.Views.TableViews.Configuration.Folders;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The folders view (FoldersTreeView2 over FoldersTreeViewModel) against the server stand-in.
    /// </summary>
    public class FoldersTreeTests : StandInSessionTest
    {
        [Fact]
        public void TheTreeShowsEachOfTheServersFoldersUnderItsParent()
        {
            var request = new UpdateRequest();
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new Folder { Id = -1, Title = "Building A" }));
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new Folder { Id = -2, Title = "Floor 1", FolderId = -1 }));
            Session.DataManager.Update(request);

            using (var form = new Form())
            {
                var view = new FoldersTreeView2 { ViewModel = new FoldersTreeViewModel(), Dock = DockStyle.Fill };
                form.Controls.Add(view);
                form.Show();
                var tree = (TreeList)view.Controls.Find("_treeList", true).Single();
                var watch = Stopwatch.StartNew();
                while (tree.FindNodeByFieldValue(nameof(Folder.Title), "Floor 1") == null && watch.Elapsed < TimeSpan.FromSeconds(10))
                {
                    Application.DoEvents();
                }

                Func<TreeListNode, string> title = x => (string)x.GetValue(nameof(Folder.Title));
                var floor = tree.FindNodeByFieldValue(nameof(Folder.Title), "Floor 1");
                Assert.Equal("Building A", title(floor.ParentNode));
                Assert.Null(floor.ParentNode.ParentNode);
                Assert.Equal("System", title(tree.FindNodeByFieldValue(nameof(Folder.Title), "Default").ParentNode));
                Assert.True(floor.ParentNode.Expanded);
            }
        }
    }
}
