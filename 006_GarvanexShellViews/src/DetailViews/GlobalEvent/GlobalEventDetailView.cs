using System;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.GlobalEvent
{
  /// <summary>
  /// A view for managing global event entities
  /// </summary>
  public partial class GlobalEventDetailView : DetailPageView
  {
    /// <summary>
    /// The viewmodel to display.
    /// </summary>
    private GlobalEventDetailViewModel _viewModel;

    /// <summary>
    /// Default constructor. We require this for the designer only.
    /// </summary>
    public GlobalEventDetailView()
    {
      InitializeComponent();
    }

    /// <summary>
    /// See <see cref="DetailPageView.ViewModel"/>.
    /// </summary>
    public override object ViewModel {
      get
      {
        return _viewModel;
      }
      set
      {
        // The cast throws if any other view model type is assigned.
        _viewModel = (GlobalEventDetailViewModel) value;
      }
    }

    /// <summary>
    /// Initializes this object after creation.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnLoad(EventArgs e)
    {
      // The designer creates the view without a view model, so binding would fail there.
      if (DesignMode)
      {
        return;
      }

      //Ensure base is called first so it applies the active filters.
      base.OnLoad(e);

      // Binding must run after base.OnLoad and before the error manager is built, because both
      // read _viewModel, which has to be assigned through ViewModel by then.
      BindViewModel();
      
      // Binding error manager
      var errorManager = new Controls.Helpers.DxPropertyErrorManager(this) { DataSource = _viewModel };
      // The error provider hangs off the inner TextEdit, the same control that is bound above, so
      // validation errors for Title appear beside the field being edited.
      Garvanex.Controls.Helpers.DxBiningUtils.SetupErrorProvider(_titleDetailedTextbox.TextEdit, errorManager);
    }

    /// <summary>
    /// Sets up bindings between the <see cref="GlobalEventDetailView"/> and 
    /// the underlying ViewModel.
    /// </summary>
    private void BindViewModel()
    {
      ControlBindings.AddBinding(
        _titleDetailedTextbox.TextEdit,
        d => d.Text,
        _viewModel,
        m => m.Title
      );
    }
  }
}
