/*
 * Lists, searches, adds, edits and deletes the construction sections of one project category. The
 * category is fixed when the form is built and filters every query. BindSource rebuilds the grid
 * from the database and runs again after each successful add, edit or delete. A right-click
 * selects the row under the mouse and opens the menu, so Modify and Delete, which read the first
 * selected row, act on that row. Adding and editing happen in separate dialogs, and deletion is
 * confirmed here.
 */
using Dapper;
using GaltaTra.Core;
using GaltaTra.Services;
using Mds.Core;
using Mds.Models;

namespace GaltaTra.BaseInfo;

/// <summary>
/// 段落管理: 一个工程类别(水稳 / 沥青)的段落列表, 新增, 修改, 删除
/// </summary>
public class FrmConstructions : Form
{
    /// <summary>
    /// Set once in the constructor. Every list query filters on it, and the add dialog receives it.
    /// </summary>
    private readonly ProjectCategory _category;
    private readonly BaseService<Construction> _constructionService;

    private Label lblName;
    private TextBox txtName;
    private Button btnQuery;
    private Button btnCreate;
    private ContextMenuStrip menu;
    private ToolStripMenuItem btnModify;
    private ToolStripMenuItem btnDelete;
    private DataGridView gridMain;
    private DataGridViewTextBoxColumn clmId;
    private DataGridViewTextBoxColumn clmDate;
    private DataGridViewTextBoxColumn clmSubItem;
    private DataGridViewTextBoxColumn clmSubSection;
    private DataGridViewTextBoxColumn clmDesignVolume;

    public FrmConstructions(ProjectCategory category)
    {
        // The controls must exist before BindEvents attaches handlers to them and before
        // BindSource reads the search box.
        InitializeComponent();
        BindEvents();

        _category = category;
        _constructionService = new BaseService<Construction>();
        // Any category other than Stabily gets the asphalt title.
        Text = category == ProjectCategory.Stabily ? "水稳段落管理" : "沥青段落管理";

        // Only the five declared columns show, each filled through its DataPropertyName.
        gridMain.AutoGenerateColumns = false;
        BindSource();
    }

