using System.ComponentModel;

namespace Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy;

partial class SeverityPageView
{
	/// <summary> 
	/// Required designer variable.
	/// </summary>
	private IContainer components = null;

	private AccessControlConfiguration.SeverityEditorView _editorView;
	private Controls.Controls.GarvanexSplitterControl _splitter;
	private SeverityTableView _tableView;

	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	#region Component Designer generated code

	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeverityPageView));
		_splitter = new Controls.Controls.GarvanexSplitterControl();
		_tableView = new SeverityTableView();
		_editorView = new AccessControlConfiguration.SeverityEditorView();
		SuspendLayout();
		// 
		// _splitter
		// 
		resources.ApplyResources(_splitter, "_splitter");
		_splitter.Name = "_splitter";
		_splitter.TabStop = false;
		// 
		// _tableView
		// 
		resources.ApplyResources(_tableView, "_tableView");
		_tableView.Name = "_tableView";
		// 
		// _editorView
		// 
		resources.ApplyResources(_editorView, "_editorView");
		_editorView.Name = "_editorView";
		// 
		// SeverityPageView
		// 
		resources.ApplyResources(this, "$this");
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		Controls.Add(_tableView);
		Controls.Add(_splitter);
		Controls.Add(_editorView);
		Name = "IndicatorStatesPageView";
		ResumeLayout(false);
	}

	#endregion
}
