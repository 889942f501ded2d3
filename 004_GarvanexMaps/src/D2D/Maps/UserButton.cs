namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// A user button: clicking it runs the button's actions.
    /// </summary>
    public class UserButton : MapItem
    {
        public UserButton()
        {
        }

        public UserButton(UserButton other)
            : base(other)
        {
        }

        public override object Clone()
        {
            return new UserButton(this);
        }
    }
}
