/*
 * Lists materials, filtered in the database by direction and name, and shows the kinds of the
 * selected material by filtering an in-memory cache of kinds. A change in the material grid's
 * selection calls BindKinds, so any change to kinds must call FetchKinds before BindKinds. Both
 * grids' right-click menus act on the row that ShowContextMenu selects. The add and edit dialogs
 * trigger a reload only when they return OK. Each delete asks the user to confirm first, and
 * deleting a material also deletes its kinds in one transaction.
 */
using Dapper;
using GaltaTra.Core;
using GaltaTra.Services;
using Mds.Core;
using Mds.Models;

namespace GaltaTra.BaseInfo;

/// <summary>
/// 物料管理
/// </summary>
public partial class FrmMaterials : Form
{
    private readonly BaseService<Material> _materialService;
    private readonly BaseService<Kind> _kindService;

    /// <summary>
    /// Starts as an empty list rather than null, so BindKinds can run before the first fetch and
    /// simply shows no kinds.
    /// </summary>
    private List<Kind> _allKinds = new List<Kind>();

    public FrmMaterials()
    {
        InitializeComponent();
        BindEvents();

        _materialService = new BaseService<Material>();
        _kindService = new BaseService<Kind>();

        // Only the designer's columns appear, each bound through its DataPropertyName, so other
        // properties of Material or Kind get no column.
        gridMaterial.AutoGenerateColumns = false;
        gridKind.AutoGenerateColumns = false;

        // The first item adds no Direction filter to the first query.
        cmbMaterialDirection.SelectedIndex = 0;
        // Binding materials raises SelectionChanged, so BindKinds runs here: the kinds are loaded
        // first.
        FetchKinds();
        BindMaterials();
    }

    /// <summary>
    /// 绑定事件
    /// </summary>
    private void BindEvents()
    {
        // Selection changes only re-filter the cached kinds and never query the database.
        this.gridMaterial.SelectionChanged += delegate(object sender, EventArgs e)
        {
            this.BindKinds();
        };
        this.gridMaterial.CellMouseDown += delegate(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ShowContextMenu(e.RowIndex, e.ColumnIndex, gridMaterial, menuMaterial);
            }
        };

