/*
 * Dialog that creates a user account. The constructor fills the role list. Save runs ValidateForm,
 * builds a User with a new GUID id, the trimmed names, the encrypted trimmed password and the
 * shown role name, then inserts it. On success the dialog closes with OK, so the caller can
 * reload. On failure it shows an error and stays open.
 */
using Dapper;
using GaltaTra.Core;
using GaltaTra.Services;
using Mds.Core;
using Mds.Models;
using System;

namespace GaltaTra.BaseInfo;

public partial class FrmUserAdd: Form
{
    /// <summary>
    /// Used for the duplicate login check and for the insert.
    /// </summary>
    private readonly BaseService<User> _userService;
    /// <summary>
    /// Only read once, to fill the role combo.
    /// </summary>
    private readonly BaseService<Role> _roleService;

    public FrmUserAdd()
    {
        InitializeComponent();

        // 绑定事件处理程序
        BindEvents();

        // 初始化Service
        _userService = new BaseService<User>();
        _roleService = new BaseService<Role>();

        // 绑定角色数据
        BindRoles();
    }

    /// <summary>
    /// 绑定事件处理程序
    /// </summary>
    private void BindEvents()
    {
        // 按钮-保存
        btnSave.Click += delegate (object? sender, EventArgs e)
        {
            // Save decides on its own whether the dialog closes.
            Save();
        };
    }

    /// <summary>
    /// 绑定角色数据
    /// </summary>
    private void BindRoles()
    {
        // 绑定角色
        var list = _roleService.GetList().ToList();
        // Display and value members are set before DataSource, so the combo shows role names as
        // soon as it is bound.
        cmbRole.DisplayMember = nameof(Role.Name);
        cmbRole.ValueMember = nameof(Role.Id);
        cmbRole.DataSource = list;
    }

    /// <summary>
    /// 保存
    /// </summary>
    private void Save()
    {
        // Nothing is written unless every check passes.
        if (!ValidateForm())
        {
            return;
        }
        // The new id is a fresh GUID string. Role takes cmbRole.Text, the displayed role name, not
        // the bound Id.
        var entity = new User
        {
            Id = Guid.NewGuid().ToString(),
            RealName = txtRealName.Text.Trim(),
            LoginName = txtLoginName.Text.Trim(),
            // 加密密码
            Password = LorlenoUtils.Encrypt(txtPassword.Text.Trim(), "CHANGEME"),
            Role = cmbRole.Text
        };
        if (_userService.Insert(entity))
        {
            // Setting DialogResult on a modal form closes it and returns OK to ShowDialog.
            DialogResult = DialogResult.OK;
        }
        else
        {
            // DialogResult stays unset, so the user can retry.
            LorlenoUtils.ShowErrorMessage("保存用户信息失败!");
        }
    }

    /// <summary>
    /// 校验数据
    /// </summary>
    private bool ValidateForm()
    {
        // 用户名
        if (string.IsNullOrWhiteSpace(txtRealName.Text))
        {
            // Checks run in order. The first failure warns, moves focus to its field and stops.
            LorlenoUtils.ShowWarnMessage("请输入用户名");
            txtRealName.Focus();
            return false;
        }
        // 登录名
        if (string.IsNullOrWhiteSpace(txtLoginName.Text))
        {
            LorlenoUtils.ShowWarnMessage("请输入登录名");
            txtLoginName.Focus();
            return false;
        }
        // 密码
        if (string.IsNullOrWhiteSpace(txtPassword.Text))
        {
            LorlenoUtils.ShowWarnMessage("请输入密码");
            txtPassword.Focus();
            return false;
        }
        // 密码确认
        if (string.IsNullOrWhiteSpace(txtPasswordConfirm.Text))
        {
            LorlenoUtils.ShowWarnMessage("请输入密码确认");
            txtPasswordConfirm.Focus();
            return false;
        }
        // 密码与密码确认不一致
        if (txtPassword.Text.Trim() != txtPasswordConfirm.Text.Trim())
        {
            // Compared after trimming, so "abc " and "abc" count as equal. Focus is left where it
            // was.
            LorlenoUtils.ShowWarnMessage("密码与密码确认不一致!");
            return false;
        }

        // 登录名重复
        var builder = new SqlBuilder();
        // Looks for an existing user with exactly this trimmed login name. Any row returned means
        // it is taken.
        builder.Where("LoginName = @Name", new { Name = txtLoginName.Text.Trim() });
        var template = builder.AddTemplate(SqlGenerator<User>.GenerateQuerySql() + " /**where**/");
        if (_userService.GetList(template.RawSql, template.Parameters).Any())
        {
            LorlenoUtils.ShowWarnMessage($"登录名{txtLoginName.Text.Trim()}已存在!");
            return false;
        }
        // Reached only when every field is filled, the passwords match and the login name is new.
        return true;
    }

}
