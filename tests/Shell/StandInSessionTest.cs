using CentralServer;
using Garvanex.Data;
using Garvanex.Shell;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// A test signed in as admin to its own stand-in server, as Globals.CurrentSession, which it
    /// restores when done.
    /// </summary>
    public abstract class StandInSessionTest : System.IDisposable
    {
        private readonly GarvanexSession _previous = Globals.CurrentSession;

        protected StandInSessionTest()
        {
            // The program's icons and formatters, as its start sets them.
            if (Garvanex.Controls.UiGlobals.ImageStore16 == null)
            {
                Program.LoadImageStores();
            }

            Globals.Formatters = Globals.Formatters ?? new FormatterCollection();
            Host = GetType().Name + "-" + System.Guid.NewGuid();
            Session = GarvanexSession.Open(new GarvanexConnection(Host, "admin", "garvanex"));
            Globals.CurrentSession = Session;
        }

        protected string Host { get; }

        protected GarvanexSession Session { get; }

        /// <summary>
        /// An editor with its details page joined, opened on the object (0: a new one).
        /// </summary>
        protected static TEditor OpenEditor<TEditor, TPage>(int id, ResourceContext context = null)
            where TEditor : BaseObjectViewModel, ICSObjectViewModel, new()
            where TPage : GarvanexPageViewModel, new()
        {
            var editor = new TEditor();
            editor.SetPageViewModel(PageViewType.Details, new TPage());
            editor.Open(id, context);
            return editor;
        }

        /// <summary>
        /// The one control of the name and type in the view.
        /// </summary>
        protected static T Find<T>(System.Windows.Forms.Control view, string name) where T : System.Windows.Forms.Control
        {
            return (T)System.Linq.Enumerable.Single(view.Controls.Find(name, true));
        }

        /// <summary>
        /// The error the page shows for the property, or null.
        /// </summary>
        protected static string ErrorOf(Garvanex.Infrastructure.Bindings.ValidatableViewModel page, string propertyName)
        {
            var info = new DevExpress.XtraEditors.DXErrorProvider.ErrorInfo();
            page.GetPropertyError(propertyName, info);
            return info.ErrorText;
        }

        /// <summary>
        /// Shows the editor in a form, makes the edits in it and presses its OK (then looks at the
        /// form as OK left it, when asked).
        /// </summary>
        protected static void Accept(BaseObjectView view, System.Action<System.Windows.Forms.Form> edit, System.Action<System.Windows.Forms.Form> accepted = null)
        {
            var wrapper = new Garvanex.Views.ViewWrapper { View = view, ViewHeaderControlMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons };
            using (var form = new System.Windows.Forms.Form())
            {
                form.Controls.Add(wrapper);
                form.Show();
                System.Windows.Forms.Application.DoEvents();
                edit(form);
                form.ValidateChildren();
                ((System.Windows.Forms.Button)wrapper.AcceptButton).PerformClick();
                accepted?.Invoke(form);
            }
        }

        /// <summary>
        /// Runs the action while each window it opens modally is answered: the object picker picks
        /// the title (none: cancels) and gives back the titles it listed, an editor it opens gets
        /// the given title and is accepted, a message box is closed.
        /// </summary>
        protected static string[] Answering(string pick, System.Action action, string title = null)
        {
            string[] listed = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var form in System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(System.Linq.Enumerable.Cast<System.Windows.Forms.Form>(System.Windows.Forms.Application.OpenForms), x => x.Modal)))
                    {
                        if (form is Garvanex.Infrastructure.Bindings.ViewDialog { Control: Garvanex.Views.ViewWrapper { View: System.Windows.Forms.ListBox list } } dialog)
                        {
                            listed = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<object>(list.Items), list.GetItemText));
                            list.SelectedIndex = System.Array.IndexOf(listed, pick);
                            dialog.DialogResult = pick == null ? System.Windows.Forms.DialogResult.Cancel : System.Windows.Forms.DialogResult.OK;
                        }
                        else if (title != null && form is Garvanex.Infrastructure.Bindings.ViewDialog { Control: Garvanex.Views.ViewWrapper { View: BaseObjectView editor } wrapper })
                        {
                            ((ITitleProvider)((BaseObjectViewModel)editor.ViewModel).GetViewModel<GarvanexPageViewModel>(PageViewType.Details)).Title = title;
                            ((System.Windows.Forms.Button)wrapper.AcceptButton).PerformClick();
                        }
                        else
                        {
                            form.Close();
                        }
                    }
                };
                timer.Start();
                action();
            }

            return listed;
        }

        /// <summary>
        /// Stores a new object on the server and gives it back as stored.
        /// </summary>
        protected T Add<T>(T csObject) where T : CSObject, new()
        {
            csObject.Id = Session.IdGenerator.GetNextId();
            var request = new UpdateRequest();
            request.UpdateRequestObjects.Add(csObject.ToUpdateRequestObject());
            var result = Session.DataManager.Update(request);
            return Session.DataManager.LoadObjectEx<T>(result.GetId(csObject.Id));
        }

        public void Dispose()
        {
            Globals.CurrentSession = _previous;
        }
    }
}
