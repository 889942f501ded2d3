/*
 * Describes one page of a detail view: its caption, image, visibility and enabled checks, and the
 * factories that build either its content or its banner into the single View property.
 */
using System;
using System.Drawing;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews
{
    public class ViewInfo
    {
        private string _text;

        public Image Image { get; set; }

        public string Text
        {
            get
            {
                return _text ?? DefaultText;
            }
            set
            {
                _text = value;

                // The first value assigned also becomes the default, so setting "A", then "B",
                // then null leaves Text reading "A".
                if (DefaultText == null)
                {
                    DefaultText = value;
                }
            }
        }

        public string DefaultText { get; set; }

        public Func<IView> Activator { get; set; }

        public Action<IView, string> UpdateTextDelegate { get; set; }

        public void CreateView()
        {
            // Without an activator, a plain GarvanexXtraView is used. CreateBannerView replaces the
            // same View.
            View = Activator == null ? new GarvanexXtraView() : Activator();
        }

        public Func<IView> BannerActivator { get; set; }

        public void CreateBannerView()
        {
            View = BannerActivator == null ? new GarvanexXtraView() : BannerActivator();
        }

        public IView View { get; private set; }

        public Func<bool> IsVisibleDelegate { get; set; }

        public Func<bool> IsEnabledDelegate { get; set; }
    }
}
