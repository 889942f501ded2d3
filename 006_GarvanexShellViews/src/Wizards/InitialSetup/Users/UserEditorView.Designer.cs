namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Editors;
    using Garvanex.Controls.Helpers;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;
    using Garvanex.Shell.Helpers;
    using Garvanex.Shell.Properties;
    using DevExpress.XtraEditors.Controls;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    ///     Представление редактора пользователей.
    /// </summary>
    public class UserEditorView
    : GarvanexXtraView
    {
        private IContainer components;
        private GarvanexFlowLayoutPanel _leftActionLayout;
        private GarvanexLabel _caption;
        private GarvanexLine garvanexLine1;
        private GarvanexScrollableControl _scrollable;
        private GarvanexTableLayoutPanel _innerTableLayout;
        private GarvanexTextBox _login;
        private GarvanexFlowLayoutPanel _commandFlowLayout;
        private GarvanexSimpleButton _apply;
        private GarvanexSimpleButton _cancel;
        private GarvanexLine _botomLine;
        private GarvanexTextBox _fullname;
        private GarvanexTextBox _email;
        private GarvanexCheckBox _enabled;
        private GarvanexCheckedPasswordBox2 _password;
        
        /// <summary>
        ///     Инициализирует новый экземпляр класса <see cref="UserEditorView"/>.
        /// </summary>
        public UserEditorView()
        {
            InitializeComponent();
        }


        /// <summary>
        ///		Возвращает модель представления.
        /// </summary>
        public UserEditorViewModel EditorViewModel => (UserEditorViewModel)ViewModel;


        /// <inheritdoc />
        protected override void BindViewModel()
        {
            // Сообщения о ошибках привязанных свойств.
            ControlBindings.Register(
                new DxPropertyErrorManager(this)
                    {DataSource = EditorViewModel});

            // Сигнализация (подпись) о наличии ошибок.
            ControlBindings.Register(
                new ValidationErrorUiInformer(this)
                    {DataSource = ViewModel});

            // Логин.
            ControlBindings.AddBinding(
                _login.TextEdit,
                x => x.EditValue,
                EditorViewModel,
                x => x.Login);

            // Фамилия имя отчество.
            ControlBindings.AddBinding(
                _fullname.TextEdit,
                x => x.EditValue,
                EditorViewModel,
                x => x.FullName);

            // Электронная почта.
            ControlBindings.AddBinding(
                _email.TextEdit,
                x => x.EditValue,
                EditorViewModel,
                x => x.Email);

            // Возможность входа в ПО ЛВС.
            ControlBindings.AddBinding(
                _enabled.CheckEdit,
                x => x.EditValue,
                EditorViewModel,
                x => x.IsEnabled);

            // Пароль.
            ControlBindings.AddBinding(
                _password.TextEdit,
                x => x.EditValue,
                EditorViewModel,
                x => x.Password);

            // Повтор пароля.
            ControlBindings.AddBinding(
                _password.TextEdit2,
                x => x.EditValue,
                EditorViewModel,
                x => x.Password2);


            // Если начинаем создавать нового пользователя - подставляем заголовки для нового.
            // Если редактирование того, что в списке - подставляем заголовки для редактирования.
            ControlBindings.AddActionBinding(
                this,
                EditorViewModel,
                x => x.IsNew,
                (c, vm) =>
                {
                    _caption.Text = vm.IsNew ? Resources.UserEditorView_Caption_IsNew : Resources.UserEditorView_Caption_IsNotNew;
                    _apply.Text = vm.IsNew ? Resources.UserEditorView_Apply_IsNew : Resources.UserEditorView_Apply_IsNotNew;
                    _cancel.Text = vm.IsNew ? Resources.UserEditorView_Cancel_IsNew : Resources.UserEditorView_Cancel_IsNotNew;
                });

            //
            // Изменение пароля.
            //

            // Устанавливаем состояние проверки пароля по умолчанию.
            ControlBindings.AddBinding(
                _password.CheckEdit,
                x => x.Checked,
                EditorViewModel,
                x => x.IsSetPassword);

            // После установки пароля
            ControlBindings.AddActionBinding(
                _password,
                EditorViewModel,
                x => x.IsSetPassword,
                (box, model) =>
                {
                    box.DescriptionLabel.Text = model.IsSetPassword
                        ? Resources.UserEditorView_DescriptionLabel_IsSetPassword
                        : model.IsNew
                            ? Resources.UserEditorView_DescriptionLabel_IsNewPassword
                            : Resources.UserEditorView_DescriptionLabel_PasswordNotChanged;
                });
            _password.Caption = EditorViewModel.IsNew
                                    ? Resources.UserEditorView_Passwordbox_Caption_Set
                                    : Resources.UserEditorView_Passwordbox_Caption_New;

            // Выделение измененных полей.
            ControlBindings.BindIsChanged(_login.TextEdit, EditorViewModel, x => x.Login);
            ControlBindings.BindIsChanged(_fullname.TextEdit, EditorViewModel, x => x.FullName);
            ControlBindings.BindIsChanged(_email.TextEdit, EditorViewModel, x => x.Email);
            ControlBindings.BindIsChanged(_enabled.CheckEdit, EditorViewModel, x => x.IsEnabled);
            ControlBindings.BindIsChanged(_password.TextEdit, EditorViewModel, x => x.Password);
            ControlBindings.BindIsChanged(_password.TextEdit2, EditorViewModel, x => x.Password);



            // Кнопка "Добавить\Применить".
            ControlBindings.AddActionBinding(
                _apply,
                EditorViewModel,
                x => x.IsNew,
                (c, vm) =>
                {
                    // Если мы создаем нового пользователя - кнопка будет называться "Добавить", если
                    // существующего - "Применить".
                    c.Text = vm.IsNew ? Resources.UserEditorView_Apply_IsNew : Resources.UserEditorView_Apply_IsNotNew;
                });

            // Команды навигации.
            ControlBindings.AddCommandBinding(_apply, EditorViewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, EditorViewModel.CancelCommand);

            // Синхронизированный наименованием заголовок.
            _fullname.TextEdit.Leave += TextEdit_Leave;
        }

        /// <inheritdoc />
        protected override void UnbindViewModel()
        {
            // Синхронизированный наименованием заголовок.
            _fullname.TextEdit.Leave -= TextEdit_Leave;

            ControlBindings.Clear();
        }

        private void TextEdit_Leave(object sender, System.EventArgs e)
        {
            // Игнорируем дальнейшую синхронизацию при выходе.
            EditorViewModel.IsTitleSynchronizedWithName = false;
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserEditorView));
            this._scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this._innerTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._password = new Garvanex.Controls.UserControls.GarvanexCheckedPasswordBox2();
            this._enabled = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._email = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._fullname = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._login = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._botomLine = new Garvanex.Controls.UserControls.GarvanexLine();
            this._commandFlowLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._apply = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._cancel = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this.garvanexLine1 = new Garvanex.Controls.UserControls.GarvanexLine();
            this._leftActionLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._scrollable.SuspendLayout();
            this._innerTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._enabled.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._email.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._fullname.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._login.TextEditProperties)).BeginInit();
            this._commandFlowLayout.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _scrollable
            // 
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.BackColor = System.Drawing.Color.Transparent;
            // 
            // _scrollable.Panel
            // 
            this._scrollable.Panel.Controls.Add(this._innerTableLayout);
            this._scrollable.Name = "_scrollable";
            // 
            // _innerTableLayout
            // 
            resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
            this._innerTableLayout.Controls.Add(this._password, 0, 4);
            this._innerTableLayout.Controls.Add(this._enabled, 0, 1);
            this._innerTableLayout.Controls.Add(this._email, 0, 3);
            this._innerTableLayout.Controls.Add(this._fullname, 0, 2);
            this._innerTableLayout.Controls.Add(this._login, 0, 0);
            this._innerTableLayout.Name = "_innerTableLayout";
            // 
            // _password
            // 
            resources.ApplyResources(this._password, "_password");
            // 
            // _password.CheckEditProperties
            // 
            this._password.CheckEditProperties.Caption = resources.GetString("_password.CheckEditProperties.Caption");
            this._password.CheckEditProperties.UseChangedBackColor = true;
            this._password.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._password.IsDescriptionVisible = true;
            this._password.IsPanelAutoDisabled = true;
            this._password.IsReenterPasswordEnabled = true;
            this._password.Name = "_password";
            this._password.TextEdit1Properties.UseChangedBackColor = true;
            this._password.TextEdit2Properties.UseChangedBackColor = true;
            // 
            // _enabled
            // 
            resources.ApplyResources(this._enabled, "_enabled");
            this._enabled.Checked = false;
            // 
            // _enabled.CheckEditProperties
            // 
            this._enabled.CheckEditProperties.Caption = resources.GetString("_enabled.CheckEditProperties.Caption");
            this._enabled.CheckEditProperties.UseChangedBackColor = true;
            this._enabled.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this._enabled.IsDescriptionVisible = true;
            this._enabled.Name = "_enabled";
            // 
            // _email
            // 
            resources.ApplyResources(this._email, "_email");
            this._email.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._email.Name = "_email";
            this._email.TextEditProperties.UseChangedBackColor = true;
            // 
            // _fullname
            // 
            resources.ApplyResources(this._fullname, "_fullname");
            this._fullname.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._fullname.Name = "_fullname";
            this._fullname.TextEditProperties.UseChangedBackColor = true;
            // 
            // _login
            // 
            resources.ApplyResources(this._login, "_login");
            this._login.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._login.Name = "_login";
            this._login.TextEditProperties.UseChangedBackColor = true;
            // 
            // _botomLine
            // 
            resources.ApplyResources(this._botomLine, "_botomLine");
            this._botomLine.LineWidth = 1;
            this._botomLine.Name = "_botomLine";
            this._botomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _commandFlowLayout
            // 
            resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
            this._commandFlowLayout.Controls.Add(this._apply);
            this._commandFlowLayout.Controls.Add(this._cancel);
            this._commandFlowLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Panel;
            this._commandFlowLayout.Name = "_commandFlowLayout";
            // 
            // _apply
            // 
            resources.ApplyResources(this._apply, "_apply");
            this._apply.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
            this._apply.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Ignored;
            this._apply.Name = "_apply";
            this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
            this._cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Ignored;
            this._cancel.Name = "_cancel";
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // garvanexLine1
            // 
            resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
            this.garvanexLine1.LineWidth = 1;
            this.garvanexLine1.Name = "garvanexLine1";
            this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _leftActionLayout
            // 
            resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
            this._leftActionLayout.Controls.Add(this._caption);
            this._leftActionLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Panel;
            this._leftActionLayout.Name = "_leftActionLayout";
            // 
            // _caption
            // 
            this._caption.AutoEllipsis = true;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ContentPanelCaption;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Override;
            this._caption.Name = "_caption";
            // 
            // UserEditorView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this._botomLine);
            this.Controls.Add(this._commandFlowLayout);
            this.Controls.Add(this.garvanexLine1);
            this.Controls.Add(this._leftActionLayout);
            this.Name = "UserEditorView";
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._innerTableLayout.ResumeLayout(false);
            this._innerTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._enabled.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._email.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._fullname.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._login.TextEditProperties)).EndInit();
            this._commandFlowLayout.ResumeLayout(false);
            this._commandFlowLayout.PerformLayout();
            this._leftActionLayout.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
