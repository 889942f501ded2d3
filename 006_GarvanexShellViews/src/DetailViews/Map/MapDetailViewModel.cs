/*
 * Edits a map's title and lets the user pick a background image file, which is read fully into
 * memory and passed to the parent MapViewModel. Load copies the title from the map and derives
 * IsNew from its Id, then resets change tracking; Save writes the edited title back to the map.
 * Image is not stored here but read through the parent, so it is null while no parent is set. A
 * validation rule registered in the constructor rejects an empty or whitespace-only title.
 */
using CentralServer;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Service;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Exceptions;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.DetailViews.Map
{
    /// <summary>
    /// Map ViewModel.
    /// </summary>
    public class MapDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        #region Members

        CentralServer.ICSObject _resource;
        string _title;
        #endregion Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MapDetailViewModel"/> class.
        /// </summary>
        public MapDetailViewModel()
        {
            // The second lambda hands the view model itself to the check, which reads its Title;
            // for example, a title of "   " fails and shows the resource error text.
            AddValidationRule(() => Title, () => this, title => !string.IsNullOrWhiteSpace(title.Title), title => Resources.MapDetailViewModel_TitleField_Error);

            SelectImageCommand = new HardCommand(ExecuteSelectImageCommand, CanExecuteSelectImageCommand);
        }

        #endregion Constructors

        #region Properties

        [Command(true)]
        public ICommand SelectImageCommand { get; private set; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public Image Image => ((MapViewModel)ParentViewModel)?.Image;

        #endregion Properties

        #region ViewModel implementation

        public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            _resource = resource;
            // Throws InvalidCastException if the resource passed in is not a Map.
            var map = (CentralServer.Map)_resource;

            this._title = map.Title;
            // Only negative ids count as new: an Id of -1 gives IsNew true, while 0 or 5 give
            // false.
            IsNew = map.Id < 0;

            // The title was assigned to the field rather than through Title, so SetProperty2 is
            // not involved; resetting afterwards makes the loaded values the baseline.
            ResetChanges();

            UpdateState();
        }

        /// <summary>
        /// Save the changes to the map.
        /// </summary>
        /// <param name="resource">Resource</param>
        public void Save(CentralServer.ICSObject resource, UpdateRequest request)
        {
            ((CentralServer.Map)resource).Title = _title;
        }

        [TrackChanges]
        public string Title
        {
            get { return this._title; }
            [UsedImplicitly]set { SetProperty2(ref this._title, value); }
        }

        public bool IsNew { get; private set; }

        #endregion ViewModel implementation

        #region ImagePath

        bool CanExecuteSelectImageCommand() => true;

        void ExecuteSelectImageCommand()
        {
            var filename = string.Empty;
            // A cancelled dialog reads no file and skips the Update call below.
            if (!SelectImageFilename(ref filename))
            {
                return;
            }

            // The whole file is read into memory before handing it to the parent; the stream
            // opened here is disposed once it has been read.
            byte[] data;
            // A file that cannot be opened throws here, before the parent sees any data.
            using (var stream = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                data = Misc.CopyToArray(stream);
            }

            try
            {
                ((MapViewModel)ParentViewModel)?.SetImageData(data);
            }
            catch (GarvanexException ex)
            {
                // An image the parent rejects with a GarvanexException is reported as a warning and the
                // previous image stays; other exceptions propagate.
                DialogUtils.ShowWarning(ex.Message);
            }

            // Runs even when the parent rejected the image or no parent is set.
            Update();
        }

        /// <summary>
        /// Leaves fileName unchanged and returns false unless the dialog ends with OK;
        /// CheckFileExists stops the dialog from returning a path that does not exist.
        /// </summary>
        static bool SelectImageFilename(ref string fileName)
        {
            var dialog = new OpenFileDialog
            {
                Filter = Resources.MapDetailViewModel_ImageFilename_Filter,
                Multiselect = false,
                Title = Resources.MapDetailViewModel_ImageFilename_Title,
                CheckFileExists = true
            };

            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            fileName = dialog.FileName;
            return true;
        }

        #endregion ImagePath
    }
}
