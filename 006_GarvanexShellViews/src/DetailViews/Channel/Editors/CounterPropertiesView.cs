/*
 * Edits a counter's display properties: type, label text, fore color and opacity, font, and linked
 * resource. The constructor sets the view model type, subscribes to the view's binding and
 * unbinding events, then styles the grid and editors. Binding links each editor to a view model
 * property; the type, resource name and resource icon are one-way. Unbinding drops all bindings at
 * once, and IEditor.Accept runs Validate.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Utililities;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
	public partial class CounterPropertiesView : GarvanexXtraView, IEditor
	{
		public CounterPropertiesView()
		{
			InitializeComponent();

			ViewModelType = typeof (GarvanexCounterUiProperties);
			ViewModelBinding += CounterPropertiesView_ViewModelBinding;
			ViewModelUnbinding += CounterPropertiesView_ViewModelUnbinding;

			Validating += CounterPropertiesView_Validating;

			_header.HtmlImages = Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection;
			_type.HtmlImages = Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection;

			Garvanex.Controls.Helpers.ComboBoxHelper.DefaultUi(_fontName.Properties);

			_table.LineWidth = 0.2f;
			_table.LineColor = Garvanex.Infrastructure.Utililities.ColorTools.ChangeColorBrightness(Garvanex.Controls.UiGlobals.DisabledTextColor, 0.9f);
			_table.DrawLines = true;
		}

		private void CounterPropertiesView_Validating(object sender, CancelEventArgs e)
		{
			if (IsBound)
			{
				var vm = (GarvanexCounterUiProperties)ViewModel;
			}
		}

		private void CounterPropertiesView_ViewModelBinding(object sender, EventArgs e)
		{
			var vm = (GarvanexCounterUiProperties)ViewModel;
			ControlBindings.AddOneWayBinding(_type, x => x.Text, vm, x => x.Type);

			ControlBindings.AddBinding(_opacity, x =>
				x.EditValue, vm, x => x.ForeOpacity);

			ControlBindings.AddBinding(_color, x =>
				x.EditValue, vm, x => x.ForeColor);

			ControlBindings.AddBinding(_textCheckEdit, x => x.EditValue, vm, x => x.IsLabelSet);
			// The label editor is visible only while IsLabelSet is true, so ticking the check box
			// shows it.
			ControlBindings.AddOneWayBinding(_text, x => x.Visible, vm, x => x.IsLabelSet);
			ControlBindings.AddBinding(_text, x => x.EditValue, vm, x => x.Label);

			// Each time LinkedResourceId changes, the label editor's empty-value prompt becomes
			// the resource's display name without its id.
			ControlBindings.AddActionPropertyBinding(_text, vm, x => x.LinkedResourceId, (te, value) =>
			{
				te.Properties.NullValuePrompt = value.FormatWith(Globals.Formatters.ResourceDisplayNameNoIdFormatter);
			});

			ControlBindings.AddBinding(_fontName, x => x.EditValue, vm, x => x.FontName);
			ControlBindings.AddBinding(_fontSize.Edit, x => x.EditValue, vm, x => x.FontSize);

			// An id of 0 shows the default "none" text; any other id is formatted with the
			// resource display name formatter.
			ControlBindings.AddOneWayBinding(_resourceId, x => x.EditValue, vm, x => x.LinkedResourceId,
				x => x == 0 ? Resources.Default_None_Server : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));

			// Same zero rule: no icon for 0, otherwise a 16-pixel image for the resource's type,
			// looked up through the session cache.
			ControlBindings.AddOneWayNotifyPropertyChangedBinding(_resourceId, x => x.Image, vm, x => x.LinkedResourceId,
				x => x != 0 ? ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)) : null);

			ControlBindings.AddCommandBinding(_changeLinkedResource, vm.SelectResourceIdCommand);

			ControlBindings.AddCommandBinding(_delete, vm, x => x.DeleteCommand);
		}
		
		private void CounterPropertiesView_ViewModelUnbinding(object sender, EventArgs e)
		{
			// Removes every binding added in the binding handler, so the next bind starts from an
			// empty set.
			ControlBindings.Clear();
		}

		void IEditor.Refresh()
		{
			;
		}

		void IEditor.Accept()
		{
			Validate();
		}
	}
}
