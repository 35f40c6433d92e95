namespace GaltaTra.BaseInfo;

partial class FrmUserAdd
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer? components = null;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        lblRealName = new Label();
        txtRealName = new TextBox();
        lblLoginName = new Label();
        txtLoginName = new TextBox();
        lblPassword = new Label();
        txtPassword = new TextBox();
        lblPasswordConfirm = new Label();
        txtPasswordConfirm = new TextBox();
        lblRole = new Label();
        cmbRole = new ComboBox();
        btnCancel = new Button();
        btnSave = new Button();
        SuspendLayout();
        // 
        // lblRealName
        // 
        lblRealName.AutoSize = true;
        lblRealName.Location = new Point(63, 50);
        lblRealName.Name = "lblRealName";
        lblRealName.Size = new Size(58, 21);
        lblRealName.TabIndex = 0;
        lblRealName.Text = "用户名";
        // 
        // txtRealName
        // 
        txtRealName.Location = new Point(139, 46);
        txtRealName.MaxLength = 16;
        txtRealName.Name = "txtRealName";
        txtRealName.Size = new Size(200, 29);
        txtRealName.TabIndex = 0;
        // 
        // lblLoginName
        // 
        lblLoginName.AutoSize = true;
        lblLoginName.Location = new Point(63, 86);
        lblLoginName.Name = "lblLoginName";
        lblLoginName.Size = new Size(58, 21);
        lblLoginName.TabIndex = 0;
        lblLoginName.Text = "登录名";
        // 
        // txtLoginName
        // 
        txtLoginName.Location = new Point(139, 82);
        txtLoginName.MaxLength = 16;
        txtLoginName.Name = "txtLoginName";
        txtLoginName.Size = new Size(200, 29);
        txtLoginName.TabIndex = 0;
        // 
        // lblPassword
        // 
        lblPassword.AutoSize = true;
        lblPassword.Location = new Point(79, 122);
        lblPassword.Name = "lblPassword";
        lblPassword.Size = new Size(42, 21);
        lblPassword.TabIndex = 0;
        lblPassword.Text = "密码";
        // 
        // txtPassword
        // 
        txtPassword.Location = new Point(139, 118);
        txtPassword.MaxLength = 16;
        txtPassword.Name = "txtPassword";
        txtPassword.PasswordChar = '*';
        txtPassword.Size = new Size(200, 29);
        txtPassword.TabIndex = 0;
        // 
        // lblPasswordConfirm
        // 
        lblPasswordConfirm.AutoSize = true;
        lblPasswordConfirm.Location = new Point(47, 158);
        lblPasswordConfirm.Name = "lblPasswordConfirm";
        lblPasswordConfirm.Size = new Size(74, 21);
        lblPasswordConfirm.TabIndex = 0;
        lblPasswordConfirm.Text = "密码确认";
        // 
        // txtPasswordConfirm
        // 
        txtPasswordConfirm.Location = new Point(139, 154);
        txtPasswordConfirm.MaxLength = 16;
        txtPasswordConfirm.Name = "txtPasswordConfirm";
        txtPasswordConfirm.PasswordChar = '*';
        txtPasswordConfirm.Size = new Size(200, 29);
        txtPasswordConfirm.TabIndex = 0;
        // 
        // lblRole
        // 
        lblRole.AutoSize = true;
        lblRole.Location = new Point(47, 194);
        lblRole.Name = "lblRole";
        lblRole.Size = new Size(74, 21);
        lblRole.TabIndex = 0;
        lblRole.Text = "用户角色";
        // 
        // cmbRole
        // 
        cmbRole.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbRole.FormattingEnabled = true;
        cmbRole.Location = new Point(139, 190);
        cmbRole.Name = "cmbRole";
        cmbRole.Size = new Size(200, 29);
        cmbRole.TabIndex = 0;
        // 
        // btnCancel
        // 
        btnCancel.Location = new Point(123, 249);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new Size(100, 33);
        btnCancel.TabIndex = 0;
        btnCancel.Text = "取消";
        btnCancel.UseVisualStyleBackColor = true;
        // 
        // btnSave
        // 
        btnSave.Location = new Point(239, 249);
        btnSave.Name = "btnSave";
        btnSave.Size = new Size(100, 33);
        btnSave.TabIndex = 0;
        btnSave.Text = "保存";
        btnSave.UseVisualStyleBackColor = true;
        // 
        // FrmUserAdd
        // 
        AcceptButton = btnSave;
        AutoScaleDimensions = new SizeF(10F, 21F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = btnCancel;
        ClientSize = new Size(434, 311);
        Controls.Add(lblRealName);
        Controls.Add(txtRealName);
        Controls.Add(lblLoginName);
        Controls.Add(txtLoginName);
        Controls.Add(lblPassword);
        Controls.Add(txtPassword);
        Controls.Add(lblPasswordConfirm);
        Controls.Add(txtPasswordConfirm);
        Controls.Add(lblRole);
        Controls.Add(cmbRole);
        Controls.Add(btnCancel);
        Controls.Add(btnSave);
        Font = new Font("微软雅黑", 12F);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = Properties.Resources.Icon;
        Margin = new Padding(2);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "FrmUserAdd";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "新增用户";
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private Label lblRealName;
    private TextBox txtRealName;
    private Label lblLoginName;
    private TextBox txtLoginName;
    private Label lblPassword;
    private TextBox txtPassword;
    private Label lblPasswordConfirm;
    private TextBox txtPasswordConfirm;
    private Label lblRole;
    private ComboBox cmbRole;
    private Button btnCancel;
    private Button btnSave;
}
