/*
 * Login dialog that offers previously used login names and looks up a user whose login name and
 * encrypted password both match. It then loads that user's role permissions into GlobalConsts and
 * remembers the login name in the app config. DialogResult becomes OK only on a successful match,
 * so a modal caller can tell success from any other close.
 */
using Dapper;
using Mds.Core;
using Mds.Models;
using GaltaTra.Core;
using GaltaTra.Properties;
using GaltaTra.Services;

// ReSharper disable LocalizableElement

namespace GaltaTra;

public class FrmLogin : Form
{
    private BaseService<User> _userService;
    private BaseService<Role> _roleService;

    private System.ComponentModel.IContainer components;
    private Label lblLoginName;
    private ComboBox cmbLoginName;
    private Label lblPassword;
    private TextBox txtPassword;
    private Button btnLogin;
    private Button btnQuit;

    public FrmLogin()
    {
        InitializeComponent();
        BindEvents();
        _userService = new BaseService<User>();
        _roleService = new BaseService<Role>();
    }

    private void BindEvents()
    {
        Load += (_, _) => LoadForm();
        btnLogin.Click += (_, _) => Login();
    }

    private void LoadForm()
    {
        // When UserNames is null, the null-conditional skips the loop and the drop-down stays
        // empty.
        GlobalConsts.AppConfig.UserNames?.ForEach(m => { cmbLoginName.Items.Add(m); });
    }

    private void Login()
    {
        if (!ValidateInput())
        {
            return;
        }

        var builder = new SqlBuilder();
        builder.Where("LoginName = @LoginName", new { LoginName = cmbLoginName.Text.Trim() })
            .Where("Password = @Password",
                new { Password = LorlenoUtils.Encrypt(txtPassword.Text.Trim(), "CHANGEME") });
        var template = builder.AddTemplate($"{SqlGenerator<User>.GenerateQuerySql()} /**where**/ /**orderby**/");
        var users = _userService.GetList(template.RawSql, template.Parameters);
        if (!users.Any())
        {
            LorlenoUtils.ShowErrorMessage("用户名或密码错误!");
            return;
        }

        GlobalConsts.CurrentUser = users.First();
        // The condition begins with a space because Get appends it directly after the generated
        // query text.
        var role =
            _roleService.Get(new { Name = GlobalConsts.CurrentUser.Role }, " WHERE Name = @Name");
        // Permissions are stored as bracketed names, so "[a][b]" splits into a and b. A missing
        // role leaves this null, which the next line turns into an empty list.
        var permissions = role?.Permissions.Split(['[', ']'], StringSplitOptions.RemoveEmptyEntries).ToList();
        GlobalConsts.Permissions = permissions ?? [];
        AddLoginNameToConfig(GlobalConsts.CurrentUser.LoginName);
        DialogResult = DialogResult.OK;
    }

    private bool ValidateInput()
    {
        if (string.IsNullOrWhiteSpace(cmbLoginName.Text))
        {
            LorlenoUtils.ShowWarnMessage("请输入用户名!");
            cmbLoginName.Focus();
            return false;
        }

        if (string.IsNullOrWhiteSpace(txtPassword.Text))
        {
            LorlenoUtils.ShowWarnMessage("请输入密码!");
            txtPassword.Focus();
            return false;
        }

        return true;
    }

