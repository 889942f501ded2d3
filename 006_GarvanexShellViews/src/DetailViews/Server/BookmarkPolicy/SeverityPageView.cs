/*
 * Places the severity table and its editor together with a splitter between them. When bound, it
 * hands each child the matching child view model of SeverityPageViewModel.
 */
using System;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy;

public partial class SeverityPageView : GarvanexXtraView
{
	public SeverityPageView()
	{
		InitializeComponent();

		_editorView.VisibleChanged += _editorView_VisibleChanged;
		ViewModelBinding += SeverityPageView_ViewModelBinding;
		ViewModelUnbinding += SeverityPageView_ViewModelUnbinding;
	}


	private void _editorView_VisibleChanged(object sender, EventArgs e)
	{
		// The editor hides itself when no row is loaded, and the splitter follows it so no bare
		// divider is left behind.
		_splitter.Visible = _editorView.Visible;
	}

	private void SeverityPageView_ViewModelBinding(object sender, EventArgs e)
	{
		var vm = (SeverityPageViewModel)ViewModel;

		_tableView.ViewModel = vm.TableViewModel;
		_editorView.ViewModel = vm.EditorViewModel;
	}

	private void SeverityPageView_ViewModelUnbinding(object sender, EventArgs e)
	{
		_tableView.ViewModel = null;
		_editorView.ViewModel = null;
		ControlBindings.Clear();
	}
}
