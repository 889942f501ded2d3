using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Helpers;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.ViewModels;
using DevExpress.Utils;
using DevExpress.XtraGrid;

namespace Garvanex.Shell.Views.TableViews.Configuration.Users
{
    /// <summary>
    /// Represents the users table item.
    /// </summary>
    public class UsersTableItem : ResourceTableItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UsersTableItem">UsersTableItem</see> class.
        /// </summary>
        /// <param name="userGroup">The userGroup.</param>
        public UsersTableItem(UserGroup userGroup) : base(userGroup)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UsersTableItem">UsersTableItem</see> class.
        /// </summary>
        /// <param name="user">The user.</param>
        public UsersTableItem(User user) : base(user)
        {
            // DateTime.MinValue means no date is set and gives null, so the cell stays empty.
            // Otherwise the server time is converted to UI time and floored. The activation date
            // is taken from the lock expiration time.
            AccountActivationDate = user.AccountLockExpirationTime == System.DateTime.MinValue
                            ? (System.DateTime?)null
                            : user.AccountLockExpirationTime.FromServerToUiTime().Floor();

            // Expiration follows the same MinValue-means-none rule as activation.
            AccountExpirationDate = user.AccountExpirationTime == System.DateTime.MinValue
                            ? (System.DateTime?)null
                            : user.AccountExpirationTime.FromServerToUiTime().Floor();

            // External disabling comes first: an externally disabled user shows as
            // DisabledByExternalProvider even when Enabled is true.
            UserStatus = user.ExternallyDisabled ? Shell.UserStatus.DisabledByExternalProvider :
                                user.Enabled ? Shell.UserStatus.Available : Shell.UserStatus.Disabled;

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UsersTableItem">UsersTableItem</see> class.
        /// </summary>
        /// <param name="user">The user.</param>
        public UsersTableItem(UserGroupLdap user) : base(user)
        {
        }

        /// <summary>
        /// Gets the account activation date value.
        /// </summary>
        /// <value>The account activation date.</value>
        public System.DateTime? AccountActivationDate { get; }

        /// <summary>
        /// Gets the account expiration date value.
        /// </summary>
        /// <value>The  account expiration date.</value>
        public System.DateTime? AccountExpirationDate { get; }

        /// <summary>
        /// Gets the full name value.
        /// </summary>
        /// <value>The full name.</value>
        public string FullName => (Resource as User)?.FullName;

        /// <summary>
        /// Gets the email value.
        /// </summary>
        /// <value>The email.</value>
        public string Email => (Resource as User)?.EMail;

        /// <summary>
        /// Gets the type value.
        /// </summary>
        /// <value>The type.</value>
        public UserTypeManaged? UserType => (Resource as User)?.UserType;

        /// <summary>
        /// Gets the is disabled externally value.
        /// </summary>
        /// <value>The is disabled externally.</value>
        public bool? IsDisabledExternally => (Resource as User)?.ExternallyDisabled;

        /// <summary>
        /// Gets the user status value.
        /// </summary>
        /// <value>The user status.</value>
        public UserStatus? UserStatus { get; private set; }
    }

    /// <summary>
    /// Renders the users table view.
    /// </summary>
    public class UsersTableView : TableView<UsersTableItem, UsersTableViewModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UsersTableView">UsersTableView</see> class.
        /// </summary>
        public UsersTableView()
        {
            // Name and e-mail sort by display text with the default string comparer. Group rows
            // give null for every user-only property.
            GridViewBinder
                .AddResourceColumns<UsersTableItem>()
                .AddColumn(c => c.NewColumn<UsersTableItem, string>(Resources.UsersTableView_FullNameColumn_Caption, 200, x => x.FullName).CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewColumn<UsersTableItem, UserStatus?>(GridColumnType.Image, Resources.TableColumn_Status, 100, x => x.UserStatus).AlignText(HorzAlignment.Near, true).FormatWith(Globals.Formatters.EnumDisplayNameFormatter))
                .AddColumn(c => c.NewTextColumn<UsersTableItem, System.DateTime?>(Resources.TableColumn_AccountExpirationDate, 100, x => x.AccountExpirationDate).FormatWith(Globals.Formatters.GeneralDateTimeFormatter).Do(x => x.GridColumn.ColumnEdit.ExportMode=  DevExpress.XtraEditors.Repository.ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<UsersTableItem, System.DateTime?>(Resources.TableColumn_AccountActivationDate, 100, x => x.AccountActivationDate).FormatWith(Globals.Formatters.GeneralDateTimeFormatter).Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText))
                .AddColumn(c => c.NewColumn<UsersTableItem, string>(Resources.UsersTableView_EmailColumn_Caption, 100, x => x.Email).CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewColumn<UsersTableItem, UserTypeManaged?>(Resources.TableColumn_UserType, 100, x => x.UserType).FormatWith(Globals.Formatters.EnumDisplayNameFormatter));

            // The status column is an image column, and this handler draws its cells.
            _gridView.CustomDrawCell += GridView_CustomDrawCell_ImageType;
        }

    }
}
