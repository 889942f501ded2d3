using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.ViewModels
{
    /// <summary>
    /// A table of configured resources: it creates, edits and deletes them through their editors
    /// and the server, and shows the result.
    /// </summary>
    public abstract class ConfigurationResourceTableViewModel<TTableItem> : BaseTableViewModel<TTableItem> where TTableItem : ResourceTableItem
    {
        protected ConfigurationResourceTableViewModel(bool useSavedSortTypeById = false, bool mergeGroups = false)
            : base(useSavedSortTypeById, mergeGroups)
        {
        }

        /// <summary>
        /// The server's database the table's objects are read from and deleted in.
        /// </summary>
        protected DatabaseType DatabaseType { get; set; } = DatabaseType.Configuration;

        /// <summary>
        /// Adds a "new …" action for each object type; each is offered only while the session
        /// allows that type.
        /// </summary>
        protected void AddDefaultCreateUserActions(params CSObjectTypes[] objectTypes)
        {
            foreach (var objectType in objectTypes)
            {
                var parameters = new CsObjectCreationParameters { Tag = objectType };
                Actions.Add(new UserAction(() => ExecuteCreateCsObjectCommand(objectType, parameters))
                {
                    Text = objectType.GetCsObjectInfo().NewItemCommandTitle,
                    Image = Helpers.ImageHelper.GetImage16(objectType.GetCsObjectInfo().ImageType),
                    ActionType = UserActionType.Create,
                    IsDefault = true,
                    Tag = parameters,
                    Restrictions = { new ObjectTypesRestriction(objectType) }
                });
            }
        }

        /// <summary>
        /// Adds the action that opens the current row's editor.
        /// </summary>
        protected void AddDefaultEditAction()
        {
            Actions.Add(new UserAction(ExecuteEditCommand, () => Current != null)
            {
                Text = Resources.TableViewModel_EditAction_Text,
                ActionType = UserActionType.Edit,
                IsDefault = true
            });
        }

        /// <summary>
        /// Adds the action that deletes the selected rows after the user confirms; system objects
        /// are never deleted.
        /// </summary>
        protected void AddDefaultDeleteAction()
        {
            Actions.Add(new UserAction(ExecuteDeleteCommand, () => GetDeletableItems().Any())
            {
                Text = Resources.TableViewModel_DeleteAction_Text,
                ActionType = UserActionType.Delete
            });
        }

        /// <summary>
        /// Shows what an editor did: after a save the rows are read again and the saved object
        /// becomes the current row.
        /// </summary>
        public async Task ProcessResult(CsObjectViewDialogResult result)
        {
            if (result == null || !result.IsApplied)
            {
                return;
            }

            await RefreshAsync();
            Current = Items.FirstOrDefault(x => x.Id == result.Id) ?? Current;
        }

        /// <summary>
        /// Deletes the rows' objects in one update request and reads the rows again.
        /// </summary>
        public async Task DeleteAsync(IEnumerable<TTableItem> items)
        {
            var request = new UpdateRequest { DatabaseType = DatabaseType };
            foreach (var item in items.Where(x => !x.IsSystemObject))
            {
                request.UpdateRequestObjects.Add(item.Resource.ToDeleteRequestObject());
            }

            if (request.UpdateRequestObjects.Count == 0)
            {
                return;
            }

            var dataManager = Globals.CurrentSession.DataManager;
            await Task.Run(() => dataManager.Update(request));
            await RefreshAsync();
        }

        protected override object GetItemKey(TTableItem item)
        {
            return item.Id;
        }

        private IEnumerable<TTableItem> GetDeletableItems()
        {
            return SelectedItems.Where(x => !x.IsSystemObject);
        }

        private void ExecuteCreateCsObjectCommand(CSObjectTypes objectType, CsObjectCreationParameters parameters)
        {
            if (!OnExecuteCreateCsObjectCommand(parameters))
            {
                return;
            }

            var context = new ResourceContext { ParentGroup = Context?.ParentGroup };
            ProcessResult(Utils.CreateResource(objectType, context));
        }

        private void ExecuteEditCommand()
        {
            ProcessResult(Utils.EditCSObject(Current.Resource, null, null));
        }

        private void ExecuteDeleteCommand()
        {
            var items = GetDeletableItems().ToList();
            var text = string.Join(", ", items.Select(x => x.Title));
            if (DialogUtils.ShowConfirmation(Resources.TableViewModel_DeleteConfirmation_Header, text, Resources.Dialog_Caption_Confirmation) != DialogResult.Yes)
            {
                return;
            }

            DeleteAsync(items);
        }
    }
}
