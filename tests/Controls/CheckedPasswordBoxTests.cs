/*
 * Hosts a GarvanexCheckedPasswordBox2 on a form and checks how its check box controls the password
 * editors. By default, checking enables entry and shows the confirm box, and unchecking disables
 * entry and clears both texts. With auto-disable and re-entry turned off, the editor stays enabled
 * and the confirm box stays hidden.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.UserControls;
using Xunit;

namespace Garvanex.Tests.Controls
{
    public class CheckedPasswordBoxTests : IDisposable
    {
        private readonly Form _form = new Form();
        private readonly GarvanexCheckedPasswordBox2 _box = new GarvanexCheckedPasswordBox2 { Dock = DockStyle.Fill };

        public CheckedPasswordBoxTests()
        {
            _form.Controls.Add(_box);
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        [Fact]
        public void PasswordCanBeEnteredOnlyWhileCheckedAndUncheckingClearsIt()
        {
            _form.Show();
            Assert.False(_box.TextEdit.Enabled);
            Assert.False(_box.TextEdit2.Visible);

            _box.CheckEdit.Checked = true;
            Assert.True(_box.TextEdit.Enabled);
            Assert.True(_box.TextEdit2.Visible);
            // Text goes through MaskBox, as typing would, so clearing it on uncheck is tested
            // against entered text.
            _box.TextEdit.MaskBox.Text = "secret";
            _box.TextEdit2.MaskBox.Text = "secret";

            _box.CheckEdit.Checked = false;
            Assert.False(_box.TextEdit.Enabled);
            Assert.Equal(string.Empty, _box.TextEdit.Text);
            Assert.Equal(string.Empty, _box.TextEdit2.Text);
        }

        [Fact]
        public void WithoutAutoDisableThePasswordStaysEnabled()
        {
            // Both options are set before Show, so the control starts in their state.
            _box.IsPanelAutoDisabled = false;
            _box.IsReenterPasswordEnabled = false;
            _form.Show();

            Assert.True(_box.TextEdit.Enabled);
            _box.CheckEdit.Checked = true;
            Assert.False(_box.TextEdit2.Visible);
        }
    }
}
