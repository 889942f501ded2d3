/*
 * A user-control editor that binds the designer-built fields to a GarvanexPosOutputUiProperties
 * view model. Bindings are added when the base view raises ViewModelBinding and all are cleared on
 * ViewModelUnbinding, so each binding pass starts from an empty set. Accept runs validation, while
 * Refresh does nothing.
 */
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using DevExpress.Utils;
using System;


namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    using System.Windows.Forms;
    using Helpers;

    /// <summary>
    ///     PosOutputPropertiesEditor
    /// </summary>
    public partial class PosOutputPropertiesView : GarvanexXtraView, IEditor
    {
        #region Initialization / disposing

        /// <summary>
        ///     Initializes a new instance of the <seealso cref="PosOutputPropertiesView" />
        ///     class with its
        ///     default values.
        /// </summary>
        public PosOutputPropertiesView()
        {
            // Must come first, since every field touched below is created there.
            InitializeComponent();

            // The binding handler casts ViewModel to this same type, so the two must match.
            ViewModelType = typeof(GarvanexPosOutputUiProperties);
            ViewModelBinding += PosOutputPropertiesView_ViewModelBinding;
            ViewModelUnbinding += PosOutputPropertiesView_ViewModelUnbinding;

            // Header and type label both have HTML strings enabled in the designer, so they share
            // one image collection for their HTML images.
            _header.HtmlImages = UiGlobals.ImageStore16.ImageCollection;

            _type.HtmlImages = UiGlobals.ImageStore16.ImageCollection;

            // Cell grid lines get a width of .2 and a colour derived from the disabled text colour
            // with brightness factor .9.
            _table.LineWidth = .2f;
            _table.LineColor = UiGlobals.DisabledTextColor.ChangeColorBrightness(.9f);
            _table.DrawLines = true;
        }

        #endregion

        #region Events / Event handlers

        private void PosOutputPropertiesView_ViewModelBinding(object sender, EventArgs e)
        {
            GarvanexPosOutputUiProperties vm = (GarvanexPosOutputUiProperties)ViewModel;

            // Type is display-only. Line count, timeout, text colour and data id are two-way.
            ControlBindings.AddOneWayBinding(_type, x => x.Text, vm, x => x.Type);
            ControlBindings.AddBinding(_lineCount.TextEdit, x => x.EditValue, vm, x => x.LineCount);
            ControlBindings.AddBinding(_timeout.TextEdit, x => x.EditValue, vm, x => x.LineTimeout);
            ControlBindings.AddBinding(_textColor, x => x.EditValue, vm, x => x.TextColor);
            // An id of 0 shows the default-none resource text. Any other id is formatted as a
            // resource display name.
            ControlBindings.AddOneWayBinding(_dataSource, x => x.EditValue, vm, x => x.DataSourceId, x => x == 0 ? Properties.Resources.Default_None_Server : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));
            // For id 0 no image is shown. Otherwise the image type is looked up in the current
            // session's data reader cache.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_dataSource, x => x.Image, vm, x => x.DataSourceId,
                x => x == 0 ? null : CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache).GetImage16());
            // The data source box is bound one way only, so a new source has to reach the view
            // model through this command.
            ControlBindings.AddCommandBinding(_changeDataSource, vm.ChangeDataSourceCommand, Garvanex.Infrastructure.Bindings.Commands.BindingOptions.InitiateCommand);
            ControlBindings.AddBinding(_dataId.TextEdit, x => x.EditValue, vm, x => x.DataId);
        }

        private void PosOutputPropertiesView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removing all bindings keeps the next ViewModelBinding from adding them a second
            // time.
            ControlBindings.Clear();
        }

        /// <inheritdoc />
        void IEditor.Refresh()
        {
        }

        /// <inheritdoc />
        void IEditor.Accept()
        {
            // Runs WinForms validation so that a value still being edited is validated before the
            // edit is accepted.
            Validate();
        }

        /// <summary>
        ///     Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.UserControl" />
        ///     and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer declares components but never assigns it, so the null check is needed.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
