using CentralServer;
using Garvanex.Data;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Subjects
{
    /// <summary>
    /// The subjects table: the recognition subjects of every kind (faces, licence plates). Its
    /// default "new" action makes a licence-plate subject; a second one makes a face subject.
    /// </summary>
    public class SubjectsTableViewModel : ResourcesTableViewModel<CentralServer.Subject>
    {
        public SubjectsTableViewModel()
        {
            Actions.Add(new UserAction(() => ProcessResult(Utils.CreateSubjectFr(new ResourceContext { ParentGroup = Context?.ParentGroup })))
            {
                Text = Properties.Resources.SubjectsTableViewModel_NewFaceSubject_Text,
                Image = Helpers.ImageHelper.GetImage16(CSObjectTypes.Subject.GetCsObjectInfo().ImageType),
                ActionType = UserActionType.Create,
                Restrictions = { new ObjectTypesRestriction(CSObjectTypes.Subject) }
            });
        }
    }
}
