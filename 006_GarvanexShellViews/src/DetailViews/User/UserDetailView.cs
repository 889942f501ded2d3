/*
 * Builds a WinForms detail page for a single user account and binds its editors to a
 * UserDetailViewModel when the control loads. The constructor prepares the PTZ priority and user
 * type lookups. OnLoad then calls BindViewModel, which wires each control to a view-model
 * property. BindViewModel also picks read-only and visibility rules from the user's type, and
 * hands the view model to the error manager. On dispose, the view drops its view model and
 * unsubscribes the PTZ lookup manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using static Garvanex.Controls.Helpers.LookupHelpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Shell.Properties;
using CentralServer;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.User
{
    /// <summary>
    /// Relies on DetailPageView for the ViewModel property, the ControlBindings helper and the
    /// scrollable Panel that InitializeComponent fills with a single-column grid.
    /// </summary>
    public class UserDetailView : DetailPageView
    {
        /// <summary>
        /// Created with this view and given the view model as its data source at the very end of
        /// BindViewModel.
        /// </summary>
        private readonly DxPropertyErrorManager _errorProvider;
        /// <summary>
        /// Wraps the PTZ lookup's repository properties so it can feed them a list, handle values
        /// missing from it and be unsubscribed on dispose.
        /// </summary>
        private readonly RepositoryItemLookUpEditManager _ptzPriorityManager;

        #region Controls

        private IContainer components;
        private GarvanexTableLayoutPanel _innerTableLayoutPanel;
        private GarvanexCheckBox _enabled;
        private GarvanexTextBox _email;
        private GarvanexTextBox _fullname;
        private GarvanexTextBox _login;
        private GarvanexCheckedPasswordBox2 _password;
        private GarvanexLookupEditBox _ptzPriority;
        private GarvanexCheckBox _userCannotChangePassword;
        private GarvanexCheckBox _userMustChangePassword;
        private GarvanexCheckBox _passwordNeverExpires;
        private GarvanexCheckedTextBox1 _limitConnections;
        private GarvanexCheckBox _neverLockAccountOnBadPassword;
        private GarvanexTextBox _phoneNumber;
        private EditorWrapper _ptzPriorityTimeoutWrapper;
        private GarvanexTimeSpanEdit _ptzPriorityTimeout;
        private CheckedEditorWrapper _setExpirationDate;
        private GarvanexDateTime1 _activationDate;
        private GarvanexLookupEditBox2 _userType;
        private EditorWrapper _securityIdWrapper;
        private EditorWrapper _resetTokenWrapper;
        private GarvanexTableLayoutPanel _resetTokenTable;
        private GarvanexTableLayoutPanel _securityIdTable;
        private GarvanexTextEdit _securityId;
        private GarvanexSimpleButton _resetSecurityId;
        private GarvanexTextEdit _resetToken;
        private CheckedEditorWrapper _setActivationDate;
        private GarvanexDateTime1 _expirationDate;
        private GarvanexDateTime1 garvanexDateTime11;
        private GarvanexCheckBox _disabledExternally;

        #endregion

        public UserDetailView()
        {
            InitializeComponent();

            // The error manager and lookup setup need the controls, so they must run after
            // InitializeComponent.
            _errorProvider = new DxPropertyErrorManager(this);
            _ptzPriority.LookUpEdit.Properties.FormatForLookupEntry();
            // Built after FormatForLookupEntry so it wraps the already formatted properties.
            _ptzPriorityManager = new RepositoryItemLookUpEditManager(_ptzPriority.LookUpEdit.Properties);

            _userType.LookUpEdit.Properties.DefaultUi();
            _userType.LookUpEdit.Properties.FormatForLookupEntry();
            // The user type list is every UserTypeManaged value, shown through the display-name
            // formatter; the designer makes this lookup read-only and unfocusable.
            _userType.LookUpEdit.Properties.DataSource = EnumHelpers.GetEnumValues<UserTypeManaged>().ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);

            // Registers the cleanup in UserDetailView_Disposed.
            Disposed += UserDetailView_Disposed;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Binding runs after base.OnLoad, so ViewModel must already be assigned to a
            // UserDetailViewModel by then.
            BindViewModel();
        }

        private void BindViewModel()
        {
            // The hard cast throws if ViewModel is another type; a null ViewModel fails on the
            // next line.
            var view_model = (UserDetailViewModel)ViewModel;
            //
            // Add field ToString(...) handling for validation views
            //
            view_model.FieldNames[nameof(UserDetailViewModel.MaximumNumberOfSimultaneousConnections)] = _limitConnections.Caption;
            view_model.FieldNames[nameof(UserDetailViewModel.PhoneNumber)] = _phoneNumber.Caption;
            ControlBindings.AddBinding(_userType.Edit, x => x.EditValue, view_model, x => x.UserType);
            // The externally disabled flag is shown read-only, and the box is visible only while
            // that flag is true.
            ControlBindings.AddOneWayBinding(_disabledExternally.Edit, x => x.EditValue, view_model, x => x.IsDisabledExternally);
            ControlBindings.AddOneWayBinding(_disabledExternally, x => x.Visible, view_model, x => x.IsDisabledExternally);
            ControlBindings.AddBinding(_login.Edit, x => x.EditValue, view_model, x => x.Login);
            ControlBindings.AddBinding(_fullname.Edit, x => x.EditValue, view_model, x => x.Fullname);
            ControlBindings.AddBinding(_email.Edit, x => x.EditValue, view_model, x => x.Email);
            ControlBindings.AddBinding(_phoneNumber.Edit, x => x.EditValue, view_model, x => x.PhoneNumber);
            ControlBindings.AddBinding(_password.CheckEdit, x => x.Checked, view_model, x => x.IsSetPassword);
            // The description has three outcomes. It reads the set-password text when
            // IsSetPassword is true. Otherwise it reads the new-password text for a new user, or
            // the not-changed text for an existing one.
            ControlBindings.AddActionBinding(_password, view_model, x => x.IsSetPassword,
                (box, model) => box.DescriptionLabel.Text = model.IsSetPassword
                                                                ? Resources.UserDetailView_DescriptionLabel_IsSetPassword
                                                                : model.IsNew
                                                                    ? Resources.UserDetailView_DescriptionLabel_IsNewPassword
                                                                    : Resources.UserDetailView_DescriptionLabel_PasswordNotChanged);
            // For a new user the set-password checkbox is read-only, so its checked state stays
            // whatever the view model holds.
            ControlBindings.AddActionBinding(_password.CheckEdit, view_model, x => x.IsNew, (c, viewModel) => c.Properties.ReadOnly = viewModel.IsNew);
            // The caption is assigned once, not bound, so it reflects IsNew as it stood at load
            // time.
            _password.Caption = view_model.IsNew ? Resources.Passwordbox_Caption_Set : Resources.Passwordbox_Caption_New;
            ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, view_model, x => x.Password);
            ControlBindings.AddBinding(_password.TextEdit2, x => x.EditValue, view_model, x => x.Password2);
            ControlBindings.AddBinding(_passwordNeverExpires.Edit, x => x.EditValue, view_model, x => x.PasswordNeverExpires);
            ControlBindings.AddBinding(_userCannotChangePassword.Edit, x => x.EditValue, view_model, x => x.UserCannotChangePassword);
            ControlBindings.AddBinding(_userMustChangePassword.Edit, x => x.EditValue, view_model, x => x.UserMustChangePassword);
            ControlBindings.AddBinding(_neverLockAccountOnBadPassword.Edit, x => x.EditValue, view_model, x => x.NeverLockAccountOnBadPassword);

            // Must-change is enabled only while cannot-change is false, so both cannot be ticked
            // from the UI.
            ControlBindings.AddOneWayBinding(_userMustChangePassword, x => x.Enabled, view_model, x => x.UserCannotChangePassword, x => !x);
            // Cannot-change is enabled only when must-change is off and the password never
            // expires. For example, never-expires true and must-change false enables it, while
            // turning must-change on disables it.
            ControlBindings.AddActionBinding(_userCannotChangePassword, view_model, (box, model) => box.Enabled = (!model.UserMustChangePassword) && model.PasswordNeverExpires);

            ControlBindings.AddBinding(_resetToken, x => x.EditValue, view_model, x => x.ResetToken);
            // Clicking the button beside the read-only security ID runs GenerateResetTokenCommand;
            // the token and ID boxes are read-only in the designer.
            ControlBindings.AddCommandBinding(_resetSecurityId, view_model.GenerateResetTokenCommand);
            ControlBindings.AddBinding(_securityId, x => x.EditValue, view_model, x => x.SecurityId);

            ControlBindings.AddBinding(_enabled.CheckEdit, x => x.Checked, view_model, x => x.IsEnabled);

            // These four password controls hide together whenever IsPasswordApplicable is false.
            ControlBindings.AddOneWayBinding(_passwordNeverExpires, x => x.Visible, view_model, x => x.IsPasswordApplicable);
            ControlBindings.AddOneWayBinding(_userMustChangePassword, x => x.Visible, view_model, x => x.IsPasswordApplicable);
            ControlBindings.AddOneWayBinding(_userCannotChangePassword, x => x.Visible, view_model, x => x.IsPasswordApplicable);
            ControlBindings.AddOneWayBinding(_password, x => x.Visible, view_model, x => x.IsPasswordApplicable);

            // UserType is read once here, so the rules chosen below stay fixed for this view's
            // lifetime. A value matching none of the three cases leaves the designer defaults in
            // place.
            switch (view_model.UserType)
            {
                case UserTypeManaged.Operator:
                {
                    // Login and full name become read-only through separate view-model flags,
                    // IsLoginEditable and IsEditable.
                    ControlBindings.AddOneWayBinding(_login.TextEdit, x => x.ReadOnly, view_model, x => x.IsLoginEditable, x => !x);
                    ControlBindings.AddOneWayBinding(_fullname.TextEdit, x => x.ReadOnly, view_model, x => x.IsEditable, x => !x);
                    // Always allow editing email for operators
                    _email.Edit.ReadOnly = false;
                    _phoneNumber.Edit.ReadOnly = false;
                    _resetTokenWrapper.Visible = false;
                    _securityIdWrapper.Visible = false;
                    break;
                }
                case UserTypeManaged.Administrator:
                {
                    // Administrators get all four identity fields fixed as read-only, with no
                    // binding to flip them back.
                    _login.Edit.ReadOnly = true;
                    _fullname.Edit.ReadOnly = true;
                    _email.Edit.ReadOnly = true;
                    _phoneNumber.Edit.ReadOnly = true;
                    _resetTokenWrapper.Visible = false;
                    _securityIdWrapper.Visible = false;
                    break;
                }
                case UserTypeManaged.Supervisor:
                {
                    ControlBindings.AddOneWayBinding(_login.TextEdit, x => x.ReadOnly, view_model, x => x.IsLoginEditable, x => !x);
                    ControlBindings.AddOneWayBinding(_fullname.TextEdit, x => x.ReadOnly, view_model, x => x.IsEditable, x => !x);
                    _email.TextEdit.ReadOnly = false;
                    _phoneNumber.Edit.ReadOnly = false;
                    // Only supervisors see the reset token and security ID rows.
                    _resetTokenWrapper.Visible = true;
                    _securityIdWrapper.Visible = true;
                    break;
                }
            }

            _ptzPriorityManager.BindLookupEditSource(view_model.PtzPriorities);
            // The handler is attached after HandleNotInList. A PtzPriority value absent from
            // PtzPriorities is then shown by its own ToString text, for example a value 7 shows as
            // "7".
            _ptzPriorityManager.HandleNotInList();
            _ptzPriorityManager.NotInList += PtzPriorityManagerNotInList;
            // The data source is bound before EditValue, so the lookup can resolve the bound value
            // against the list.
            ControlBindings.AddBinding(_ptzPriority.LookUpEdit, x => x.EditValue, view_model, x => x.PtzPriority);

            ControlBindings.AddBinding(_ptzPriorityTimeout, x => x.EditValue, view_model, x => x.PtzPriorityTimeout);

            

            ControlBindings.AddBinding(_limitConnections.CheckEdit, x => x.Checked, view_model, x => x.OverrideDefaultConnectionLimit);
            ControlBindings.AddBinding(_limitConnections.TextEdit, x => x.EditValue, view_model, x => x.MaximumNumberOfSimultaneousConnections);
            // The count box is enabled only while OverrideDefaultConnectionLimit is true, so the
            // limit is editable only after ticking the override.
            ControlBindings.AddBinding(_limitConnections.TextEdit, x => x.Enabled, view_model, x => x.OverrideDefaultConnectionLimit);

            // Each date pair has a checkbox bound to an Is...Set flag, and its wrapped date editor
            // bound to the matching time.
            ControlBindings.AddBinding(_setActivationDate.CheckEdit, x => x.EditValue, view_model, x => x.IsAccountLockExpirationTimeSet);
            ControlBindings.AddBinding(_activationDate.DateTimeEdit, x => x.DateTime, view_model, x => x.AccountLockExpirationTime);

            ControlBindings.AddBinding(_setExpirationDate.CheckEdit, x => x.EditValue, view_model, x => x.IsAccountExpirationTimeSet);
            ControlBindings.AddBinding(_expirationDate.DateTimeEdit, x => x.DateTime, view_model, x => x.AccountExpirationTime);

            // Set last, once every binding exists, so validation errors attach to controls that
            // are already wired.
            _errorProvider.DataSource = view_model;
        }

        void PtzPriorityManagerNotInList(object sender, RepositoryItemLookUpEditManager.NotInListEventArgs e)
        {
            // Any value reaching here is displayed as its ToString text instead of a looked-up
            // name.
            e.DisplayText = e.Value.ToString();
        }

        void UserDetailView_Disposed(object sender, EventArgs e)
        {
            // Clearing ViewModel releases the view's reference to the view model when the control
            // goes away.
            ViewModel = null;
            // Detaches the lookup manager that was wired in the constructor and BindViewModel.
            _ptzPriorityManager.Unsubscribe();
        }

        #region Designer

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, not from a
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called so the base class releases its own resources, whatever the disposing
            // flag is.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDetailView));
            this._innerTableLayoutPanel = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._disabledExternally = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._setActivationDate = new CheckedEditorWrapper();
            this._activationDate = new Garvanex.Controls.UserControls.GarvanexDateTime1();
            this._userType = new Garvanex.Controls.UserControls.GarvanexLookupEditBox2();
            this._phoneNumber = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._neverLockAccountOnBadPassword = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._userCannotChangePassword = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._userMustChangePassword = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._passwordNeverExpires = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._ptzPriority = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            this._enabled = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._email = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._fullname = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._login = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._password = new Garvanex.Controls.UserControls.GarvanexCheckedPasswordBox2();
            this._limitConnections = new Garvanex.Controls.UserControls.GarvanexCheckedTextBox1();
            this._ptzPriorityTimeoutWrapper = new Garvanex.Controls.BaseUserControls.EditorWrapper();
            this._ptzPriorityTimeout = new Garvanex.Controls.Controls.GarvanexTimeSpanEdit();
            this._setExpirationDate = new CheckedEditorWrapper();
            this._expirationDate = new Garvanex.Controls.UserControls.GarvanexDateTime1();
            this._resetTokenWrapper = new Garvanex.Controls.BaseUserControls.EditorWrapper();
            this._resetTokenTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._resetToken = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this._securityIdWrapper = new Garvanex.Controls.BaseUserControls.EditorWrapper();
            this._securityIdTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._securityId = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this._resetSecurityId = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this.garvanexDateTime11 = new Garvanex.Controls.UserControls.GarvanexDateTime1();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._innerTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._disabledExternally.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._setActivationDate.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._userType.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._phoneNumber.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._neverLockAccountOnBadPassword.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._userCannotChangePassword.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._userMustChangePassword.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._passwordNeverExpires.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._enabled.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._email.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._fullname.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._login.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ptzPriorityTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._setExpirationDate.CheckEditProperties)).BeginInit();
            this._resetTokenTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._resetToken.Properties)).BeginInit();
            this._securityIdTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._securityId.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this._innerTableLayoutPanel);
            resources.ApplyResources(this.Panel, "Panel");
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _innerTableLayoutPanel
            // 
            resources.ApplyResources(this._innerTableLayoutPanel, "_innerTableLayoutPanel");
            this._innerTableLayoutPanel.Controls.Add(this._disabledExternally, 0, 2);
            this._innerTableLayoutPanel.Controls.Add(this._setActivationDate, 0, 18);
            this._innerTableLayoutPanel.Controls.Add(this._userType, 0, 3);
            this._innerTableLayoutPanel.Controls.Add(this._phoneNumber, 0, 6);
            this._innerTableLayoutPanel.Controls.Add(this._neverLockAccountOnBadPassword, 0, 11);
            this._innerTableLayoutPanel.Controls.Add(this._userCannotChangePassword, 0, 10);
            this._innerTableLayoutPanel.Controls.Add(this._userMustChangePassword, 0, 9);
            this._innerTableLayoutPanel.Controls.Add(this._passwordNeverExpires, 0, 8);
            this._innerTableLayoutPanel.Controls.Add(this._ptzPriority, 0, 15);
            this._innerTableLayoutPanel.Controls.Add(this._enabled, 0, 1);
            this._innerTableLayoutPanel.Controls.Add(this._email, 0, 5);
            this._innerTableLayoutPanel.Controls.Add(this._fullname, 0, 4);
            this._innerTableLayoutPanel.Controls.Add(this._login, 0, 0);
            this._innerTableLayoutPanel.Controls.Add(this._password, 0, 7);
            this._innerTableLayoutPanel.Controls.Add(this._limitConnections, 0, 17);
            this._innerTableLayoutPanel.Controls.Add(this._ptzPriorityTimeoutWrapper, 0, 16);
            this._innerTableLayoutPanel.Controls.Add(this._setExpirationDate, 0, 19);
            this._innerTableLayoutPanel.Controls.Add(this._resetTokenWrapper, 0, 13);
            this._innerTableLayoutPanel.Controls.Add(this._securityIdWrapper, 0, 12);
            this._innerTableLayoutPanel.LineColor = System.Drawing.Color.Empty;
            this._innerTableLayoutPanel.LineWidth = 0F;
            this._innerTableLayoutPanel.Name = "_innerTableLayoutPanel";
            // 
            // _disabledExternally
            // 
            resources.ApplyResources(this._disabledExternally, "_disabledExternally");
            this._disabledExternally.Checked = false;
            this._disabledExternally.CheckEditProperties.Caption = resources.GetString("_disabledExternally.CheckEditProperties.Caption");
            this._disabledExternally.CheckEditProperties.ReadOnly = true;
            this._disabledExternally.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((DevExpress.XtraEditors.Controls.CheckStyles.Default | DevExpress.XtraEditors.Controls.CheckStyles.Radio) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Standard)));
            this._disabledExternally.IsDescriptionVisible = true;
            this._disabledExternally.Name = "_disabledExternally";
            // 
            // _setActivationDate
            // 
            resources.ApplyResources(this._setActivationDate, "_setActivationDate");
            this._setActivationDate.CheckEditProperties.Caption = resources.GetString("_setActivationDate.CheckEditProperties.Caption");
            this._setActivationDate.Content = this._activationDate;
            this._setActivationDate.IsDescriptionVisible = false;
            this._setActivationDate.Name = "_setActivationDate";
            // 
            // _activationDate
            // 
            resources.ApplyResources(this._activationDate, "_activationDate");
            this._activationDate.IsCaptionVisible = false;
            this._activationDate.IsDateVisible = true;
            this._activationDate.Name = "_activationDate";
            // 
            // _userType
            // 
            resources.ApplyResources(this._userType, "_userType");
            this._userType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._userType.LookUpEditProperties.AllowFocused = false;
            this._userType.LookUpEditProperties.ReadOnly = true;
            this._userType.Name = "_userType";
            // 
            // _phoneNumber
            // 
            resources.ApplyResources(this._phoneNumber, "_phoneNumber");
            this._phoneNumber.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._phoneNumber.Name = "_phoneNumber";
            // 
            // _neverLockAccountOnBadPassword
            // 
            resources.ApplyResources(this._neverLockAccountOnBadPassword, "_neverLockAccountOnBadPassword");
            this._neverLockAccountOnBadPassword.Checked = false;
            this._neverLockAccountOnBadPassword.CheckEditProperties.Caption = resources.GetString("_neverLockAccountOnBadPassword.CheckEditProperties.Caption");
            this._neverLockAccountOnBadPassword.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((DevExpress.XtraEditors.Controls.CheckStyles.Default | DevExpress.XtraEditors.Controls.CheckStyles.Radio) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Standard)));
            this._neverLockAccountOnBadPassword.IsDescriptionVisible = true;
            this._neverLockAccountOnBadPassword.Name = "_neverLockAccountOnBadPassword";
            // 
            // _userCannotChangePassword
            // 
            resources.ApplyResources(this._userCannotChangePassword, "_userCannotChangePassword");
            this._userCannotChangePassword.Checked = false;
            this._userCannotChangePassword.CheckEditProperties.Caption = resources.GetString("_userCannotChangePassword.CheckEditProperties.Caption");
            this._userCannotChangePassword.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((DevExpress.XtraEditors.Controls.CheckStyles.Default | DevExpress.XtraEditors.Controls.CheckStyles.Radio) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Standard)));
            this._userCannotChangePassword.IsDescriptionVisible = true;
            this._userCannotChangePassword.Name = "_userCannotChangePassword";
            // 
            // _userMustChangePassword
            // 
            resources.ApplyResources(this._userMustChangePassword, "_userMustChangePassword");
            this._userMustChangePassword.Checked = false;
            this._userMustChangePassword.CheckEditProperties.Caption = resources.GetString("_userMustChangePassword.CheckEditProperties.Caption");
            this._userMustChangePassword.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((DevExpress.XtraEditors.Controls.CheckStyles.Default | DevExpress.XtraEditors.Controls.CheckStyles.Radio) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Standard)));
            this._userMustChangePassword.IsDescriptionVisible = true;
            this._userMustChangePassword.Name = "_userMustChangePassword";
            // 
            // _passwordNeverExpires
            // 
            resources.ApplyResources(this._passwordNeverExpires, "_passwordNeverExpires");
            this._passwordNeverExpires.Checked = false;
            this._passwordNeverExpires.CheckEditProperties.Caption = resources.GetString("_passwordNeverExpires.CheckEditProperties.Caption");
            this._passwordNeverExpires.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((DevExpress.XtraEditors.Controls.CheckStyles.Default | DevExpress.XtraEditors.Controls.CheckStyles.Radio) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Standard)));
            this._passwordNeverExpires.IsDescriptionVisible = true;
            this._passwordNeverExpires.Name = "_passwordNeverExpires";
            // 
            // _ptzPriority
            // 
            resources.ApplyResources(this._ptzPriority, "_ptzPriority");
            this._ptzPriority.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._ptzPriority.Name = "_ptzPriority";
            // 
            // _enabled
            // 
            resources.ApplyResources(this._enabled, "_enabled");
            this._enabled.Checked = false;
            this._enabled.CheckEditProperties.Caption = resources.GetString("_enabled.CheckEditProperties.Caption");
            this._enabled.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((DevExpress.XtraEditors.Controls.CheckStyles.Default | DevExpress.XtraEditors.Controls.CheckStyles.Radio) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Standard)));
            this._enabled.IsDescriptionVisible = true;
            this._enabled.Name = "_enabled";
            // 
            // _email
            // 
            resources.ApplyResources(this._email, "_email");
            this._email.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._email.Name = "_email";
            // 
            // _fullname
            // 
            resources.ApplyResources(this._fullname, "_fullname");
            this._fullname.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._fullname.Name = "_fullname";
            // 
            // _login
            // 
            resources.ApplyResources(this._login, "_login");
            this._login.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._login.Name = "_login";
            // 
            // _password
            // 
            resources.ApplyResources(this._password, "_password");
            this._password.CheckEditProperties.Caption = resources.GetString("_password.CheckEditProperties.Caption");
            this._password.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._password.IsDescriptionVisible = true;
            this._password.IsPanelAutoDisabled = false;
            this._password.IsReenterPasswordEnabled = true;
            this._password.Name = "_password";
            // 
            // _limitConnections
            // 
            resources.ApplyResources(this._limitConnections, "_limitConnections");
            this._limitConnections.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._limitConnections.IsDescriptionVisible = true;
            this._limitConnections.IsPanelAutoDisabled = false;
            this._limitConnections.Name = "_limitConnections";
            // 
            // _ptzPriorityTimeoutWrapper
            // 
            resources.ApplyResources(this._ptzPriorityTimeoutWrapper, "_ptzPriorityTimeoutWrapper");
            this._ptzPriorityTimeoutWrapper.Content = this._ptzPriorityTimeout;
            this._ptzPriorityTimeoutWrapper.Name = "_ptzPriorityTimeoutWrapper";
            // 
            // _ptzPriorityTimeout
            // 
            this._ptzPriorityTimeout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.BorderedFocusableTextbox;
            this._ptzPriorityTimeout.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.EditorFlexibleRegular;
            resources.ApplyResources(this._ptzPriorityTimeout, "_ptzPriorityTimeout");
            this._ptzPriorityTimeout.Name = "_ptzPriorityTimeout";
            this._ptzPriorityTimeout.Properties.AllowEditDays = false;
            this._ptzPriorityTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._ptzPriorityTimeout.Properties.Mask.EditMask = resources.GetString("_ptzPriorityTimeout.Properties.Mask.EditMask");
            this._ptzPriorityTimeout.Properties.ValidateImmediately = true;
            // 
            // _setExpirationDate
            // 
            resources.ApplyResources(this._setExpirationDate, "_setExpirationDate");
            this._setExpirationDate.CheckEditProperties.Caption = resources.GetString("_setExpirationDate.CheckEditProperties.Caption");
            this._setExpirationDate.Content = this._expirationDate;
            this._setExpirationDate.IsDescriptionVisible = false;
            this._setExpirationDate.Name = "_setExpirationDate";
            // 
            // _expirationDate
            // 
            resources.ApplyResources(this._expirationDate, "_expirationDate");
            this._expirationDate.IsCaptionVisible = false;
            this._expirationDate.IsDateVisible = true;
            this._expirationDate.Name = "_expirationDate";
            // 
            // _resetTokenWrapper
            // 
            resources.ApplyResources(this._resetTokenWrapper, "_resetTokenWrapper");
            this._resetTokenWrapper.Content = this._resetTokenTable;
            this._resetTokenWrapper.Name = "_resetTokenWrapper";
            // 
            // _resetTokenTable
            // 
            resources.ApplyResources(this._resetTokenTable, "_resetTokenTable");
            this._resetTokenTable.Controls.Add(this._resetToken);
            this._resetTokenTable.LineColor = System.Drawing.Color.Empty;
            this._resetTokenTable.LineWidth = 0F;
            this._resetTokenTable.Name = "_resetTokenTable";
            // 
            // _resetToken
            // 
            this._resetToken.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.BorderedFocusableTextbox;
            this._resetToken.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.EditorFlexibleRegular;
            resources.ApplyResources(this._resetToken, "_resetToken");
            this._resetToken.Name = "_resetToken";
            this._resetToken.Properties.ReadOnly = true;
            // 
            // _securityIdWrapper
            // 
            resources.ApplyResources(this._securityIdWrapper, "_securityIdWrapper");
            this._securityIdWrapper.Content = this._securityIdTable;
            this._securityIdWrapper.Name = "_securityIdWrapper";
            // 
            // _securityIdTable
            // 
            resources.ApplyResources(this._securityIdTable, "_securityIdTable");
            this._securityIdTable.Controls.Add(this._securityId, 0, 0);
            this._securityIdTable.Controls.Add(this._resetSecurityId, 1, 0);
            this._securityIdTable.LineColor = System.Drawing.Color.Empty;
            this._securityIdTable.LineWidth = 0F;
            this._securityIdTable.Name = "_securityIdTable";
            // 
            // _securityId
            // 
            this._securityId.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.BorderedFocusableTextbox;
            this._securityId.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.EditorFlexibleRegular;
            resources.ApplyResources(this._securityId, "_securityId");
            this._securityId.Name = "_securityId";
            this._securityId.Properties.ReadOnly = true;
            // 
            // _resetSecurityId
            // 
            resources.ApplyResources(this._resetSecurityId, "_resetSecurityId");
            this._resetSecurityId.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SecondaryGreyButton;
            this._resetSecurityId.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.RegularButton;
            this._resetSecurityId.Name = "_resetSecurityId";
            this._resetSecurityId.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // garvanexDateTime11
            // 
            resources.ApplyResources(this.garvanexDateTime11, "garvanexDateTime11");
            this.garvanexDateTime11.IsCaptionVisible = false;
            this.garvanexDateTime11.IsDateVisible = true;
            this.garvanexDateTime11.Name = "garvanexDateTime11";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UserDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.Panel.ResumeLayout(false);
            this.ScrollableControl.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._innerTableLayoutPanel.ResumeLayout(false);
            this._innerTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._disabledExternally.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._setActivationDate.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._userType.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._phoneNumber.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._neverLockAccountOnBadPassword.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._userCannotChangePassword.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._userMustChangePassword.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._passwordNeverExpires.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._enabled.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._email.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._fullname.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._login.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ptzPriorityTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._setExpirationDate.CheckEditProperties)).EndInit();
            this._resetTokenTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._resetToken.Properties)).EndInit();
            this._securityIdTable.ResumeLayout(false);
            this._securityIdTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._securityId.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
