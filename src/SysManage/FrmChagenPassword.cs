/*
 * Lets the signed-in user change their password in a small dialog. The save button runs Save,
 * which checks the three text boxes through ValidateInput. It then encrypts the new password,
 * writes it onto the shared GlobalConsts.CurrentUser object in place and saves that object through
 * the user service.
 */
using GaltaTra.Core;
using GaltaTra.Properties;
using GaltaTra.Services;
using Mds.Models;

namespace GaltaTra.SysManage
{
    public partial class FrmChagenPassword : Form
    {
        private BaseService<User> _userService;

        public FrmChagenPassword()
        {
            InitializeComponent();
            btnSave.Click += (sender, e) => { Save(); };
            _userService = new BaseService<User>();
        }

        /// <summary>
        /// 保存密码
        /// </summary>
        private void Save()
        {
            // Each failed check has already shown its own message, so the dialog just stays open.
            if (ValidateInput() is false)
            {
                return;
            }
            // Keeps the old stored value so the shared in-memory user can be put back if the
            // update fails.
            var originPassword = GlobalConsts.CurrentUser.Password;
            GlobalConsts.CurrentUser.Password = LorlenoUtils.Encrypt(txtPassword.Text.Trim(), "CHANGEME");
            if (_userService.Update(GlobalConsts.CurrentUser, "WHERE Id = @Id"))
            {
                LorlenoUtils.ShowInfoMessage("密码修改成功，下次登录生效!");
                // Setting DialogResult to OK closes the form when it is shown modally and passes
                // OK to the caller.
                DialogResult = DialogResult.OK;
            }
            else
            {
                // No message is shown on this path; the dialog stays open and the in-memory user
                // again holds its old password.
                GlobalConsts.CurrentUser.Password = originPassword;
            }
        }

        /// <summary>
        /// 验证输入
        /// </summary>
        /// <returns></returns>
        private bool ValidateInput()
        {
            if (string.IsNullOrWhiteSpace(txtOriginPassword.Text))
            {
                LorlenoUtils.ShowWarnMessage("请输入原密码");
                txtOriginPassword.Focus();
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtPassword.Text))
            {
                LorlenoUtils.ShowWarnMessage("请输入新密码");
                txtPassword.Focus();
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtPasswordConfirm.Text))
            {
                LorlenoUtils.ShowWarnMessage("请输入密码确认");
                txtPasswordConfirm.Focus();
                return false;
            }
            if (txtPassword.Text.Trim() != txtPasswordConfirm.Text.Trim())
            {
                LorlenoUtils.ShowWarnMessage("密码与密码确认不一致!");
                return false;
            }
            // The typed old password is trimmed and encrypted with the same key Save uses, then
            // compared with the stored value; this check runs last, after the cheaper text checks.
            if (GlobalConsts.CurrentUser.Password != LorlenoUtils.Encrypt(txtOriginPassword.Text.Trim(), "CHANGEME"))
            {
                LorlenoUtils.ShowInfoMessage("原始密码错误!");
                return false;
            }
            return true;
        }
    }
}