    /// <summary>
    /// 绑定事件处理程序
    /// </summary>
    private void BindEvents()
    {
        gridMain.CellMouseDown += (sender, e) =>
        {
            if (e.Button == MouseButtons.Right)
            {
                ShowContextMenu(e.RowIndex, e.ColumnIndex);
            }
        };
        btnModify.Click += (sender, e) => Modify();
        btnDelete.Click += (sender, e) => Delete();
        btnQuery.Click += (sender, e) => BindSource();
        btnCreate.Click += (sender, e) =>
        {
            using var dlg = new FrmConstructionAdd(_category);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                BindSource();
            }
        };
    }

    /// <summary>
    /// 列表绑定数据源: 只列出本类别的段落
    /// </summary>
    private void BindSource()
    {
        var builder = new SqlBuilder();
        // Dapper's SqlBuilder joins Where clauses with AND, so the category filter always applies
        // and the name filter only narrows it.
        builder.Where("Category = @Category", new { Category = _category });
        if (!string.IsNullOrEmpty(txtName.Text.Trim()))
        {
            // Matches the trimmed text anywhere in SubSection, so 'K1' becomes '%K1%'. Blank or
            // whitespace-only text adds no filter.
            builder.Where("SubSection LIKE @Name", new { Name = $"%{txtName.Text.Trim()}%" });
        }
        builder.OrderBy("Date, SubItem, SubSection");
        var template = builder.AddTemplate(SqlGenerator<Construction>.GenerateQuerySql() + " /**where**/ /**orderby**/");
        // ToList gives the grid an IList, which DataGridView data binding needs.
        gridMain.DataSource = _constructionService.GetList(template.RawSql, template.Parameters).ToList();
    }

    /// <summary>
    /// 修改段落
    /// </summary>
    private void Modify()
    {
        using var dlg = new FrmConstructionEdit(gridMain.SelectedRows[0].Cells[clmId.Index].Value.ToString());
        // The dialog is shown only if it was not disposed while being constructed, and the grid
        // reloads only on OK.
        if (!dlg.IsDisposed && dlg.ShowDialog() == DialogResult.OK)
        {
            BindSource();
        }
    }

    /// <summary>
    /// 删除段落
    /// </summary>
    private void Delete()
    {
        var name = gridMain.SelectedRows[0].Cells[clmSubSection.Index].Value.ToString();
        if (LorlenoUtils.ShowQuestionMessage($"确定要删除段落{name}吗？") != DialogResult.Yes)
        {
            return;
        }
        // Deletes by the hidden Id column, because the section name is used only in the prompt.
        _constructionService.DeleteById(gridMain.SelectedRows[0].Cells[clmId.Index].Value.ToString());
        BindSource();
    }

    /// <summary>
    /// 显示上下文菜单, 右键的行变为选择行
    /// </summary>
    private void ShowContextMenu(int rowIndex, int columnIndex)
    {
        // A header click gives index -1, so no menu opens.
        if (rowIndex >= 0 && columnIndex >= 0)
        {
            // Because MultiSelect is off, the clicked row replaces any earlier selection before
            // the menu opens.
            if (!gridMain.Rows[rowIndex].Selected)
            {
                gridMain.ClearSelection();
                gridMain.Rows[rowIndex].Selected = true;
            }
            gridMain.CurrentCell = gridMain.Rows[rowIndex].Cells[columnIndex];
            menu.Show(MousePosition.X, MousePosition.Y);
        }
    }

    private void InitializeComponent()
    {
        lblName = new Label { AutoSize = true, Location = new Point(22, 32), Text = "段落名称" };
        txtName = new TextBox { Location = new Point(102, 28), Size = new Size(227, 29) };
        btnQuery = new Button { Location = new Point(347, 27), Size = new Size(75, 30), Text = "搜索" };
        btnCreate = new Button { Location = new Point(451, 27), Size = new Size(75, 30), Text = "新增" };
        btnModify = new ToolStripMenuItem { Text = "修改" };
        btnDelete = new ToolStripMenuItem { Text = "删除" };
        menu = new ContextMenuStrip { Font = new Font("微软雅黑", 12F) };
        menu.Items.AddRange(new ToolStripItem[] { btnModify, btnDelete });
        clmId = new DataGridViewTextBoxColumn { DataPropertyName = "Id", HeaderText = "编号", Visible = false };
        clmDate = new DataGridViewTextBoxColumn { DataPropertyName = "Date", HeaderText = "施工日期", Width = 160 };
        clmDate.DefaultCellStyle.Format = "yyyy-MM-dd";
        clmSubItem = new DataGridViewTextBoxColumn { DataPropertyName = "SubItem", HeaderText = "分项工程", Width = 240 };
        clmSubSection = new DataGridViewTextBoxColumn { DataPropertyName = "SubSection", HeaderText = "段落名称", Width = 300 };
        clmDesignVolume = new DataGridViewTextBoxColumn { DataPropertyName = "DesignVolume", HeaderText = "设计方量", Width = 160 };
        gridMain = new DataGridView
        {
            AllowUserToAddRows = false, AllowUserToDeleteRows = false, MultiSelect = false, ReadOnly = true,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, Dock = DockStyle.Bottom, Size = new Size(984, 566)
        };
        gridMain.Columns.AddRange(clmId, clmDate, clmSubItem, clmSubSection, clmDesignVolume);
        Controls.AddRange(new Control[] { lblName, txtName, btnQuery, btnCreate, gridMain });
        AcceptButton = btnQuery;
        ClientSize = new Size(984, 661);
        Font = new Font("微软雅黑", 12F);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = Properties.Resources.Icon;
        MaximizeBox = false;
        MinimizeBox = false;
        StartPosition = FormStartPosition.CenterScreen;
    }
}
