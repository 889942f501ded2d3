using CentralServer;
using Garvanex.Data;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.Common
{
    public static partial class Utils
    {
        /// <summary>
        /// Opens the editor of a new face subject, made in the given context (a new subject of the
        /// subject type is a licence-plate one).
        /// </summary>
        public static CsObjectViewDialogResult CreateSubjectFr(ResourceContext context)
        {
            return OpenEditor(NewSubjectFrView, 0, context);
        }

        private static BaseObjectView NewSubjectLprView()
        {
            return new SubjectView<SubjectLpr>(() => new DetailViews.SubjectLpr.SubjectLprDetailView { ViewModel = new ViewModels.DetailViewModels.SubjectLpr.SubjectLprDetailViewModel() });
        }

        private static BaseObjectView NewSubjectFrView()
        {
            return new SubjectView<SubjectFr>(() => new DetailViews.SubjectFr.SubjectFrDetailView { ViewModel = new DetailViews.SubjectFr.SubjectFrDetailViewModel() });
        }
    }
}
