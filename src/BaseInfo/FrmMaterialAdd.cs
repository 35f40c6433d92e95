/*
 * Collects a new material's direction, name and three on/off flags from the form and inserts them
 * as one row. Save runs ValidateForm first, which requires a direction and a non-blank name, then
 * queries for an existing material with the same trimmed name and direction. Only when validation
 * passes is the entity built and passed to Insert. On success the dialog result is set to OK; on
 * failure an error message is shown and the form stays open for another try.
 */
using Dapper;
using GaltaTra.Core;
using GaltaTra.Services;
using Mds.Core;
using Mds.Models;

namespace GaltaTra.BaseInfo
{
    /// <summary>
    /// 物料 - 添加
    /// </summary>
    public partial class FrmMaterialAdd : Form
    {
        /// <summary>
        /// 物料表
        /// </summary>
        private readonly BaseService<Material> _materialService;

        /// <summary>
        /// 构造方法
        /// </summary>
        public FrmMaterialAdd()
        {
            InitializeComponent();
            BindEvents();

            _materialService = new BaseService<Material>();
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void BindEvents()
        {
            // Save is the only handler; the form's AcceptButton is this button, so pressing Enter
            // also routes here.
            btnSave.Click += (sender, e) => { Save(); };
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void Save()
        {
            if (!ValidateForm()) return;

            // A fresh GUID string becomes the Id. Direction stores the checked radio button's
            // caption text, and each check box is saved as the text "启用" or "禁用" rather than a
            // boolean.
            var m = new Material
            {
                Id = Guid.NewGuid().ToString(),
                Direction = rdDirectionIn.Checked ? rdDirectionIn.Text : rdDirectionOut.Text,
                Name = txtName.Text.Trim(),
                Enabled = ckbEnabled.Checked ? "启用" : "禁用",
                MustSetPileNo = ckbMustSetPileNo.Checked ? "启用" : "禁用",
                MustSetDeliveryWeight = ckbMustSetDeliveryWeight.Checked ? "启用" : "禁用"
            };

            if (_materialService.Insert(m))
            {
                // Setting DialogResult on a form shown with ShowDialog closes it and tells the
                // caller the insert succeeded.
                DialogResult = DialogResult.OK;
            }
            else
            {
                LorlenoUtils.ShowErrorMessage("保存物料信息失败!");
            }
        }

        private bool ValidateForm()
        {
            if (!rdDirectionIn.Checked && !rdDirectionOut.Checked)
            {
                LorlenoUtils.ShowWarnMessage("请选择物料类型");
                return false;
            }

            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                LorlenoUtils.ShowWarnMessage("请输入物料名称");
                txtName.Focus();
                return false;
            }

            var builder = new SqlBuilder();
            var direction = rdDirectionIn.Checked ? rdDirectionIn.Text : rdDirectionOut.Text;
            var template = builder
                .Where("Name = @Name", new { Name = txtName.Text.Trim() })
                .Where("Direction = @Direction", new { Direction = direction })
                .AddTemplate($"{SqlGenerator<Material>.GenerateQuerySql()} /**where**/");
            if (_materialService.GetList(template.RawSql, template.Parameters).Any())
            {
                LorlenoUtils.ShowWarnMessage($"物料 {txtName.Text.Trim()} 已存在!");
                return false;
            }

            return true;
        }
    }
}