        this.gridKind.CellMouseDown += delegate(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ShowContextMenu(e.RowIndex, e.ColumnIndex, gridKind, menuKind);
            }
        };

        this.btnQuery.Click += delegate(object sender, EventArgs e)
        {
            this.Query();
        };
        this.btnMaterialCreate.Click += delegate(object sender, EventArgs e)
        {
            this.MaterialCreate();
        };
        this.btnMaterialModify.Click += delegate(object sender, EventArgs e)
        {
            this.MaterialModify();
        };
        this.btnMaterialDelete.Click += delegate(object sender, EventArgs e)
        {
            this.MaterialDelete();
        };
        this.btnKindCreate.Click += delegate(object sender, EventArgs e)
        {
            this.KindCreate();
        };
        this.btnKindModify.Click += delegate(object sender, EventArgs e)
        {
            this.KindEdit();
        };
        this.btnKindDelete.Click += delegate(object sender, EventArgs e)
        {
            this.KindDelete();
        };
    }

    /// <summary>
    /// 搜索按钮
    /// </summary>
    private void Query()
    {
        // Kinds are fetched again too, so the cache matches the materials reloaded here.
        FetchKinds();
        BindMaterials();
    }

    /// <summary>
    /// 显示物料列表
    /// </summary>
    private void BindMaterials()
    {
        var builder = new SqlBuilder();

        // Only these two items add a filter, and the combo box text itself is the value compared
        // with Direction; any other text matches every direction.
        if (cmbMaterialDirection.Text == "入库物料" || cmbMaterialDirection.Text == "出库物料")
        {
            builder.Where("Direction = @Direction", new { Direction = cmbMaterialDirection.Text });
        }
        // Blank or whitespace-only input adds no filter. Otherwise "abc" becomes "%abc%", which
        // matches any name containing it, and SqlBuilder joins this condition with the Direction
        // one using AND.
        if (!string.IsNullOrEmpty(txtName.Text.Trim()))
        {
            builder.Where("Name LIKE @Name", new { Name = "%" + txtName.Text.Trim() + "%" });
        }

        builder.OrderBy("Direction, Enabled, Name");

        var template = builder.AddTemplate(SqlGenerator<Material>.GenerateQuerySql() + " /**where**/ /**orderby**/");

        var lsMaterial = _materialService.GetList(template.RawSql, template.Parameters).ToList();
        // Setting DataSource changes the selection, which runs BindKinds through the
        // SelectionChanged handler.
        gridMaterial.DataSource = lsMaterial;
    }

    private void FetchKinds()
    {
        _allKinds = _kindService.GetList(null, "", "").ToList();
    }

    /// <summary>
    /// 绘制型号列表
    /// </summary>
    private void BindKinds()
    {
        // With no row selected, for example after a search that finds nothing, the kind grid is
        // cleared instead of reading a row.
        if (gridMaterial.SelectedRows.Count == 0)
        {
            this.gridKind.DataSource = null;
            return;
        }

        // The id comes from the hidden clmId column and is compared as a string with
        // Kind.MaterialId.
        var materialId = this.gridMaterial.SelectedRows[0].Cells[clmId.Index].Value.ToString();

        gridKind.DataSource = _allKinds.Where(m => m.MaterialId == materialId).ToList();
    }

    /// <summary>
    /// 新建物料
    /// </summary>
    private void MaterialCreate()
    {
        using var frmAdd = new FrmMaterialAdd();
        var dr = frmAdd.ShowDialog();
        if (dr == DialogResult.OK)
        {
            BindMaterials();
        }
    }

    /// <summary>
    /// 编辑物料
    /// </summary>
    private void MaterialModify()
    {
        // Expects a selected row, which ShowContextMenu selects before it opens this menu.
        var materialId = gridMaterial.SelectedRows[0].Cells[clmId.Index].Value.ToString();
        using var frmEdit = new FrmMaterialEdit(materialId);
        // A form that is already disposed cannot be shown, so the method returns without opening a
        // dialog.
        if (frmEdit.IsDisposed) return;
        var dr = frmEdit.ShowDialog();
        if (dr == DialogResult.OK)
        {
            BindMaterials();
        }
    }

    /// <summary>
    /// 删除物料
    /// </summary>
    private void MaterialDelete()
    {
        var name = gridMaterial.SelectedRows[0].Cells[clmName.Index].Value.ToString();
        var dr = LorlenoUtils.ShowQuestionMessage("确定要删除物料" + name + "吗？");

        if (dr != DialogResult.Yes)
        {
            return;
        }

        var materialId = gridMaterial.SelectedRows[0].Cells[clmId.Index].Value.ToString();

        var materialSql = "DELETE FROM Material WHERE Id = @Id";
        var kindSql = "DELETE FROM Kind WHERE MaterialId = @Id";
        var param = new { Id = materialId };

        using (var conn = new Microsoft.Data.Sqlite.SqliteConnection("Data Source=mds.db;Password=YOUR_DB_PASSWORD"))
        {
            conn.Open();
            // Both deletes run in one transaction, so the material and its kinds are removed
            // together. If either Execute throws, disposing the uncommitted transaction rolls it
            // back.
            using (var tran = conn.BeginTransaction())
            {
                var result = conn.Execute(materialSql, param, tran);
                conn.Execute(kindSql, param, tran);
                tran.Commit();

                // Runs after the commit whether or not a Material row was actually deleted.
                SyncDataHelper.Remove("Material", materialId);

                // result counts the deleted Material rows; when it is zero the grid is not
                // reloaded.
                if (result > 0)
                {
                    BindMaterials();
                }
            }
        }
    }

    /// <summary>
    /// 新建型号
    /// </summary>
    private void KindCreate()
    {
        var materialId = gridMaterial.SelectedRows[0].Cells[clmId.Index].Value.ToString();
        using var kindAdd = new FrmKindAdd(materialId);
        var dr = kindAdd.ShowDialog();
        if (dr == DialogResult.OK)
        {
            // BindKinds reads only the cache, so the cache must be refreshed first or the new kind
            // would not appear.
            FetchKinds();
            BindKinds();
        }
    }

    /// <summary>
    /// 修改型号
    /// </summary>
    private void KindEdit()
    {
        var kindId = gridKind.SelectedRows[0].Cells[clmKindId.Index].Value.ToString();
        using var kindEdit = new FrmKindEdit(kindId);
        if (kindEdit.IsDisposed) return;
        var dr = kindEdit.ShowDialog();
        if (dr == DialogResult.OK)
        {
            FetchKinds();
            BindKinds();
        }
    }

    /// <summary>
    /// 删除型号
    /// </summary>
    private void KindDelete()
    {
        var name = gridKind.SelectedRows[0].Cells[clmKindName.Index].Value.ToString();
        var dr = LorlenoUtils.ShowQuestionMessage("确定要删除型号" + name + "吗？");

        if (dr != DialogResult.Yes)
        {
            return;
        }

        var kindId = gridKind.SelectedRows[0].Cells[clmKindId.Index].Value.ToString();
        // Deletes only this kind by id, with no transaction.
        _kindService.DeleteById(kindId);
        FetchKinds();
        BindKinds();
    }

    /// <summary>
    /// 显示右键菜单
    /// </summary>
    /// <param name="rowIndex">行号</param>
    /// <param name="columnIndex">列号</param>
    /// <param name="gridMain">对应的网格</param>
    /// <param name="menu">右键菜单</param>
    private void ShowContextMenu(int rowIndex, int columnIndex, DataGridView gridMain, ContextMenuStrip menu)
    {
        // A row or column index of -1 means a header was clicked, and no menu is shown then.
        if (rowIndex >= 0 && columnIndex >= 0)
        {
            // Right-clicking an unselected row moves the selection to that row. On gridMaterial
            // this also reloads the kinds shown.
            if (!gridMain.Rows[rowIndex].Selected)
            {
                gridMain.ClearSelection();
                gridMain.Rows[rowIndex].Selected = true;
            }
            if (gridMain.SelectedRows.Count == 1)
            {
                gridMain.CurrentCell = gridMain.Rows[rowIndex].Cells[columnIndex];
            }

            // MousePosition is in screen coordinates, which is what this Show overload takes.
            menu.Show(MousePosition.X, MousePosition.Y);
        }
    }
}
