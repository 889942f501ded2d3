/*
 * Edits a channel's video-file entry: once the control loads, four editors are bound to a
 * VideoFileDetailViewModel, and each editor's caption is registered as the field name for the
 * matching property. The Browse buttons start hidden. An asynchronous server lookup then decides
 * whether the paths are local, and if so it turns on file-system autocomplete and an open-file
 * dialog. Both selectors share one click handler, which writes the chosen file back into the
 * editor that was clicked.
 */
using Garvanex.Controls.Controls;
using Garvanex.Data;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public partial class VideoFileDetailView : DetailPageView
    {
        public VideoFileDetailView()
        {
            InitializeComponent();

            // Each lambda captures its own selector, so the shared handler knows which editor to
            // fill.
            _pathSelector.SimpleButton.Click += (o, e) => SimpleButton_Click(_pathSelector);
            _substreamPathSelector.SimpleButton.Click += (o, e) => SimpleButton_Click(_substreamPathSelector);
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Binding runs on load, after InitializeComponent has created the editors and the base
            // load logic has run.
            BindViewModel();
        }

        private void BindViewModel()
        {
            // The cast throws if the view is given any other view-model type.
            var viewModel = (VideoFileDetailViewModel)ViewModel;

            ControlBindings.AddBinding(_pathSelector.TextEdit, x => x.EditValue, viewModel, x => x.Path);
            ControlBindings.AddBinding(_delay.TextEdit, x => x.EditValue, viewModel, x => x.Delay);
            ControlBindings.AddBinding(_substreamPathSelector.TextEdit, x => x.EditValue, viewModel, x => x.SubstreamPath);
            ControlBindings.AddBinding(_substreamDelay.TextEdit, x => x.EditValue, viewModel, x => x.SubstreamDelay);

            // FieldNames maps a property name to the caption the user sees; for example, the key
            // "Path" gets _path.Caption.
            viewModel.FieldNames[nameof(viewModel.Path)] = _path.Caption;
            viewModel.FieldNames[nameof(viewModel.Delay)] = _delay.Caption;
            viewModel.FieldNames[nameof(viewModel.SubstreamPath)] = _substreamPath.Caption;
            viewModel.FieldNames[nameof(viewModel.SubstreamDelay)] = _substreamDelay.Caption;

            // The remote state is applied first and holds until the asynchronous check below
            // finishes or fails.
            UpdateBrowseButtons(false);

            // The server id comes from the parent channel's device, so the parent must be a
            // ChannelViewModel.
            var serverId = ((ChannelViewModel)viewModel.ParentViewModel).Device.ParentId;
            UpdateBrowseButtons(serverId);
        }

        private void SimpleButton_Click(Garvanex.Controls.UserControls.GarvanexTextEditButton selector)
        {
            // The current text seeds the dialog's starting file name.
            var fileName = selector.TextEdit.Text;

            using (var ofd = new OpenFileDialog
            {
                FileName = fileName,
                Filter = Resources.DataSourceProfileConfigurationViewModel_ExecuteLoadFromFileCommand_Filter_All_Files,
                FilterIndex = 1
            })
            {
                // Cancelling the dialog leaves the editor text unchanged.
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                var path = ofd.FileName;

                selector.TextEdit.Text = path;
            }
        }

        /// <summary>
        /// An id of 0 skips the lookup and stays remote, and any exception from getting the
        /// connection or querying it is swallowed, which also yields false. Callers do not wait on
        /// this method, so the controls change later, when the awaits complete.
        /// </summary>
        async void UpdateBrowseButtons(int serverId)
        {
            var isLocal = false;
            try
            {
                if (serverId != 0)
                {
                    var connection = await Globals.GetConnectionAsync(serverId);
                    using (connection.UseRef())
                    {
                        isLocal = await connection.GetIsLocalAsync();
                    }
                }
            }
            catch
            {
                // Suppress.
            }
            UpdateBrowseButtons(isLocal);
        }

        /// <summary>
        /// Local means file-system autocomplete plus a visible Browse button; otherwise there is no
        /// autocomplete source and the button is hidden. AutoCompleteMode is the same in both
        /// branches.
        /// </summary>
        void UpdateBrowseButtons(bool isLocal)
        {
            if (isLocal)
            {
                ((TextEdit)_pathSelector.TextEdit).MaskBox.AutoCompleteSource = AutoCompleteSource.FileSystem;
                ((TextEdit)_pathSelector.TextEdit).MaskBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                _pathSelector.SimpleButton.Visible = true;
                // PerformLayout lets the selector rearrange its edit box after the button's
                // visibility changes.
                _pathSelector.PerformLayout();

                ((TextEdit)_substreamPathSelector.TextEdit).MaskBox.AutoCompleteSource = AutoCompleteSource.FileSystem;
                ((TextEdit)_substreamPathSelector.TextEdit).MaskBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                _substreamPathSelector.SimpleButton.Visible = true;
                _substreamPathSelector.PerformLayout();
            }
            else
            {
                ((TextEdit)_pathSelector.TextEdit).MaskBox.AutoCompleteSource = AutoCompleteSource.None;
                ((TextEdit)_pathSelector.TextEdit).MaskBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                _pathSelector.SimpleButton.Visible = false;
                _pathSelector.PerformLayout();

                ((TextEdit)_substreamPathSelector.TextEdit).MaskBox.AutoCompleteSource = AutoCompleteSource.None;
                ((TextEdit)_substreamPathSelector.TextEdit).MaskBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                _substreamPathSelector.SimpleButton.Visible = false;
                _substreamPathSelector.PerformLayout();
            }
        }
    }
}
