using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// What a dialog looks like when it opens, and a hook that runs just before it is shown.
    /// </summary>
    public class DialogOptions
    {
        public DialogOptions(bool showInTaskbar, FormStartPosition startPosition, FormWindowState windowState, Action<DialogShowingEventArgs> onDialogShowing)
        {
            ShowInTaskbar = showInTaskbar;
            StartPosition = startPosition;
            WindowState = windowState;
            OnDialogShowing = onDialogShowing;
        }

        /// <summary>
        /// A dialog centred on its parent, not in the taskbar.
        /// </summary>
        public static DialogOptions Default { get; } = new DialogOptions(false, FormStartPosition.CenterParent, FormWindowState.Normal, null);

        public bool ShowInTaskbar { get; set; }

        public FormStartPosition StartPosition { get; set; }

        public FormWindowState WindowState { get; set; }

        public Action<DialogShowingEventArgs> OnDialogShowing { get; set; }

        public DialogOptions Clone()
        {
            return (DialogOptions)MemberwiseClone();
        }
    }

    /// <summary>
    /// The dialog form about to be shown.
    /// </summary>
    public class DialogShowingEventArgs : EventArgs
    {
        public DialogShowingEventArgs(ViewDialog form)
        {
            Form = form;
        }

        public ViewDialog Form { get; }
    }

    /// <summary>
    /// Shows views as dialogs, and messages, over the active window.
    /// </summary>
    public static class DialogUtils
    {
        /// <summary>
        /// Shows the view in a ViewDialog until it closes, and returns how it ended: the view model's
        /// result for a dialog view, otherwise whether the dialog closed with OK.
        /// </summary>
        public static ViewDialogResult ShowDialogView(Control view, DialogOptions options = null)
        {
            using (var dialog = new ViewDialog())
            {
                options = options ?? DialogOptions.Default;
                dialog.ShowInTaskbar = options.ShowInTaskbar;
                dialog.StartPosition = options.StartPosition;
                dialog.WindowState = options.WindowState;
                dialog.Control = view;
                options.OnDialogShowing?.Invoke(new DialogShowingEventArgs(dialog));
                var dialogResult = dialog.ShowDialog(GetActiveForm());
                return dialog.Result ?? new ViewDialogResult(dialogResult == DialogResult.OK);
            }
        }

        /// <summary>
        /// A warning: the header states it, the optional text explains it.
        /// </summary>
        public static void ShowWarning(string header, string text = null, string caption = null)
        {
            Show(header, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowError(string header, string text = null, string caption = null)
        {
            Show(header, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Asks to confirm with Yes or No.
        /// </summary>
        public static DialogResult ShowConfirmation(string header, string text, string caption, MessageBoxIcon icon = MessageBoxIcon.Question)
        {
            return Show(header, text, caption, MessageBoxButtons.YesNo, icon);
        }

        /// <summary>
        /// Asks a Yes or No question, with Cancel as a third answer when asked for.
        /// </summary>
        public static DialogResult ShowQuestion(string text, bool withCancel = false)
        {
            return Show(text, null, null, withCancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// An error with the exception's message and the messages of its inner exceptions.
        /// </summary>
        public static void ShowExceptionDialog(Exception exception, string header)
        {
            var messages = string.Join(Environment.NewLine, Enumerable.Repeat(exception, 1)
                .Concat(exception is AggregateException aggregate ? aggregate.InnerExceptions : Enumerable.Empty<Exception>())
                .Select(e => e.InnerException == null || e is AggregateException ? e.Message : e.Message + Environment.NewLine + e.InnerException.Message)
                .Distinct());
            ShowError(header, messages);
        }

        /// <summary>
        /// The handle of the active window, or zero when the program has none.
        /// </summary>
        public static IntPtr GetActiveFormHandle()
        {
            return GetActiveForm()?.Handle ?? IntPtr.Zero;
        }

        /// <summary>
        /// Shows a progress window over the active window until the task ends, whether it succeeds
        /// or fails (the caller awaits the task for its result). With a cancellation source the window
        /// has a Cancel button that cancels it.
        /// </summary>
        public static async Task DoWithUiProgressAsync(Task task, string caption, string text, CancellationTokenSource cancellation = null)
        {
            using (var form = new ProgressForm(caption, text, cancellation))
            {
                form.Show(GetActiveForm());
                await Task.WhenAny(task);
                form.Close();
            }
        }

        private static Form GetActiveForm()
        {
            return Form.ActiveForm ?? Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
        }

        private static DialogResult Show(string header, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            var message = string.IsNullOrEmpty(text) ? header : header + Environment.NewLine + Environment.NewLine + text;
            return MessageBox.Show(GetActiveForm(), message, caption ?? Application.ProductName, buttons, icon);
        }

        /// <summary>
        /// A message box whose buttons may carry other captions (r: the caption of each result
        /// whose button is renamed); id names the box's window. The icon is not drawn. Returns the
        /// button clicked.
        /// </summary>
        public static DialogResult ShowMessageBox(string caption, string text, string details, MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton, System.Collections.Generic.IDictionary<DialogResult, string> r = null, string id = null)
        {
            DialogResult[] results;
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: results = new[] { DialogResult.OK, DialogResult.Cancel }; break;
                case MessageBoxButtons.YesNo: results = new[] { DialogResult.Yes, DialogResult.No }; break;
                case MessageBoxButtons.YesNoCancel: results = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; break;
                case MessageBoxButtons.RetryCancel: results = new[] { DialogResult.Retry, DialogResult.Cancel }; break;
                case MessageBoxButtons.AbortRetryIgnore: results = new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }; break;
                default: results = new[] { DialogResult.OK }; break;
            }

            using (var form = new Form { Name = id ?? "MessageBox", Text = caption ?? Application.ProductName, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false,
                MaximizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(10) })
            {
                var message = string.IsNullOrEmpty(details) ? text : text + Environment.NewLine + Environment.NewLine + details;
                var layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 1, Dock = DockStyle.Fill };
                layout.Controls.Add(new Label { Text = message, AutoSize = true, MaximumSize = new System.Drawing.Size(400, 0), Margin = new Padding(0, 0, 0, 10) });
                var buttonPanel = new FlowLayoutPanel { AutoSize = true, Anchor = AnchorStyles.Right, FlowDirection = FlowDirection.LeftToRight };
                foreach (var result in results)
                {
                    string buttonCaption;
                    var button = new Button { DialogResult = result, AutoSize = true, Text = r != null && r.TryGetValue(result, out buttonCaption) ? buttonCaption : result.ToString() };
                    buttonPanel.Controls.Add(button);
                }

                layout.Controls.Add(buttonPanel);
                form.Controls.Add(layout);
                var index = defaultButton == MessageBoxDefaultButton.Button3 ? 2 : defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
                form.AcceptButton = (IButtonControl)buttonPanel.Controls[Math.Min(index, results.Length - 1)];
                if (results.Contains(DialogResult.Cancel))
                {
                    form.CancelButton = (IButtonControl)buttonPanel.Controls[Array.IndexOf(results, DialogResult.Cancel)];
                }

                return form.ShowDialog(GetActiveForm());
            }
        }

        /// <summary>
        /// The message box with the renamed buttons shown in the given mode; a message box mode
        /// shows it as <see cref="ShowMessageBox(string, string, string, MessageBoxButtons, MessageBoxIcon, MessageBoxDefaultButton, System.Collections.Generic.IDictionary{DialogResult, string}, string)"/> does.
        /// </summary>
        public static DialogResult ShowMessageBox(string caption, string text, string details, MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton, string id, GarvanexMessageBoxViewModel.MessageBoxMode mode, System.Collections.Generic.IDictionary<DialogResult, string> r)
        {
            return ShowMessageBox(caption, text, details, buttons, icon, defaultButton, r, id);
        }

        /// <summary>
        /// A message box with the caption, the text and its details, and the standard buttons, the
        /// first one the default. Returns the button clicked.
        /// </summary>
        public static DialogResult ShowMessageBox2(string caption, string text, string details, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowMessageBox(caption, text, details, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// A dialog option that lets the dialog's keys reach the view models of type T its views
        /// show: a key such a view model takes (IInputEventPerformer) runs there and goes no further.
        /// </summary>
        public static Action<DialogShowingEventArgs> AddHotKeys<T>() where T : class, IInputEventPerformer
        {
            return e =>
            {
                e.Form.KeyPreview = true;
                e.Form.KeyDown += (sender, args) =>
                {
                    var performer = GetViews(e.Form).Select(x => x.ViewModel).OfType<T>().FirstOrDefault(x => x.CanPerformOnKeyDown(args));
                    if (performer != null)
                    {
                        performer.PerformOnKeyDown(args);
                        args.Handled = true;
                    }
                };
            };
        }

        private static System.Collections.Generic.IEnumerable<IView> GetViews(Control control)
        {
            foreach (Control child in control.Controls)
            {
                if (child is IView view)
                {
                    yield return view;
                }

                foreach (IView inner in GetViews(child))
                {
                    yield return inner;
                }
            }
        }

        /// <summary>
        /// A dialog holding the view, set up as the options say but not shown yet: it can be
        /// shown several times with <see cref="ShowDialog"/> and is disposed by the caller.
        /// </summary>
        public static ViewDialog CreateDialog(Control view, DialogOptions options = null)
        {
            options = options ?? DialogOptions.Default;
            var dialog = new ViewDialog
            {
                ShowInTaskbar = options.ShowInTaskbar,
                StartPosition = options.StartPosition,
                WindowState = options.WindowState,
                Control = view,
            };
            options.OnDialogShowing?.Invoke(new DialogShowingEventArgs(dialog));
            return dialog;
        }

        /// <summary>
        /// Shows a dialog made by <see cref="CreateDialog"/> over the active window until it closes.
        /// </summary>
        public static DialogResult ShowDialog(ViewDialog dialog)
        {
            return dialog.ShowDialog(GetActiveForm());
        }

        private sealed class ProgressForm : Form
        {
            public ProgressForm(string caption, string text, CancellationTokenSource cancellation)
            {
                Text = caption;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                ControlBox = false;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.CenterParent;
                AutoSize = true;
                AutoSizeMode = AutoSizeMode.GrowAndShrink;
                var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(12) };
                panel.Controls.Add(new Label { Text = text, AutoSize = true });
                panel.Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Width = 300 });
                if (cancellation != null)
                {
                    var cancel = new Button { Text = "Cancel", Anchor = AnchorStyles.Right };
                    cancel.Click += (sender, e) =>
                    {
                        cancel.Enabled = false;
                        cancellation.Cancel();
                    };
                    panel.Controls.Add(cancel);
                }
                Controls.Add(panel);
            }
        }
    }
}
