/*
 * Shows an editable title and a read-only picture, and binds them to a MapDetailViewModel once the
 * view loads at runtime. The view model must be assigned through ViewModel before load, because
 * BindViewModel reads it directly to wire the title, the select-image command, the picture and an
 * error manager.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.Map
{
    /// <summary>
    /// The map detail view.
    /// </summary>
    public partial class MapDetailView : DetailPageView
    {
        #region Fields

        private MapDetailViewModel _viewModel;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MapDetailView"/> class.
        /// </summary>
        public MapDetailView()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        public override object ViewModel
        {
            get => _viewModel;
            // A value that is not a MapDetailViewModel throws InvalidCastException here.
            set => _viewModel = (MapDetailViewModel)value;
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        protected override void OnLoad(System.EventArgs e)
        {
            // In the designer this returns before even base.OnLoad, so no bindings are built.
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);

            BindViewModel();
        }

        private void BindViewModel()
        {
            // OnPropertyChanged pushes each edit of the text into Title immediately.
            ControlBindings.AddBinding(_titleDetailedTextbox.TextEdit,
                x => x.Text, _viewModel, x => x.Title, dataSourceUpdateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            // BindingOptions.Enabled lets the command decide whether the button is enabled.
            ControlBindings.AddCommandBinding(_selectImageButton, _viewModel.SelectImageCommand, BindingOptions.Enabled);

            // When the view model's Image changes, the action copies it into the picture edit.
            ControlBindings.AddActionBinding(_pictureEdit, _viewModel, x => x.Image, (c, vm) => { _pictureEdit.Image = vm.Image; });

            ControlBindings.Register(new Controls.Helpers.DxPropertyErrorManager(this) { DataSource = _viewModel });
        }

        #endregion
    }
}
