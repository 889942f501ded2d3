/*
 * Backs a configuration table that lists external service groups and external services side by
 * side, on the shared configuration table base with saved sort by id and merged groups. The
 * constructor registers two type filters, three create actions and the default edit and delete
 * actions, and enables the table only when the external services feature is present.
 * GetResourceData fetches groups, services and the root object from the server and wraps each
 * group and service in a table item. The create handlers build the new resource through
 * Utils.CreateResource and hand the dialog outcome to ProcessResult. The two service handlers
 * differ only in the service type they set on the new object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.ViewModels;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews.Configuration.ExternalServices
{
    /// <summary>
    /// View model for External Services table.
    /// </summary>
    [Id("{06F9C884-3727-46AD-88A2-E770203B765E}")]
    public class ExternalServicesTableViewModel : ConfigurationResourceTableViewModel<ExternalServicesTableItem>
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="ExternalServicesTableViewModel">ExternalServicesTableViewModel</see> class.
        /// </summary>
        public ExternalServicesTableViewModel() : base(useSavedSortTypeById: true, mergeGroups: true)
        {
            // Each filter selects rows by ItemType, and ComposeText puts the count it receives
            // into a localized format string, so a count of 3 yields that string with 3 in its
            // placeholder.
            Filters.Add(new TableFilter<ExternalServicesTableItem>()
            {
                GetIsVisible = x=> x.ItemType == ResourceType.ExternalServicesGroup,
                ComposeText = count => string.Format(Resources.ExternalServicesTableViewModel_Filters_ExternalServicesGroups_Format, count)
            });

            Filters.Add(new TableFilter<ExternalServicesTableItem>()
            {
                GetIsVisible = x => x.ItemType == ResourceType.ExternalService,
                ComposeText = count => string.Format(Resources.ExternalServicesTableViewModel_Filters_ExternalServices_Format, count)
            });


            // All three create actions are marked as default, and each is tied by an
            // ObjectTypesRestriction to the object type it creates.
            Actions.Add(new UserAction(ExecuteCreateExternalServiceGroupCommand,null)
            {
                Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.ExternalServicesGroup).NewItemCommandTitle,
                ActionType = UserActionType.Create,
                IsDefault = true,
                Restrictions =
                {
                    new ObjectTypesRestriction(CSObjectTypes.ExternalServicesGroup)
                }
            });

            Actions.Add(new UserAction(ExecuteCreateCamioExternalServiceCommand,null)
            {
                Text = Resources.ServerModelHelpers_CsObjectInfos_New_Camio_service,
                ActionType = UserActionType.Create,
                IsDefault = true,
                Restrictions =
                {
                new ObjectTypesRestriction(CSObjectTypes.ExternalService)
                }
            });

            // Unlike the Camio action, this one also carries a FeatureRestriction on ActiveGuard,
            // so it is restricted both by that feature and by the external service object type.
            Actions.Add(new UserAction(ExecuteCreateActiveGuardExternalServiceCommand,null)
            {
                Text = Resources.ServerModelHelpers_CsObjectInfos_New_ActiveGuard_service,
                ActionType = UserActionType.Create,
                IsDefault = true,
                Restrictions =
                {
                new FeatureRestriction(Feature.ActiveGuard),
                new ObjectTypesRestriction(CSObjectTypes.ExternalService)
                }
            });

            AddDefaultEditAction();
            AddDefaultDeleteAction();
                  
            // IsEnabled is set from the global feature set, so the whole table is disabled when
            // the external services feature is missing.
            IsEnabled = Globals.Features.Contains(Feature.ExternalServices);
        }      

        /// <inheritdoc cref="BaseTableViewModel{TTableItem}.GetResourceData(Garvanex.Shell.ViewModels.BaseTableViewModel.GetDataOptions,CancellationToken)"/>
        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            // Root is requested along with the two listed types, but no rows are made from it;
            // only the service and group maps below become items.
            var entitySet = await GetServerDataAsync(new List<CSObjectTypes>
                {CSObjectTypes.ExternalServicesGroup, CSObjectTypes.ExternalService, CSObjectTypes.Root}, cancellationToken);

            // A null entity set yields a null response rather than an empty list.
            if (entitySet == null)
            {
                return null;
            }

            var externalServicesMap = entitySet.GetReadOnlyEntityMap<ExternalService>();

            var externalServicesGroups = entitySet.GetReadOnlyEntityMap<ExternalServiceGroup>();

            // Services are listed first and groups are appended after them; this method applies no
            // sorting.
            var items = externalServicesMap.Select(externalService => new ExternalServicesTableItem(externalService.Value)).ToList();
            items.AddRange(externalServicesGroups.Select(x=> new ExternalServicesTableItem(x.Value)));
            return new GetDataResponse(items);
        }

        private void ExecuteCreateActiveGuardExternalServiceCommand()
        {
            // The AfterCreate callback casts the created object to ExternalService and sets its
            // ServiceType, which is how this resource type becomes an ActiveGuard service; the
            // Camio handler below does the same with CamioServiceType.
            var dialogResult = Utils.CreateResource<ExternalService>(new ResourceContext
            {
                AfterCreate = x => ((ExternalService)x).ServiceType = ExternalService.ActiveGuardServiceType
            });
            ProcessResult(dialogResult);
        }

        private void ExecuteCreateCamioExternalServiceCommand()
        {
            var dialogResult = Utils.CreateResource<ExternalService>(new ResourceContext
            {
                AfterCreate = x => ((ExternalService)x).ServiceType = ExternalService.CamioServiceType
            });
            ProcessResult(dialogResult);
        }

        private void ExecuteCreateExternalServiceGroupCommand()
        {
            // The group gets the current context's ParentGroup in its ResourceContext and has no
            // AfterCreate step.
            var dialogResult = Utils.CreateResource<ExternalServiceGroup>(new ResourceContext
            {
                ParentGroup = Context.ParentGroup
            });
            ProcessResult(dialogResult);
        }
    }
}
