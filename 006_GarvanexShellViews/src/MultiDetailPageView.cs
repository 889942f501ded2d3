using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Views;

namespace Garvanex.Shell.Views
{
    /// <summary>
    /// The view of a multi-page dialog: a tab for each page of
    /// the content (the view its [View] attribute names, captioned with the text of the page's
    /// navigation item or else the view's; a page whose item is hidden has none) and OK and
    /// Cancel at the bottom, a panel for commands left of them. OK saves the content and closes the dialog accepted; Cancel
    /// closes it without saving.
    /// </summary>
    public class MultiDetailPageView : GarvanexXtraView, IDialogView
    {
        protected readonly Button _okButton;
        protected readonly Button _cancelButton;
        private readonly TabControl _pages;

        public MultiDetailPageView()
        {
            SuspendLayout();
            LeftCommandPanel = new Panel { Name = "LeftCommandPanel", Dock = DockStyle.Left, Width = 180 };
            _okButton = new Button { Name = "_okButton", Text = "OK", Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            _cancelButton = new Button { Name = "_cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            var buttons = new FlowLayoutPanel { Name = "_buttons", Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(_cancelButton);
            buttons.Controls.Add(_okButton);
            _pages = new TabControl { Name = "_pages", Dock = DockStyle.Fill };
            // The commands on the left share the footer's line with OK and Cancel, so a wide
            // command panel does not squeeze the pages.
            var footer = new Panel { Name = "_footer", Dock = DockStyle.Bottom, Height = 36 };
            footer.Controls.Add(buttons);
            footer.Controls.Add(LeftCommandPanel);
            Controls.Add(_pages);
            Controls.Add(footer);
            Size = new System.Drawing.Size(640, 420);
            ResumeLayout(false);
            _okButton.Click += OkButton_Click;
            _cancelButton.Click += (sender, e) => DialogViewModel?.Close(false);
            CancelButton = _cancelButton;
        }

        public Panel LeftCommandPanel { get; }

        /// <summary>
        /// Whether the view binds again when it is given another view model.
        /// </summary>
        public bool Rebind { get; set; }

        public IDialogViewModel DialogViewModel => ViewModel as IDialogViewModel;

        public IButtonControl AcceptButton => _okButton;

        public IButtonControl CancelButton { get; set; }

        /// <summary>
        /// The view of the page whose tab is shown.
        /// </summary>
        protected Control SelectedPageView => _pages.SelectedTab?.Controls.Cast<Control>().FirstOrDefault();

        protected override void BindViewModel()
        {
            _pages.TabPages.Clear();
            var content = (ViewModel as MultiPageDialogViewModel)?.MultiPageViewModel;
            foreach (var page in content?.Pages ?? new List<PageViewModel>())
            {
                var attribute = page.GetType().GetCustomAttributes(typeof(ViewAttribute), true).OfType<ViewAttribute>().FirstOrDefault();
                if (attribute == null || page.NavBarItem?.IsVisible == false)
                {
                    continue;
                }

                var view = (Control)Activator.CreateInstance(attribute.ViewType);
                ((IView)view).ViewModel = page;
                view.Dock = DockStyle.Fill;
                var tab = new TabPage(page.NavBarItem?.Text ?? view.Text) { Name = "_" + (page.NavBarItem?.Value ?? view.Name) };
                tab.Controls.Add(view);
                _pages.TabPages.Add(tab);
            }

            base.BindViewModel();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (ViewModel is MultiPageDialogViewModel viewModel)
            {
                viewModel.Accept();
            }
            else
            {
                DialogViewModel?.Close(true);
            }
        }
    }
}
