using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Views
{
    /// <summary>
    /// Holds the view of a view model that changes at run time (a page whose content depends on
    /// a choice). Setting ViewModel raises ViewModelUnbinding for the old one and
    /// ViewModelBinding for the new one, whose handlers put the view to show into Control. With
    /// UseDefaultBindings the holder does that itself: it shows the view that the [View]
    /// attribute of the view model's class names, one kept per view type. The holder is hidden
    /// while it shows no view.
    /// </summary>
    public class PlaceHolderView : GarvanexXtraUserControl, IView
    {
        private readonly Dictionary<Type, Control> _views = new Dictionary<Type, Control>();
        private object _viewModel;
        private Control _control;

        public PlaceHolderView()
        {
            Visible = false;
        }

        public event EventHandler ViewModelBinding;

        public event EventHandler ViewModelUnbinding;

        public event EventHandler ViewModelChanged;

        /// <summary>
        /// Whether the holder shows the view of its view model by itself (see the class).
        /// </summary>
        [DefaultValue(false)]
        public bool UseDefaultBindings { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ViewModel
        {
            get { return _viewModel; }
            set
            {
                if (ReferenceEquals(_viewModel, value))
                {
                    return;
                }
                if (_viewModel != null)
                {
                    ViewModelUnbinding?.Invoke(this, EventArgs.Empty);
                    if (UseDefaultBindings)
                    {
                        UnbindDefault();
                    }
                }
                _viewModel = value;
                if (_viewModel != null)
                {
                    if (UseDefaultBindings)
                    {
                        BindDefault();
                    }
                    ViewModelBinding?.Invoke(this, EventArgs.Empty);
                }
                ViewModelChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The view shown; a view without a dock fills the holder.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control Control
        {
            get { return _control; }
            set
            {
                if (ReferenceEquals(_control, value))
                {
                    return;
                }
                SuspendLayout();
                if (_control != null)
                {
                    Controls.Remove(_control);
                }
                _control = value;
                if (_control != null)
                {
                    if (_control.Dock == DockStyle.None)
                    {
                        _control.Dock = DockStyle.Fill;
                    }
                    Controls.Add(_control);
                }
                Visible = _control != null;
                ResumeLayout(true);
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            if (_control == null)
            {
                return Size.Empty;
            }
            var size = _control.GetPreferredSize(new Size(Math.Max(0, proposedSize.Width - Padding.Horizontal), 0));
            return new Size(size.Width + Padding.Horizontal, size.Height + Padding.Vertical);
        }

        private void BindDefault()
        {
            var attribute = _viewModel.GetType().GetCustomAttributes(typeof(ViewAttribute), true).OfType<ViewAttribute>().FirstOrDefault();
            if (attribute?.ViewType == null)
            {
                return;
            }
            if (!_views.TryGetValue(attribute.ViewType, out var view))
            {
                view = (Control)Activator.CreateInstance(attribute.ViewType);
                _views[attribute.ViewType] = view;
            }
            if (view is IView bound)
            {
                bound.ViewModel = _viewModel;
            }
            Control = view;
        }

        private void UnbindDefault()
        {
            if (_control is IView view)
            {
                view.ViewModel = null;
            }
            Control = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var view in _views.Values.Where(view => view != _control))
                {
                    view.Dispose();
                }
                _views.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
