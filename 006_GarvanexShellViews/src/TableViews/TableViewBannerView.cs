using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews
{
    /// <summary>
    /// One part of a table's banner: a title and its text.
    /// </summary>
    public abstract class BannerPartViewModel : ViewModel
    {
        protected BannerPartViewModel(string title, string content)
        {
            Title = title;
            Content = content;
        }

        public string Title { get; }

        public string Content { get; }

        /// <summary>
        /// The icon shown before the title.
        /// </summary>
        public abstract ImageType ImageType { get; }
    }

    /// <summary>
    /// What a table (or page) is for.
    /// </summary>
    public class InformationViewModel : BannerPartViewModel
    {
        public InformationViewModel(string title, string content) : base(title, content)
        {
        }

        public override ImageType ImageType => ImageType.Info;
    }

    /// <summary>
    /// What the licence withholds from a table (or page).
    /// </summary>
    public class LimitiationViewModel : BannerPartViewModel
    {
        public LimitiationViewModel(string title, string content) : base(title, content)
        {
        }

        public override ImageType ImageType => ImageType.YellowAlert;
    }

    /// <summary>
    /// The banner over a table: what the table is for and, while the licence lacks the table's
    /// feature, what is withheld.
    /// </summary>
    public class TableViewBannerViewModel : ViewModel
    {
        private bool _isLimited;

        public TableViewBannerViewModel(InformationViewModel infomration, LimitiationViewModel limitiation)
        {
            Information = infomration;
            Limitation = limitiation;
        }

        public InformationViewModel Information { get; }

        public LimitiationViewModel Limitation { get; }

        /// <summary>
        /// Whether the licence withholds the table; only then the limitation is shown.
        /// </summary>
        public bool IsLimited
        {
            get { return _isLimited; }
            set { SetProperty(ref _isLimited, value); }
        }
    }

    /// <summary>
    /// Shows a <see cref="TableViewBannerViewModel"/>: the information part, and under it the
    /// limitation part while the banner is limited.
    /// </summary>
    public class TableViewBannerView : GarvanexXtraView
    {
        private readonly BannerPartView _information = new BannerPartView();
        private readonly BannerPartView _limitation = new BannerPartView();

        public TableViewBannerView()
        {
            ViewModelType = typeof(TableViewBannerViewModel);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Docked to the top in reverse order, so the information part comes first.
            _limitation.Dock = DockStyle.Top;
            _information.Dock = DockStyle.Top;
            Controls.Add(_limitation);
            Controls.Add(_information);
        }

        public TableViewBannerViewModel BannerViewModel => (TableViewBannerViewModel)ViewModel;

        protected override void BindViewModel()
        {
            base.BindViewModel();
            _information.Show(BannerViewModel.Information);
            _limitation.Show(BannerViewModel.Limitation);
            BannerViewModel.PropertyChanged += ViewModel_PropertyChanged;
            UpdateLimitation();
        }

        protected override void UnbindViewModel()
        {
            BannerViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.UnbindViewModel();
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UpdateLimitation();
        }

        private void UpdateLimitation()
        {
            _limitation.Visible = BannerViewModel.IsLimited && BannerViewModel.Limitation != null;
        }

        /// <summary>
        /// The icon and title of a part over its text.
        /// </summary>
        private class BannerPartView : Panel
        {
            private readonly Label _title = new Label { AutoSize = true, Dock = DockStyle.Top, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight };
            private readonly Label _content = new Label { AutoSize = true, Dock = DockStyle.Top };

            public BannerPartView()
            {
                AutoSize = true;
                AutoSizeMode = AutoSizeMode.GrowAndShrink;
                Padding = new Padding(4);
                _title.Font = new Font(_title.Font, FontStyle.Bold);
                Controls.Add(_content);
                Controls.Add(_title);
            }

            public void Show(BannerPartViewModel part)
            {
                Visible = part != null;
                if (part == null)
                {
                    return;
                }
                _title.Image = ImageHelper.GetImage16(part.ImageType);
                _title.Text = part.Title;
                _content.Text = part.Content;
            }
        }
    }
}
