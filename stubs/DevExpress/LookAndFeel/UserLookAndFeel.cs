// Stand-in for the DevExpress look-and-feel settings (DevExpress can't be had here): a skin name that
// the stand-in's controls keep but always draw with the plain WinForms look.
namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public string SkinName { get; set; }
    }
}
