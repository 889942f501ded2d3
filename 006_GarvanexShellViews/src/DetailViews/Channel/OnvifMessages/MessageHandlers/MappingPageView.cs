using System;
using System.Windows.Forms;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements.Editors;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    /// <summary>
    /// The mapping page of a message handler: its conditions on the left, the selected one in the
    /// value editor on the right.
    /// </summary>
    public class MappingPageView : DetailPageView
    {
        private readonly ListBox _conditions;
        private readonly ValueEditorView _editor;

        public MappingPageView()
        {
            Name = "MappingPageView";
            _editor = new ValueEditorView { Name = "_editor", Dock = DockStyle.Fill, Visible = false };
            _conditions = new Garvanex.Controls.Controls.GarvanexListBox { Name = "_conditions", Dock = DockStyle.Left, Width = 200, DisplayMember = nameof(Condition.Name) };
            _conditions.SelectedIndexChanged += Conditions_SelectedIndexChanged;
            Controls.Add(_editor);
            Controls.Add(_conditions);
            ViewModelType = typeof(MappingPageViewModel);
            ViewModelBinding += OnViewModelBinding;
        }

        private MappingViewModel Mapping => ((MappingPageViewModel)ViewModel).MappingViewModel;

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            _conditions.DataSource = Mapping.Conditions;
        }

        /// <summary>
        /// The selected condition goes into the editor; what it applies shows in the list and
        /// counts as a change of the page.
        /// </summary>
        private void Conditions_SelectedIndexChanged(object sender, EventArgs e)
        {
            var condition = _conditions.SelectedItem as Condition;
            _editor.Visible = condition != null;
            if (condition == null)
            {
                return;
            }

            var page = (MappingPageViewModel)ViewModel;
            var editor = new ValueEditorViewModel(condition, false, page.Item.Message?.Xml);
            editor.Applied += (s, a) =>
            {
                Mapping.Conditions.ResetItem(Mapping.Conditions.IndexOf(condition));
                Mapping.Update();
                page.Update();
            };
            _editor.ViewModel = editor;
        }
    }
}
