namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    partial class DataSourceDetailView
    {
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayout;
        private Controls.UserControls.GarvanexIconEditBox _profile;
        private Controls.UserControls.GarvanexIconEditBox _server;
        private Controls.UserControls.GarvanexLookupEditBox _type;
        private Controls.UserControls.GarvanexTextBox _title;
        private Garvanex.Views.PlaceHolderView _placeHolderView;
    }
}
