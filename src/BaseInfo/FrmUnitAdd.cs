/*
 * Collects a new unit's type, name and status from the dialog, checks them, and inserts the unit
 * with a fresh GUID as its id. Save runs from the save button. Only a successful insert sets
 * DialogResult to OK, so a caller showing the form modally can tell a save from a cancel.
 */
using Dapper;
using GaltaTra.Core;
using GaltaTra.Services;
using Mds.Models;
using System;
using System.Linq;
using System.Windows.Forms;

namespace GaltaTra.BaseInfo
{
    public partial class FrmUnitAdd : Form
    {
        private readonly BaseService<Unit> _unitService;

        public FrmUnitAdd()
        {
            InitializeComponent();

            BindEvents();

            _unitService = new BaseService<Unit>();
        }

        private void BindEvents()
        {
            btnSave.Click += (sender, e) => Save();
        }

        private void Save()
        {
            if (!ValidateForm())
            {
                return;
            }

            // 创建新对象
            Unit unit = new Unit()
            {
                Id = Guid.NewGuid().ToString(),
                Direction = rdDirectionIn.Checked ? rdDirectionIn.Text : rdDirectionOut.Text,
                Name = txtName.Text.Trim(),
                Enabled = ckbEnabled.Checked ? "启用" : "禁用",
            };

            if (_unitService.Insert(unit))
            {
                // Setting DialogResult closes a modally shown form. On failure the form stays open
                // for another try.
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
            queryBuilder.Where("Name = @Name", new { Name = txtName.Text.Trim() })
                .Where("Direction = @Direction", new { Direction = direction });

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
