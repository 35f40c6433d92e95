/*
 * Loads one unit by id into the dialog and lets the user change its type, name and status. Save
 * writes the changes back onto the same loaded object before updating it. The constructor must
 * create the service before BindInfo, which reads through it. Validation repeats the add dialog's
 * checks, so the same type and name rules apply.
 */
using Dapper;
using GaltaTra.Core;
using GaltaTra.Services;
using Mds.Models;
using System.Linq;
using System.Windows.Forms;

namespace GaltaTra.BaseInfo
{
    public partial class FrmUnitEdit : Form
    {
        private readonly BaseService<Unit> _unitService;
        private Unit _unit;

        public FrmUnitEdit(string id)
        {
            InitializeComponent();

            BindEvents();

            _unitService = new BaseService<Unit>();

            BindInfo(id);
        }

        private void BindEvents()
        {
            btnSave.Click += (sender, e) => Save();
        }

        private void BindInfo(string id)
        {
            _unit = _unitService.GetById(id);
            // Any stored type other than the inbound caption selects the outbound button, so the
            // form always opens with one type chosen.
            if (_unit.Direction == rdDirectionIn.Text)
            {
                rdDirectionIn.Checked = true;
            }
            else
            {
                rdDirectionOut.Checked = true;
            }

            txtName.Text = _unit.Name;
            // Only the exact enabled text ticks the box. Any other stored value leaves it clear.
            ckbEnabled.Checked = _unit.Enabled == "启用";
        }

        private void Save()
        {
            if (!ValidateForm())
            {
                return;
            }

            _unit.Direction = rdDirectionIn.Checked ? rdDirectionIn.Text : rdDirectionOut.Text;
            _unit.Name = txtName.Text.Trim();
            _unit.Enabled = ckbEnabled.Checked ? "启用" : "禁用";
            // The where clause limits the update to the row matching @Id, the loaded unit's key. A
            // true result sets DialogResult to OK, which closes a modal dialog.
            if (_unitService.Update(_unit, "WHERE Id = @Id"))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                LorlenoUtils.ShowErrorMessage("保存单位信息失败!");
                return;
            }
        }
        /// <summary>
        /// 验证单位名称和类型是否已存在
        /// </summary>
        private bool ValidateForm()
        {
            if (!rdDirectionIn.Checked && !rdDirectionOut.Checked)
            {
                LorlenoUtils.ShowWarnMessage("请选择单位类型");
                return false;
            }

            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                LorlenoUtils.ShowWarnMessage("请输入单位名称");
                txtName.Focus();
                return false;
            }

            SqlBuilder queryBuilder = new SqlBuilder();
            string direction = rdDirectionIn.Checked ? rdDirectionIn.Text : rdDirectionOut.Text;
            // The extra Id condition leaves the unit's own row out of the duplicate search. For
            // example, saving "A" as an inbound unit without renaming it finds only its own row,
            // which is excluded, so validation passes. Another unit with the same name and type
            // still blocks the save.
            queryBuilder.Where("Name = @Name", new { Name = txtName.Text.Trim() })
                .Where("Direction = @Direction", new { Direction = direction })
                .Where("Id <> @Id", new { _unit.Id });

            var template = queryBuilder.AddTemplate(Mds.Core.SqlGenerator<Unit>.GenerateQuerySql() + " /**where**/");
            if (_unitService.GetList(template.RawSql, template.Parameters).Any())
            {
                LorlenoUtils.ShowWarnMessage(direction + " " + txtName.Text.Trim() + "已存在!");
                return false;
            }

            return true;
        }
    }
}