    private void AddLoginNameToConfig(string loginName)
    {
        // After the list is created here, the Contains check below finds the name, so the config
        // is written only once.
        if (GlobalConsts.AppConfig.UserNames == null)
        {
            GlobalConsts.AppConfig.UserNames = new List<string> { loginName };
            ConfigHelper.WriteConfig(GlobalConsts.AppConfig);
        }

        if (!GlobalConsts.AppConfig.UserNames.Contains(loginName))
        {
            GlobalConsts.AppConfig.UserNames.Add(loginName);
            ConfigHelper.WriteConfig(GlobalConsts.AppConfig);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        lblLoginName = new Label();
        cmbLoginName = new ComboBox();
        lblPassword = new Label();
        txtPassword = new TextBox();
        btnLogin = new Button();
        btnQuit = new Button();
        SuspendLayout();
        // 
        // lblLoginName
        // 
        lblLoginName.BackColor = Color.Transparent;
        lblLoginName.Image = Resources.User;
        lblLoginName.ImageAlign = ContentAlignment.MiddleLeft;
        lblLoginName.Location = new Point(46, 298);
        lblLoginName.Name = "lblLoginName";
        lblLoginName.Size = new Size(75, 23);
        lblLoginName.TabIndex = 0;
        lblLoginName.Text = "登录名";
        lblLoginName.TextAlign = ContentAlignment.MiddleRight;
        // 
        // cmbLoginName
        // 
        cmbLoginName.AutoCompleteMode = AutoCompleteMode.Append;
        cmbLoginName.AutoCompleteSource = AutoCompleteSource.ListItems;
        cmbLoginName.Location = new Point(127, 295);
        cmbLoginName.Name = "cmbLoginName";
        cmbLoginName.Size = new Size(121, 29);
        cmbLoginName.TabIndex = 0;
        // 
        // lblPassword
        // 
        lblPassword.BackColor = Color.Transparent;
        lblPassword.Image = Resources.Lock;
        lblPassword.ImageAlign = ContentAlignment.MiddleLeft;
        lblPassword.Location = new Point(268, 298);
        lblPassword.Name = "lblPassword";
        lblPassword.Size = new Size(60, 23);
        lblPassword.TabIndex = 0;
        lblPassword.Text = "密码";
        lblPassword.TextAlign = ContentAlignment.MiddleRight;
        // 
        // txtPassword
        // 
        txtPassword.Location = new Point(334, 295);
        txtPassword.Name = "txtPassword";
        txtPassword.PasswordChar = '*';
        txtPassword.Size = new Size(100, 29);
        txtPassword.TabIndex = 0;
        // 
        // btnLogin
        // 
        btnLogin.Image = Resources.User;
        btnLogin.ImageAlign = ContentAlignment.MiddleLeft;
        btnLogin.Location = new Point(463, 294);
        btnLogin.Name = "btnLogin";
        btnLogin.Size = new Size(65, 30);
        btnLogin.TabIndex = 0;
        btnLogin.Text = "登录";
        btnLogin.TextAlign = ContentAlignment.MiddleRight;
        btnLogin.UseVisualStyleBackColor = true;
        // 
        // btnQuit
        // 
        btnQuit.Image = Resources.Close;
        btnQuit.ImageAlign = ContentAlignment.MiddleLeft;
        btnQuit.Location = new Point(535, 294);
        btnQuit.Name = "btnQuit";
        btnQuit.Size = new Size(65, 30);
        btnQuit.TabIndex = 0;
        btnQuit.Text = "退出";
        btnQuit.TextAlign = ContentAlignment.MiddleRight;
        btnQuit.UseVisualStyleBackColor = true;
        // 
        // FrmLogin
        // 
        AcceptButton = btnLogin;
        AutoScaleDimensions = new SizeF(10F, 21F);
        AutoScaleMode = AutoScaleMode.Font;
        BackgroundImage = Resources.LoginBg;
        CancelButton = btnQuit;
        ClientSize = new Size(650, 366);
        Controls.Add(lblLoginName);
        Controls.Add(cmbLoginName);
        Controls.Add(lblPassword);
        Controls.Add(txtPassword);
        Controls.Add(btnLogin);
        Controls.Add(btnQuit);
        DoubleBuffered = true;
        Font = new Font("微软雅黑", 12F);
        FormBorderStyle = FormBorderStyle.None;
        Icon = Resources.Icon;
        Margin = new Padding(4, 5, 4, 5);
        Name = "Login";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "系统登录";
        TopMost = true;
        ResumeLayout(false);
        PerformLayout();
    }
}
