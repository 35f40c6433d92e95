/*
 * Loads one material by id into the form, lets the user change it, and writes the changes back.
 * The constructor creates the service before calling BindInfo, which keeps the loaded entity in
 * _material and fills the controls from it. Save later validates, copies the control values onto
 * that same entity and updates the row matched by its Id. Validation mirrors the add form except
 * that the duplicate check leaves out the record being edited.
 */
using Dapper;
using GaltaTra.Core;
using GaltaTra.Services;
using Mds.Core;
using Mds.Models;

namespace GaltaTra.BaseInfo
{
    /// <summary>
    /// 物料 - 编辑
    /// </summary>
    public partial class FrmMaterialEdit : Form
    {
        /// <summary>
        /// 物料表
        /// </summary>
        private readonly BaseService<Material> _materialService;

        /// <summary>
        /// 物料实体
        /// </summary>
        private Material _material;

        /// <summary>
        /// 构造方法
        /// </summary>
        public FrmMaterialEdit(string id)
        {
            InitializeComponent();
            BindEvents();

            _materialService = new BaseService<Material>();
            // This must follow the service assignment, since BindInfo reads through
            // _materialService.
            BindInfo(id);
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void BindEvents()
        {
            btnSave.Click += (sender, e) => { Save(); };
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="id"></param>
        private void BindInfo(string id)
        {
            _material = _materialService.GetById(id);

            // Direction is stored as the radio button caption, so comparing against "入库物料" matches
            // rdDirectionIn's text. Any other stored value, including an empty one, selects the
            // out button.
            if (_material.Direction == "入库物料")
            {
                rdDirectionIn.Checked = true;
            }
            else
            {
                rdDirectionOut.Checked = true;
            }

            txtName.Text = _material.Name;

            // Only the exact text "启用" checks a box. Any other stored value leaves it unchecked,
            // and Save then writes it back as "禁用".
            ckbEnabled.Checked = _material.Enabled == "启用";

            ckbMustSetPileNo.Checked = _material.MustSetPileNo == "启用";

            ckbMustSetDeliveryWeight.Checked = _material.MustSetDeliveryWeight == "启用";
        }
        
        /// <summary>
        /// 保存
        /// </summary>
        private void Save()
        {
            if (!ValidateForm()) return;

            // Id is never reassigned, so the WHERE Id = @Id clause below still targets the row
            // that was loaded.
            _material.Direction = rdDirectionIn.Checked ? rdDirectionIn.Text : rdDirectionOut.Text;
            _material.Name = txtName.Text.Trim();
            _material.Enabled = ckbEnabled.Checked ? "启用" : "禁用";
            _material.MustSetPileNo = ckbMustSetPileNo.Checked ? "启用" : "禁用";
            _material.MustSetDeliveryWeight = ckbMustSetDeliveryWeight.Checked ? "启用" : "禁用";

            if (_materialService.Update(_material, "WHERE Id = @Id"))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                // _material already holds the edited values here, so a second Save re-validates
                // and retries the update with them.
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
            // Excluding the record's own Id lets the user save without changing name or direction.
            // Without it the row would match itself and always be reported as existing.
            var template = builder
                .Where("Name = @Name", new { Name = txtName.Text.Trim() })
                .Where("Direction = @Direction", new { Direction = direction })
                .Where("Id <> @Id", new { Id = _material.Id })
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
