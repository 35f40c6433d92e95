/*
 * Dialog for creating a role: the user copies permission names from a fixed list into a granted
 * list and then saves. Save checks that the name is non-blank and not already stored, flattens the
 * granted list into one bracketed string, and inserts a new Role with a fresh GUID id through the
 * service. A successful insert sets DialogResult to OK, while a failed one shows an error and
 * keeps the dialog open.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dapper;
using GaltaTra.Core;
using GaltaTra.Services;
using Mds.Core;
using Mds.Models;

namespace GaltaTra.BaseInfo
{
    public class FrmRoleAdd : Form
    {
        /// <summary>
        /// Serves both the duplicate-name lookup in ValidateForm and the insert in Save.
        /// </summary>
        readonly BaseService<Role> _roleService;

        private System.ComponentModel.IContainer components;
        private Label lblRoleName;
        private TextBox txtRoleName;
        private ListBox listPermissions;
        private ListBox listPermissionsGrant;
        private Button btnGrant;
        private Button btnRemove;
        /// <summary>
        /// Has no click handler of its own; it is wired only as the form's CancelButton.
        /// </summary>
        private Button btnCancel;
        private Button btnSave;

        public FrmRoleAdd()
        {
            // The controls must exist before handlers are attached and before BindPermissions
            // fills the list.
            InitializeComponent();
            BindEvents();
            _roleService = new BaseService<Role>();
            BindPermissions();
        }

        private void BindEvents()
        {
            btnGrant.Click += (sender, e) =>
            {
                GrantPermission();
            };

            btnRemove.Click += (sender, e) =>
            {
                RemovePermission();
            };

            btnSave.Click += (sender, e) =>
            {
                Save();
            };
        }

        private void BindPermissions()
        {
            // The available permissions are this fixed comma-separated list, and empty segments
            // are dropped when it is split.
            string modules = "角色管理,用户管理,物料管理,单位管理,未完成信息修改,已完成信息修改,称重删除,手工补票,段落管理,修改称重段落,请检管理,系统配置";

            foreach (var module in modules.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                listPermissions.Items.Add(module);
            }
        }

        private void GrantPermission()
        {
            if (listPermissions.SelectedIndex == -1)
            {
                return;
            }
            var item = listPermissions.SelectedItem.ToString();
            // Rejects a name that is already granted, so each permission appears at most once.
            foreach (string module in listPermissionsGrant.Items)
            {
                if (module == item)
                {
                    return;
                }
            }

            listPermissionsGrant.Items.Add(item);
            // Selecting the new entry lets Remove act on it directly.
            listPermissionsGrant.SelectedItem = item;
        }

        private void RemovePermission()
        {
            if (listPermissionsGrant.SelectedIndex != -1)
            {
                listPermissionsGrant.Items.RemoveAt(listPermissionsGrant.SelectedIndex);
            }
        }

        private void Save()
        {
            if (!ValidateForm())
            {
                return;
            }
            // Each granted name is wrapped in brackets and appended in list order, so items A and
            // B give "[A][B]"; with nothing granted the stored value is an empty string.
            string permissions = string.Empty;
            foreach (string item in listPermissionsGrant.Items)
            {
                permissions += $"[{item}]";
            }
            var model = new Role
            {
                Id = Guid.NewGuid().ToString(),
                Name = txtRoleName.Text.Trim(),
                Permissions = permissions
            };
            // Insert reports success as a bool, and on failure the dialog stays open so the user
            // can retry.
            if (_roleService.Insert(model))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                LorlenoUtils.ShowErrorMessage("保存角色信息失败!");
            }
        }

        private bool ValidateForm()
        {
            // A whitespace-only name counts as blank. Other names are trimmed before use, and the
            // text box caps them at 16 characters.
            if (string.IsNullOrWhiteSpace(txtRoleName.Text))
            {
                LorlenoUtils.ShowWarnMessage("请输入角色名");
                txtRoleName.Focus();
                return false;
            }

            // Looks for a stored role with the same trimmed name by putting the parameterized
            // condition into the template's where placeholder; any returned row blocks the save.
            SqlBuilder builder = new SqlBuilder();
            builder.Where("Name = @Name", new { Name = txtRoleName.Text.Trim() });
            var template = builder.AddTemplate(SqlGenerator<Role>.GenerateQuerySql() + " /**where**/");
            if (_roleService.GetList(template.RawSql, template.Parameters).Any())
            {
                LorlenoUtils.ShowWarnMessage($"角色名称{txtRoleName.Text.Trim()}已存在!");
                return false;
            }
            return true;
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
            lblRoleName = new Label();
            txtRoleName = new TextBox();
            listPermissions = new ListBox();
            listPermissionsGrant = new ListBox();
            btnGrant = new Button();
            btnRemove = new Button();
            btnCancel = new Button();
            btnSave = new Button();
            SuspendLayout();
            // 
            // lblRoleName
            // 
            lblRoleName.AutoSize = true;
            lblRoleName.Location = new Point(24, 29);
            lblRoleName.Name = "lblRoleName";
            lblRoleName.Size = new Size(58, 21);
            lblRoleName.TabIndex = 0;
            lblRoleName.Text = "角色名";
            // 
            // txtRoleName
            // 
            txtRoleName.Location = new Point(83, 26);
            txtRoleName.MaxLength = 16;
            txtRoleName.Name = "txtRoleName";
            txtRoleName.Size = new Size(335, 29);
            txtRoleName.TabIndex = 0;
            // 
            // listPermissions
            // 
            listPermissions.FormattingEnabled = true;
            listPermissions.ItemHeight = 21;
            listPermissions.Location = new Point(28, 81);
            listPermissions.Name = "listPermissions";
            listPermissions.Size = new Size(160, 319);
            listPermissions.TabIndex = 0;
            // 
            // listPermissionsGrant
            // 
            listPermissionsGrant.FormattingEnabled = true;
            listPermissionsGrant.ItemHeight = 21;
            listPermissionsGrant.Location = new Point(258, 81);
            listPermissionsGrant.Name = "listPermissionsGrant";
            listPermissionsGrant.Size = new Size(160, 319);
            listPermissionsGrant.TabIndex = 0;
            // 
            // btnGrant
            // 
            btnGrant.Location = new Point(194, 139);
            btnGrant.Name = "btnGrant";
            btnGrant.Size = new Size(58, 30);
            btnGrant.TabIndex = 0;
            btnGrant.Text = "授权";
            btnGrant.UseVisualStyleBackColor = true;
            // 
            // btnRemove
            // 
            btnRemove.Location = new Point(194, 185);
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new Size(58, 30);
            btnRemove.TabIndex = 0;
            btnRemove.Text = "删除";
            btnRemove.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.Location = new Point(202, 453);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(100, 33);
            btnCancel.TabIndex = 0;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            btnSave.Location = new Point(318, 453);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(100, 33);
            btnSave.TabIndex = 0;
            btnSave.Text = "保存";
            btnSave.UseVisualStyleBackColor = true;
            // 
            // FrmRoleAdd
            // 
            AcceptButton = btnSave;
            AutoScaleDimensions = new SizeF(10F, 21F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(437, 521);
            Controls.Add(lblRoleName);
            Controls.Add(txtRoleName);
            Controls.Add(listPermissions);
            Controls.Add(listPermissionsGrant);
            Controls.Add(btnGrant);
            Controls.Add(btnRemove);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Font = new Font("微软雅黑", 12F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = GaltaTra.Properties.Resources.Icon;
            Margin = new Padding(2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmRoleAdd";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "新增角色";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
