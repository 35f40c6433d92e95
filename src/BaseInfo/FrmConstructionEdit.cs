/*
 * Dialog that loads a stored construction record by id, shows it in the controls and writes the
 * edits back to the same row. BindInfo fetches the record, takes its category, loads the matching
 * sub-item list and then fills each control. Save validates, copies the control values onto the
 * loaded object and updates it. Id and Category are never changed by this form.
 */
using System.Linq;
using System.Windows.Forms;
using Dapper;
using GaltaTra.Core;
using GaltaTra.Services;
using Microsoft.Data.Sqlite;
using Mds.Models;

namespace GaltaTra.BaseInfo
{
    public partial class FrmConstructionEdit : Form
    {
        private ProjectCategory _projectCategory;
        /// <summary>
        /// The record loaded in BindInfo; Save changes this same object in place.
        /// </summary>
        private Construction _construction;
        private readonly BaseService<Construction> _constructionService;

        public FrmConstructionEdit(string id)
        {
            InitializeComponent();
            BindEvents();
            // Must exist before BindInfo on the next line, which calls GetById on it.
            _constructionService = new BaseService<Construction>();
            BindInfo(id);
        }

        private void BindEvents()
        {
            btnSave.Click += (sender, e) => Save();
        }

        private void BindInfo(string id)
        {
            _construction = _constructionService.GetById(id);
            // Category comes from the stored record, so the dropdown lists the parts of that
            // record's layer.
            _projectCategory = _construction.Category;
            BindParts();
            pickerDate.Value = _construction.Date;
            cmbSubItem.Text = _construction.SubItem;
            txtSubSection.Text = _construction.SubSection;
            // Formatted with the current culture, the same culture the save-time parse uses, so
            // the value round-trips.
            txtDesignVolume.Text = _construction.DesignVolume.ToString();
        }

        private void BindParts()
        {
            // Same category-to-parent-name mapping as the add dialog.
            string categoryName = _projectCategory == ProjectCategory.Stabily ? "水稳层" : "沥青层";
            // A is a child part and B its parent; only enabled children of the matching parent are
            // listed, ordered by OrderNum.
            string sql = "SELECT A.Id, A.Name FROM Parts A " +
                         "INNER JOIN Parts B ON A.Parent = B.Id " +
                         "WHERE B.Name = @Category AND A.Enabled = @Enabled " +
                         "ORDER BY A.OrderNum";
            using (var cnn = new SqliteConnection("Data Source=mds.db;Password=YOUR_DB_PASSWORD"))
            {
                var parts = cnn.Query<Parts>(sql, new {Category = categoryName, Enabled = true}).ToList();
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

            // Date is cut to midnight; Id and Category keep their loaded values, so the update
            // targets the original row.
            _construction.Date = pickerDate.Value.Date;
            _construction.SubItem = cmbSubItem.Text.Trim();
            _construction.SubSection = txtSubSection.Text.Trim();
            _construction.DesignVolume = double.Parse(txtDesignVolume.Text.Trim());
            // If this returns false, the error is shown and the dialog stays open, but the
            // in-memory record already holds the edited values.
            if (_constructionService.Update(_construction, "WHERE Id = @Id"))
            {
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

            // Volume must parse and be greater than zero, so "0" is rejected.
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
