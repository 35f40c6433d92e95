/*
 * Licence-code dialog. Auth rejects a blank entry, checks the code with LicenseHelper.CheckCode,
 * stores it with UpdateLicense only if it is valid, and then sets DialogResult to OK so a modal
 * caller sees success.
 */
using GaltaTra.Core;
using GaltaTra.Properties;

namespace GaltaTra;

public class FrmCode : Form
{
    private System.ComponentModel.IContainer components;
    private Label lblCode;
    private TextBox txtCode;
    private Button btnAuth;

    /// <summary>
    /// A single instance is created when the class is first used and is shared by all callers.
    /// </summary>
    public static FrmCode Instance { get; } = new FrmCode();

    private FrmCode()
    {
        InitializeComponent();
        btnAuth.Click += (s, e) => Auth();
    }

    private void Auth()
    {
        if (string.IsNullOrWhiteSpace(txtCode.Text))
        {
            LorlenoUtils.ShowWarnMessage("请输入注册码!");
            txtCode.Focus();
            return;
        }

        var code = txtCode.Text;
        if (!LicenseHelper.CheckCode(code))
        {
            LorlenoUtils.ShowErrorMessage("注册码错误!");
            return;
        }
        LicenseHelper.UpdateLicense(code);
        DialogResult = DialogResult.OK;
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
        lblCode = new Label();
        txtCode = new TextBox();
        btnAuth = new Button();
        SuspendLayout();
        // 
        // lblCode
        // 
        lblCode.AutoSize = true;
        lblCode.Location = new Point(11, 25);
        lblCode.Name = "lblCode";
        lblCode.Size = new Size(58, 21);
        lblCode.TabIndex = 0;
        lblCode.Text = "授权码";
        // 
        // txtCode
        // 
        txtCode.Location = new Point(71, 22);
        txtCode.Name = "txtCode";
        txtCode.Size = new Size(351, 29);
        txtCode.TabIndex = 0;
        // 
        // btnAuth
        // 
        btnAuth.Location = new Point(349, 69);
        btnAuth.Name = "btnAuth";
        btnAuth.Size = new Size(73, 30);
        btnAuth.TabIndex = 0;
        btnAuth.Text = "授权";
        btnAuth.UseVisualStyleBackColor = true;
        // 
        // FrmCode
        // 
        AcceptButton = btnAuth;
        AutoScaleDimensions = new SizeF(10F, 21F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(434, 111);
        Controls.Add(lblCode);
        Controls.Add(txtCode);
        Controls.Add(btnAuth);
        Font = new Font("微软雅黑", 12F);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = Resources.Icon;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "FrmCode";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "软件授权";
        ResumeLayout(false);
        PerformLayout();
    }
}
