/*
 * Lists construction parts for three material categories within a date range and lets the user
 * pick one. Load and the query button call BindInfo, which queries SQLite once per category and
 * caches the results in _listSource, and then BindSource shows the list for _selectedCategory. The
 * radio buttons only switch which cached list is bound, with no new query. Clicking a row's select
 * button stores SelectedPartId and SelectedPartName and closes the dialog with OK. Instance is one
 * shared form, and Load clears SelectedPartId each time it runs.
 */
using System.Data;
using Mds.Models;
using Dapper;
using Microsoft.Data.Sqlite;

namespace GaltaTra.Weight;

public partial class FrmSetPart : Form {
  /// <summary>
  /// Initialize creates all three category keys, so the indexing in BindInfo and BindSource always
  /// finds an entry.
  /// </summary>
  private Dictionary<Category, List<PartViewModel>> _listSource = null!;

  /// <summary>
  /// 窗体实例(单例模式)
  /// </summary>
  public static FrmSetPart Instance { get; } = new();

  /// <summary>
  /// 已选中的工程数据Id
  /// </summary>
  public string SelectedPartId { get; private set; }

  /// <summary>
  /// 已选中的工程数据名称
  /// </summary>
  public string SelectedPartName { get; private set; }

  public class PartViewModel {
    public string Id { get; set; } = null!;
    public DateTime Date { get; set; }
    public string SubSection { get; set; } = null!;
    public string SubItem { get; set; } = null!;
    public float DesignVolume { get; set; }
    /// <summary>
    /// Computed rather than loaded: a DesignVolume of 10 gives 24, which the grid shows as 24.00.
    /// </summary>
    public float DesignAmount => DesignVolume * 2.4f;
    public int Count { get; set; } // 车数
    public float Amount { get; set; } // 吨数
    public string Description { get; set; } = null!;
  }

  public enum Category {
    CementStabilizedMacadam = 1,
    AsphaltMixture = 2,
    Concrete = 3,
  }

  private Category _selectedCategory = Category.CementStabilizedMacadam;

  private FrmSetPart() {
    InitializeComponent();
    Initialize();
  }

  private void FrmSetPart_Load(object? sender, EventArgs e) {
    SelectedPartId = string.Empty;
    BindInfo();
    BindSource();
  }

  private void Initialize() {
    dgvList.AutoGenerateColumns = false;

    // The default range runs from two days before today through today.
    pickerStart.Value = DateTime.Today.AddDays(-2);
    pickerEnd.Value   = DateTime.Today;

    _listSource = new Dictionary<Category, List<PartViewModel>>()
    {
      { Category.CementStabilizedMacadam, new List<PartViewModel>() },
      { Category.AsphaltMixture, new List<PartViewModel>() },
      { Category.Concrete, new List<PartViewModel>() },
    };
  }

  private void BindInfo() {
    string sql = "SELECT A.Id, Date, SubSection, SubItem, DesignVolume, B.NetWeight AS Amount" +
                 " FROM Construction A LEFT JOIN Weighing B ON A.Id = B.PileNo" +
                 " WHERE Category = @Category AND DATETIME(Date) Between DATETIME(@StartDate) AND DATETIME(@EndDate)" +
                 " ORDER BY DATETIME(Date)";
    // EndDate is the end day plus one day minus one second, so rows stamped at any time on the end
    // day still fall inside BETWEEN.
    var data = GetPartViewModelFromDB(sql,
      new {
        Category  = ProjectCategory.Stabily,
        StartDate = pickerStart.Value.Date,
        EndDate   = pickerEnd.Value.Date.AddDays(1).AddSeconds(-1),
      });
    _listSource[Category.CementStabilizedMacadam] = data;

    var data2 = GetPartViewModelFromDB(sql,
      new {
        Category  = ProjectCategory.Asphalt,
        StartDate = pickerStart.Value.Date,
        EndDate   = pickerEnd.Value.Date.AddDays(1).AddSeconds(-1),
      });
    _listSource[Category.AsphaltMixture] = data2;

    // Reads a different table with no category filter. The aliases rename its columns to the
    // PartViewModel property names so Dapper can map them.
    var sqlConcrete = "SELECT A.Id, AdviceDate AS Date, ProjectName AS SubSection, Description AS SubItem, A.Volume AS DesignVolume, B.NetWeight AS Amount" +
                      " FROM Advice A LEFT JOIN Weighing B ON A.Id = B.PileNo" +
                      " WHERE DATETIME(AdviceDate) Between DATETIME(@StartDate) AND DATETIME(@EndDate)" +
                      " ORDER BY DATETIME(AdviceDate)";
    var data3 = GetPartViewModelFromDB(sqlConcrete,
      new {
        StartDate = pickerStart.Value.Date,
        EndDate   = pickerEnd.Value.Date.AddDays(1).AddSeconds(-1),
      });
    _listSource[Category.Concrete] = data3;
  }

  private void BindSource() {
    dgvList.DataSource = _listSource[_selectedCategory];
  }

  private List<PartViewModel> GetPartViewModelFromDB(string sql, object param) {
    using (SqliteConnection conn = new("Data Source=mds.db;Password=YOUR_DB_PASSWORD")) {
      // The LEFT JOIN returns one row per weighing record, and grouping by Id folds these into one
      // row per part. For weights 10, 12 and 0, Count is 2, Amount is 22, and Description is "2车
      // 22吨".
      return conn.Query<PartViewModel>(sql, param)
                 .GroupBy(m => m.Id)
                 .Select(m => {
                   var result = m.FirstOrDefault()!;
                   result.Count       = m.Count(n => n.Amount > 0);
                   result.Amount      = m.Sum(n => n.Amount);
                   result.Description = $"{result.Count}车 {result.Amount}吨";
                   return result;
                 }).ToList();
    }
  }

  private void btnQuery_Click(object? sender, EventArgs e) {
    BindInfo();
    BindSource();
  }

  private void dgvCellContentClick(object? sender, DataGridViewCellEventArgs e) {
    // Header clicks report RowIndex -1.
    if (e.RowIndex == -1) return;
    if (dgvList.Columns[e.ColumnIndex] == clmSelectCementStabilizedMacadam) {
      var constructionId = dgvList.CurrentRow.Cells[clmIdCementStabilizedMacadam.Index].Value.ToString()!;
      SelectedPartId   = constructionId;
      SelectedPartName = dgvList.CurrentRow.Cells[clmPartTypeCementStabilizedMacadam.Index].Value + " " +
                         dgvList.CurrentRow.Cells[clmPartNameCementStabilizedMacadam.Index].Value;
      // Setting DialogResult closes a modally shown form and returns OK to the caller of
      // ShowDialog.
      DialogResult = DialogResult.OK;
    }
  }

  private void radios_CheckedChanged(object? sender, EventArgs e) {
    // This handler fires for the radio being unchecked as well as the one being checked. Any
    // sender other than the first two is treated as Concrete.
    _selectedCategory = sender == radioCementStabilizedMacadam ? Category.CementStabilizedMacadam :
      sender == radioAsphaltMixture ? Category.AsphaltMixture : Category.Concrete;
    BindSource();
  }
}
