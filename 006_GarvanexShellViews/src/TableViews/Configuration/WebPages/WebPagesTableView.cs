/*
 * Lists web pages in a configuration table. WebPagesTableItem wraps a ClientUnit,
 * WebPagesTableView shows the standard resource columns and an information and limitation banner,
 * and WebPagesTableViewModel loads the rows. The view model fetches client units from the server,
 * keeps only those whose UnitType is WebPage, and sorts them by item type and then title. A
 * request to create a client unit first goes through a license check, and a warning is shown when
 * the session cannot add another WebPages license.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using System.Collections.Generic;
using System.Linq;
using Garvanex.Shell.ViewModels;

namespace Garvanex.Shell.Views.TableViews.Configuration.WebPages
{
    /// <summary>
    /// Represents the web pages table item.
    /// </summary>
    public class WebPagesTableItem : ResourceTableItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WebPagesTableItem">WebPagesTableItem</see> class.
        /// </summary>
        /// <param name="clientUnit">The clientUnit.</param>
        public WebPagesTableItem(ClientUnit clientUnit) : base(clientUnit)
        {
        }
    }

    /// <summary>
    /// Renders the web pages table view.
    /// </summary>
    public class WebPagesTableView : TableView<WebPagesTableItem, WebPagesTableViewModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WebPagesTableView">WebPagesTableView</see> class.
        /// </summary>
        public WebPagesTableView()
        {
            GridViewBinder.AddResourceColumns<WebPagesTableItem>();
            // BannerDelegate is a factory, so each call builds a new banner view with its own view
            // model. Both panels take the WebPages display name as their title and their resource
            // text passed through ToUi.
            BannerDelegate = () => new TableViewBannerView
            {
                ViewModel = new TableViewBannerViewModel(
                            infomration: new InformationViewModel(ViewType.WebPages.GetEnumDisplayName(), Resources.WebPagesTableView_TableViewBanner_Infomration_Content.ToUi()),
                            limitiation: new LimitiationViewModel(ViewType.WebPages.GetEnumDisplayName(), Resources.WebPagesTableView_TableViewBanner_Limitiation_Content.ToUi()))
            };
        }
    }

    /// <summary>
    /// View model for WebPage table.
    /// </summary>
    [Id("{C380D5F5-2ABB-455E-847B-3192008736B1}")]
    public class WebPagesTableViewModel : ConfigurationResourceTableViewModel<WebPagesTableItem>
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="WebPagesTableViewModel">WebPagesTableViewModel</see> class.
        /// </summary>
        public WebPagesTableViewModel() : base(useSavedSortTypeById: true, mergeGroups: true)
        {
            // The create actions come from the base helper for ClientUnit;
            // OnExecuteCreateCsObjectCommand below intercepts creation requests whose Tag is
            // ClientUnit.
            AddDefaultCreateUserActions(CSObjectTypes.ClientUnit);
            AddDefaultEditAction();
            AddDefaultDeleteAction();
            // The table is enabled only when the global feature set contains the WebPages feature.
            IsEnabled = Globals.Features.Contains(Feature.WebPages);
        }

        /// <inheritdoc cref="BaseTableViewModel{TTableItem}.GetResourceData(Garvanex.Shell.ViewModels.BaseTableViewModel.GetDataOptions,CancellationToken)"/>
        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            // Root is requested with ClientUnit, but only the ClientUnit map is turned into rows.
            var entitySet = await GetServerDataAsync(new List<CSObjectTypes> { CSObjectTypes.ClientUnit, CSObjectTypes.Root }, cancellationToken);

            // A null entity set yields a null response rather than an empty list.
            if (entitySet == null)
            {
                return null;
            }

            var webPages = entitySet.GetReadOnlyEntityMap<ClientUnit>();

            var items = new List<WebPagesTableItem>();

            // Client units of any other UnitType are left out, so only web pages become rows.
            items.AddRange(webPages.Where(x => x.Value.UnitType == ClientUnitType.WebPage).Select(x => new WebPagesTableItem(x.Value)));

            // Rows are ordered by ItemType, then by Title, before the response is built.
            return new GetDataResponse(items.OrderBy(x=>x.ItemType).ThenBy(x=>x.Title).ToList());
        }

        #region Overriden methods

        /// <inheritdoc cref="BaseTableViewModel{TTableItem}.OnExecuteCreateCsObjectCommand"/>
        protected override bool OnExecuteCreateCsObjectCommand(CsObjectCreationParameters creationParameters)
        {
            // The static Equals compares by value, so a boxed CSObjectTypes.ClientUnit in Tag
            // matches. In that case the license check result is returned and the base creation
            // logic is not called.
            return Equals(CSObjectTypes.ClientUnit, creationParameters.Tag)
                 ? CanAddWebPages()
                 : base.OnExecuteCreateCsObjectCommand(creationParameters);
        }

        #endregion

        #region Command Handlers / CanHandlers

        /// <summary>
        /// count defaults to 1, which the override above relies on, so the check asks for room for
        /// one more web page.
        /// </summary>
        private bool CanAddWebPages(int count = 1)
        {
            // When the session can add count WebPages licenses, true is returned without any
            // dialog.
            if (Globals.CurrentSession.CanAddLicense(ModelLicenses.WebPages, count))
            {
                return true;
            }

            // Otherwise the user is warned with a message built from the session's current license
            // and the WebPages license kind, and false is returned.
            DialogUtils.ShowWarning(ServerHelpers.GetNotEnoughLicensesMessage(Globals.CurrentSession.License,
                ModelLicenses.WebPages));
            return false;
        }
        #endregion
    }
}
