/*
 * Dialog that builds a new construction section record for the project category passed in and
 * inserts it. The constructor stores the category and fills the sub-item dropdown from the Parts
 * table. Save runs ValidateForm first and returns early on any failed check. Otherwise it builds
 * the record and inserts it, closing with OK on success or showing an error and staying open on
 * failure.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Dapper;
using GaltaTra.Core;
using GaltaTra.Services;
using Microsoft.Data.Sqlite;
using Mds.Models;

namespace GaltaTra.BaseInfo
{
    public partial class FrmConstructionAdd : Form
    {
        /// <summary>
        /// Fixed for the life of the dialog; it picks which parts list is loaded and is stamped
        /// onto the saved record.
        /// </summary>
        private readonly ProjectCategory _projectCategory;
        private readonly BaseService<Construction> _constructionService;

        public FrmConstructionAdd(ProjectCategory projectCategory)
        {
            InitializeComponent();
            BindEvents();
            _projectCategory = projectCategory;
            _constructionService = new BaseService<Construction>();
            BindParts();
        }

        private void BindEvents()
        {
            btnSave.Click += (sender, e) => Save();
        }

        private void BindParts()
        {
            // Stabily maps to the cement-stabilized layer, every other category to the asphalt
            // layer.
            string categoryName = _projectCategory == ProjectCategory.Stabily ? "水稳层" : "沥青层";
            // Self-join where A is a child part and B is its parent: only enabled children of the
            // parent with the category name are returned, in OrderNum order.
            string sql = "SELECT A.Id, A.Name FROM Parts A " +
                         "INNER JOIN Parts B ON A.Parent = B.Id " +
                         "WHERE B.Name = @Category AND A.Enabled = @Enabled " +
                         "ORDER BY A.OrderNum";
            using (var cnn = new SqliteConnection("Data Source=mds.db;Password=YOUR_DB_PASSWORD"))
            {
                // The list is built before the using block disposes the connection, so the binding
                // below does not depend on an open connection.
                var parts = cnn.Query<Parts>(sql, new {Category = categoryName, Enabled = true}).ToList();
                // With DropDownList style, Text can only be one of these names, or empty when the
                // query returns no rows, which ValidateForm rejects.
                cmbSubItem.DataSource = parts;
                cmbSubItem.DisplayMember = nameof(Parts.Name);
                cmbSubItem.ValueMember = nameof(Parts.Id);
            }
        }

        private void Save()
        {
            if (!ValidateForm())
            {
                return;
            }

            var construction = new Construction();
            // A fresh GUID string is the key, so saving identical inputs twice creates two rows.
            construction.Id = Guid.NewGuid().ToString();
            construction.Category = _projectCategory;
            // .Date drops the time of day, so midnight of the picked day is stored.
            construction.Date = pickerDate.Value.Date;
            // Stores the part's display name, not its Id.
            construction.SubItem = cmbSubItem.Text.Trim();
            construction.SubSection = txtSubSection.Text.Trim();
            // Cannot fail here, since ValidateForm already parsed the same trimmed text
            // successfully.
            construction.DesignVolume = double.Parse(txtDesignVolume.Text.Trim());
            if (_constructionService.Insert(construction))
            {
                // Setting DialogResult ends a ShowDialog call and reports OK to the caller.
                this.DialogResult = DialogResult.OK;
                return;
            }

            LorlenoUtils.ShowErrorMessage("保存段落信息失败!");
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, focusing that control.
        /// </summary>
        private bool ValidateForm()
        {
            if (cmbSubItem.Text.IsNullOrEmpty())
            {
                LorlenoUtils.ShowWarnMessage("请选择分项工程");
                cmbSubItem.Focus();
                return false;
            }

            if (txtSubSection.Text.IsNullOrEmpty())
            {
                LorlenoUtils.ShowWarnMessage("请输入段落名称");
                txtSubSection.Focus();
                return false;
            }

            if (txtDesignVolume.Text.IsNullOrEmpty())
            {
                LorlenoUtils.ShowWarnMessage("请输入设计方量");
                txtDesignVolume.Focus();
                return false;
            }

            // Volume must parse and be strictly positive: "0" and "-5" are rejected, "12.5"
            // passes.
            if (!double.TryParse(txtDesignVolume.Text.Trim(), out var designVolume) || designVolume <= 0d)
            {
                LorlenoUtils.ShowWarnMessage("请输入正确的设计方量");
                txtDesignVolume.Focus();
                return false;
            }

            return true;
        }
    }
}
