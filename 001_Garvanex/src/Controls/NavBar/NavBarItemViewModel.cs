
namespace Garvanex.Controls.NavBar
{
    /// <summary>
    /// An item of a nav bar bound through GarvanexNavBarManager.
    /// </summary>
    public class NavBarItemViewModel : NavBarObjectViewModel, INavBarItem
    {
        private object _value;
        private INavBarGroup _group;
        private bool _isEnabled = true;
        private bool _isChanged;
        private bool _isNotificationVisible;
        private Notification _notification;

        public object Value
        {
            get { return _value; }
            set { SetProperty(ref _value, value); }
        }

        public INavBarGroup Group
        {
            get { return _group; }
            set { SetProperty(ref _group, value); }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetProperty(ref _isEnabled, value); }
        }

        public bool IsChanged
        {
            get { return _isChanged; }
            set { SetProperty(ref _isChanged, value); }
        }

        public bool IsNotificationVisible
        {
            get { return _isNotificationVisible; }
            set { SetProperty(ref _isNotificationVisible, value); }
        }

        public Notification Notification
        {
            get { return _notification; }
            set { SetProperty(ref _notification, value); }
        }
    }
}
