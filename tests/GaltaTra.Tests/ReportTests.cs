/*
 * Opens each query and report form, filters stored weighings, and checks both the grid and the
 * exported workbook. The constructor seeds the session user, permissions, config and the
 * materials, kinds and units the combos use. Add writes finished weighings, and AddDays spreads
 * them over two days. Open shows a form and then sets its date range, Pick and Set fill the
 * filters, and btnQuery fills gridMain, which Grid and Cells read. Export clicks btnExport inside
 * FormSupport.Run, fills the save dialog with SaveAs, and reads the file back with EPPlus. RowMenu
 * drives the grid's context menu.
 */
using GaltaTra.Core;
using GaltaTra.Report;
using GaltaTra.Services;
using OfficeOpenXml;
using System.Reflection;
using static GaltaTra.Tests.FormSupport;

namespace GaltaTra.Tests;

/// <summary>
/// 数据查询 and 报表: each form opened as MainForm opens it, over Weighing rows put straight into
/// mds.db; exports saved through the form's save dialog and read back.
/// </summary>
public class ReportTests : InTempFolder
{
    /// <summary>
    /// Midnight at the start of the first report day; AddDays places weighings on this day and the
    /// next.
    /// </summary>
    private static readonly DateTime Day = new DateTime(2024, 3, 1);
    private readonly WeighingService _weighings = new WeighingService();

    public ReportTests()
    {
        GlobalConsts.CurrentUser = new User { RealName = "王司磅" };
        // The RowMenu edit and delete steps run with these two permissions granted.
        GlobalConsts.Permissions = new List<string> { "已完成信息修改", "称重删除" };
        GlobalConsts.AppConfig = new AppConfiguration { Client = new ClientConfiguration(), Remote = new RemoteConfiguration { RemoteUrl = "127.0.0.1" } };
        // Materials m1 and m2 are receiving materials and m3 is a delivery material, matching the
        // names the weighings below use.
        foreach (var (id, name, direction) in new[] { ("m1", "砂", "入库物料"), ("m2", "碎石", "入库物料"), ("m3", "水泥", "出库物料") })
        {
            new BaseService<Material>().Insert(new Material { Id = id, Name = name, Direction = direction, Enabled = "启用", MustSetPileNo = "禁用", MustSetDeliveryWeight = "禁用" });
        }
        foreach (var (id, name, material) in new[] { ("k1", "中砂", "m1"), ("k2", "粗砂", "m1"), ("k3", "P.O42.5", "m3") })
        {
            new BaseService<Kind>().Insert(new Kind { Id = id, Name = name, MaterialId = material, DeductionMode = "普通扣重", BindStability = "否", BindConcrete = "否", BindAsphalt = "否" });
        }
        foreach (var (id, name, direction) in new[] { ("u1", "甲公司", "入库单位"), ("u2", "乙公司", "入库单位"), ("u3", "一队", "出库单位"), ("u4", "二队", "出库单位") })
        {
            new BaseService<Unit>().Insert(new Unit { Id = id, Name = name, Direction = direction, Enabled = "启用" });
        }
    }

    /// <summary>A finished weighing: gross at <paramref name="time"/>, tare 20 minutes later.</summary>
    private void Add(string no, string unit, string material, string kind, double net, DateTime time, string plate = "京A12345")
    {
        // A unit ending in 队 makes a delivery (出库物料) with DeliveryWeight 0; any other unit makes a
        // receiving with DeliveryWeight net − 1. For net 20: gross 30.5, tare 10, deduction 0.5,
        // and times 08:00 and 08:20, as the exported row expects.
        var weighing = new Weighing
        {
            Id = Guid.NewGuid().ToString(), No = no, Direction = unit.EndsWith("队") ? "出库物料" : "入库物料", PlateNumber = plate,
            Unit = unit, Material = material, Kind = kind, GrossWeight = net + 10.5, TareWeight = 10, DeductWeight = 0.5, NetWeight = net,
            DeliveryWeight = unit.EndsWith("队") ? 0 : net - 1, GrossWeightTime = time, TareWeightTime = time.AddMinutes(20), GrossWeightOper = "王司磅", TareWeightOper = "王司磅"
        };
        _weighings.Insert(weighing);
    }

    private static T Open<T>(T form, DateTime start, DateTime end) where T : Form
    {
        // Showing the form first runs its load code, so the dates set next replace whatever the
        // form puts in its pickers.
        form.Show();
        Get<DateTimePicker>(form, "timeStart").Value = start;
        Get<DateTimePicker>(form, "timeEnd").Value = end;
        return form;
    }

    /// <summary>Fills the save dialog's file name with <paramref name="path"/> and accepts it.</summary>
    private static Action<Form> SaveAs(string path) => dlg =>
    {
        // The modal window holds the FileDialog in its field owner; the file-name combo and the
        // save button are private fields of that dialog.
        var dialog = Get<FileDialog>(dlg, "owner");
        // A full path saves into the current folder, whatever folder the dialog starts in.
        Get<ComboBox>(dialog, "fileNameComboBox").Text = Path.GetFullPath(path);
        Click(dialog, "openSaveButton");
    };

    /// <summary>Clicks export, saves as <paramref name="file"/>, and gives back the saved sheet's rows from row 1.</summary>
    private static List<string[]> Export(Form form, string file)
    {
        // Run returns the message-box texts, so exactly one success box means the file was saved
        // with no other prompt.
        Assert.Equal(new[] { "报表导出Excel成功。" }, Run(() => Click(form, "btnExport"), SaveAs(file)));
        using var package = new ExcelPackage(new FileInfo(file));
        var sheet = package.Workbook.Worksheets.First();
        // The list is zero-based, so rows[3] is sheet row 4, the first data row after the title,
        // time and header rows.
        return Enumerable.Range(1, sheet.Dimension.End.Row)
            .Select(r => Enumerable.Range(1, sheet.Dimension.End.Column).Select(c => sheet.Cells[r, c].Text).ToArray()).ToList();
    }

    /// <summary>
    /// Receivings (tare 20 minutes after gross) and deliveries over <see cref="Day"/> and the day
    /// after: a receiving grossed at 23:50 has its tare on the next day.
    /// </summary>
    private void AddDays()
    {
        // R4 is grossed at 23:50 on Day with tare at 00:10 the next day. R5 (Day + 35 h) and D3
        // (Day + 33 h) fall on the second day.
        Add("R1", "甲公司", "砂", "中砂", 20, Day.AddHours(8));
        Add("R2", "甲公司", "砂", "粗砂", 18.25, Day.AddHours(9));
        Add("R3", "乙公司", "砂", "中砂", 15, Day.AddHours(10));
        Add("R4", "甲公司", "砂", "中砂", 25, Day.AddHours(23).AddMinutes(50));
        Add("R5", "甲公司", "碎石", "", 30, Day.AddHours(35));
        Add("D1", "一队", "水泥", "P.O42.5", 12, Day.AddHours(8));
        Add("D2", "二队", "水泥", "P.O42.5", 8, Day.AddHours(23).AddMinutes(50));
        Add("D3", "一队", "水泥", "P.O42.5", 10, Day.AddHours(33));
    }

    /// <summary>
    /// Picks material and kind. Under Mono a combo's blank "all" item shows its type name as Text
    /// (e.g. "Mds.Models.Kind") and filters everything out, so the forms' combos are always set.
    /// </summary>
    private static void Pick(Form form, string material, string kind)
    {
        Set(form, "cmbMaterial", material);
        Set(form, "cmbKind", kind);
    }

    /// <summary>
    /// Totals rows hold null in some cells, so nulls become "" to compare against the expected
    /// arrays.
    /// </summary>
    private static List<string[]> Grid(Form form, params string[] columns) =>
        Enumerable.Range(0, Get<DataGridView>(form, "gridMain").Rows.Count)
            .Select(i => columns.Select(c => Cells(form, "gridMain", c)[i] ?? "").ToArray()).ToList();

    [Fact]
    public void ReceivingsAreFilteredTotalledAndExported()
    {
        // 005 and 006 get tare at 23:59 and 00:00 the next day, so only 005 lies inside a range
        // that ends at 23:59:59.
        Add("001", "甲公司", "砂", "中砂", 20, Day.AddHours(8), "京A11111");
        Add("002", "甲公司", "砂", "粗砂", 18.25, Day.AddHours(9), "京A11112");
        Add("003", "乙公司", "砂", "中砂", 15, Day.AddHours(10), "京A11113");
        Add("004", "甲公司", "碎石", "", 30, Day.AddHours(11), "京A11114");
        Add("005", "甲公司", "砂", "中砂", 25, Day.AddHours(23).AddMinutes(39), "京B33333");
        Add("006", "甲公司", "砂", "中砂", 25, Day.AddHours(23).AddMinutes(40), "京B33333");
        Add("007", "一队", "水泥", "P.O42.5", 12, Day.AddHours(8), "京A11117");
        using var form = Open(new FrmReceivings(), Day, Day.AddDays(1).AddSeconds(-1));

        Pick(form, "砂", "中砂");
        Set(form, "cmbUnit", "甲公司");
        Click(form, "btnQuery");
        // 001 and 005 are the only 甲公司 中砂 receivings in range, and the null is the totals row. The
        // totals are gross 30.5 + 35.5 = 66, net 20 + 25 = 45 and deduction 1.
        Assert.Equal(new[] { "001", "005", null }, Cells(form, "gridMain", "clmNo"));
        Assert.Equal(new[] { "合计：2车", "66", "45", "1" }, Grid(form, "clmPlateNumber", "clmGrossWeight", "clmNetWeight", "clmDeductWeight").Last());

        // The plate filter is added to the earlier filters; 005's plate 京B33333 does not contain
        // 1111, so only 001 is left.
        Set(form, "txtPlateNumber", "1111");
        Click(form, "btnQuery");
        Assert.Equal(new[] { "001", null }, Cells(form, "gridMain", "clmNo"));

        var rows = Export(form, "收料明细.xlsx");
        // The first three sheet rows hold the title, the report range and the header.
        Assert.Equal(new[] { "物资收料明细报表", $"报表时间：{Day}——{Day.AddDays(1).AddSeconds(-1)}", "称重编号" }, rows.Take(3).Select(r => r[0]));
        Assert.Equal(new[] { "001", "京A11111", "甲公司", "砂", "中砂", "30.5", "10", "20", "0.5", $"{Day:yyyy-MM-dd} 08:00:00", $"{Day:yyyy-MM-dd} 08:20:00" }, rows[3]);
        Assert.Equal(new[] { "", "合计：1车", "", "", "", "30.5", "10", "20", "0.5", "", "" }, rows[4]);
        Assert.StartsWith("制表人：王司磅", rows[5][0]);
    }

    [Fact]
    public void DeliveriesAreFilteredByGrossTimeAndExported()
    {
        AddDays();
        using var form = Open(new FrmDeliveries(), Day, Day.AddDays(1).AddSeconds(-1));
        Assert.Equal("发料明细查询", form.Text);

        // D2 is grossed at 23:50 on Day and tared after midnight, yet it is listed, so deliveries
        // are taken by gross time.
        Pick(form, "水泥", "P.O42.5");
        Set(form, "cmbUnit", "二队");
        Click(form, "btnQuery");
        Assert.Equal(new[] { new[] { "D2", "二队", "8" }, new[] { "", "", "8" } }, Grid(form, "clmNo", "clmUnit", "clmNetWeight"));

        var rows = Export(form, "发料明细.xlsx");
        Assert.Equal("物资发料明细报表", rows[0][0]);
        Assert.Equal(new[] { "D2", "京A12345", "二队", "水泥", "P.O42.5", "18.5", "10", "8", "0.5", $"{Day:yyyy-MM-dd} 23:50:00", $"{Day.AddDays(1):yyyy-MM-dd} 00:10:00" }, rows[3]);
        Assert.Equal("合计：1车", rows[4][1]);
    }

    [Fact]
    public void ReceivingRowMenuEditsReprintsShowsImagesAndDeletes() => RowMenu(new FrmReceivings(), "R", "收料", "砂", "中砂", "甲公司");

    [Fact]
    public void DeliveryRowMenuEditsReprintsShowsImagesAndDeletes() => RowMenu(new FrmDeliveries(), "D", "发料", "水泥", "P.O42.5", "一队");

    private void RowMenu(Form form, string prefix, string direction, string material, string kind, string unit)
    {
        AddDays();
        // Six 4×4 PNG files are saved into the current folder and attached to the first weighing
        // as three gross and three tare photos.
        var images = Enumerable.Range(1, 6).Select(i => $"{i}.png").ToArray();
        using (var bitmap = new Bitmap(4, 4))
        {
            Array.ForEach(images, bitmap.Save);
        }
        var pictured = _weighings.GetList().First(m => m.No == prefix + "1");
        (pictured.GrossWeightImage1, pictured.GrossWeightImage2, pictured.GrossWeightImage3) = (images[0], images[1], images[2]);
        (pictured.TareWeightImage1, pictured.TareWeightImage2, pictured.TareWeightImage3) = (images[3], images[4], images[5]);
        _weighings.Update(pictured);
        // The range spans both days, so every weighing added by AddDays can be listed.
        using var _ = Open(form, Day, Day.AddDays(2));
        Pick(form, material, kind);
        Set(form, "cmbUnit", unit);
        Click(form, "btnQuery");
        // Reads the stored row again, so each check sees what the form saved.
        Weighing Row(string id) => _weighings.GetById(id);
        var logs = new BaseService<LogInfo>();
        var menu = Get<ContextMenuStrip>(form, "menu");
        // A right click selects the row under it and opens the menu, except on the totals row.
        void RightClick(string no) => form.GetType().GetMethod("GridMain_CellMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[]
        {
            Get<DataGridView>(form, "gridMain"),
            new DataGridViewCellMouseEventArgs(1, Cells(form, "gridMain", "clmNo").IndexOf(no), 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0))
        });

        // IndexOf(null) finds the totals row, whose number cell is empty, so the menu must stay
        // closed.
        RightClick(null);
        Assert.False(menu.Visible);
        RightClick(prefix + "1");
        Assert.True(menu.Visible);
        var shown = new List<int>();
        var loaded = new List<Image>();
        Run(() => Click(form, "btnImages"), dlg =>
        {
            shown.AddRange(Enumerable.Range(1, 6).Where(i => Get<PictureBox>(dlg, "img" + i).Image != null));
            // The images are kept so the check below can see they were disposed after the dialog
            // closed.
            loaded.AddRange(Enumerable.Range(1, 6).Select(i => Get<PictureBox>(dlg, "img" + i).Image));
            dlg.DialogResult = DialogResult.Cancel;
        });
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, shown);
        // The closed dialog has released its photos (a disposed image no longer answers).
        Assert.All(loaded, m => Assert.Throws<ArgumentException>(() => m.Width));

        // A save that the database refuses, then one that it takes.
        void Trigger(string sql)
        {
            using var conn = new Microsoft.Data.Sqlite.SqliteConnection(GlobalConsts.ConnectionString);
            Dapper.SqlMapper.Execute(conn, sql);
        }
        // Message boxes in this run are answered No; after the reprint below, the Printed folder
        // then holds a single file.
        var seen = Run(() => Click(form, "btnModify"), DialogResult.No, dlg =>
        {
            Set(dlg, "txtDeductWeight", "1.5");
            // The trigger aborts every update of Weighing, so the first save shows 保存失败! and the
            // second save, after the trigger is dropped, goes through.
            Trigger("CREATE TRIGGER Refuse BEFORE UPDATE ON Weighing BEGIN SELECT RAISE(ABORT, 'refused'); END");
            Click(dlg, "btnSave");
            Trigger("DROP TRIGGER Refuse");
            Click(dlg, "btnSave");
        });
        Assert.Equal(new[] { "保存失败!", "是否打印磅单？" }, seen);
        // The saved edit renumbers the row with 1_; raising the deduction from 0.5 to 1.5 lowers
        // the net weight by 1.
        Assert.Equal(("1_" + prefix + "1", 1.5, pictured.NetWeight - 1), (Row(pictured.Id).No, Row(pictured.Id).DeductWeight, Row(pictured.Id).NetWeight));
        Assert.Contains("1_" + prefix + "1", Cells(form, "gridMain", "clmNo"));

        RightClick("1_" + prefix + "1");
        Click(form, "btnReprint");
        // Each reprint raises the numeric prefix by one, from 1_ to 2_, and the log records both
        // numbers.
        Assert.Equal("2_" + prefix + "1", Row(pictured.Id).No);
        Assert.Contains($"补打磅单，原编号[1_{prefix}1]，现编号[2_{prefix}1]", logs.GetList().Select(m => m.LogContent));
        // Waits up to about 10 seconds for the reprinted ticket file.
        for (var i = 0; i < 100 && !(Directory.Exists("Printed") && Directory.GetFiles("Printed").Any()); i++) Thread.Sleep(100);
        Assert.Single(Directory.GetFiles("Printed"));

        RightClick("2_" + prefix + "1");
        // The default answer Yes confirms the delete.
        seen = Run(() => Click(form, "btnDelete"));
        Assert.Equal(new[] { $"确定要删除该{direction}信息吗？", "已删除。" }, seen);
        Assert.Null(Row(pictured.Id));
        // The deleted weighing is kept in WeighingDelete under the same Id, together with the
        // operator who deleted it.
        Assert.Equal("王司磅", new BaseService<WeighingDelete>().GetById(pictured.Id).DeleteOper);
        Assert.Contains(logs.GetList(), m => m.LogContent.StartsWith($"删除[{direction}]，编号[2_{prefix}1]") && m.LogOperater == "王司磅");
        Assert.DoesNotContain("2_" + prefix + "1", Cells(form, "gridMain", "clmNo"));
    }

    /// <summary>
    /// The summary forms share these columns; the date and unit forms put their own column in
    /// front.
    /// </summary>
    private static readonly string[] SummaryColumns = { "clmMaterial", "clmKind", "clmCount", "clmNetWeight", "clmDeductWeight" };

    [Fact]
    public void DateSummariesCountAndSumPerDayMaterialAndKindAndExport()
    {
        AddDays();
        using var receiving = Open(new FrmReceivingByDate(), Day, Day.AddDays(2).AddSeconds(-1));
        Pick(receiving, "砂", "中砂");
        Click(receiving, "btnQuery");
        // Receivings count on their tare day, so R1 and R3 make 35 on Day and R4 (tared after
        // midnight) makes 25 on the next day. R2 is 粗砂 and is left out.
        var expected = new List<string[]>
        {
            new[] { "2024-03-01", "砂", "中砂", "2", "35", "1" }, new[] { "2024-03-02", "砂", "中砂", "1", "25", "0.5" }, new[] { "", "合计", "", "3", "60", "1.5" }
        };
        Assert.Equal(expected, Grid(receiving, SummaryColumns.Prepend("colDate").ToArray()));
        var rows = Export(receiving, "收料日期汇总.xlsx");
        Assert.Equal(new[] { "物资收料日期汇总报表", "日期" }, new[] { rows[0][0], rows[2][0] });
        // The exported data rows, from sheet row 4, match the grid exactly.
        Assert.Equal(expected, rows.Skip(3).Take(3));

        using var delivery = Open(new FrmDeliveryByDate(), Day, Day.AddDays(2).AddSeconds(-1));
        Pick(delivery, "水泥", "P.O42.5");
        Click(delivery, "btnQuery");
        rows = Export(delivery, "发料日期汇总.xlsx");
        Assert.Equal("物资发料日期汇总报表", rows[0][0]);
        // Deliveries count on their gross day: D1 and D2 (12 + 8) on Day, D3 (10) on the next day.
        Assert.Equal(new[] { new[] { "2024-03-01", "水泥", "P.O42.5", "2", "20", "1" }, new[] { "2024-03-02", "水泥", "P.O42.5", "1", "10", "0.5" }, new[] { "", "合计", "", "3", "30", "1.5" } },
            rows.Skip(3).Take(3));
    }

    [Fact]
    public void UnitSummariesCountAndSumPerUnitMaterialAndKindAndExport()
    {
        AddDays();
        using var receiving = Open(new FrmReceivingByUnit(), Day, Day.AddDays(2).AddSeconds(-1));
        Pick(receiving, "砂", "中砂");
        Click(receiving, "btnQuery");
        var expected = new List<string[]>
        {
            new[] { "乙公司", "砂", "中砂", "1", "15", "0.5" }, new[] { "甲公司", "砂", "中砂", "2", "45", "1" }, new[] { "", "合计", "", "3", "60", "1.5" }
        };
        Assert.Equal(expected, Grid(receiving, SummaryColumns.Prepend("colUnit").ToArray()));
        var rows = Export(receiving, "收料单位汇总.xlsx");
        Assert.Equal(new[] { "物资收料单位汇总报表", "单位名称" }, new[] { rows[0][0], rows[2][0] });
        Assert.Equal(expected, rows.Skip(3).Take(3));

        // This range covers Day only, so D3 on the next day is left out.
        using var delivery = Open(new FrmDeliveryByUnit(), Day, Day.AddDays(1).AddSeconds(-1));
        Pick(delivery, "水泥", "P.O42.5");
        Click(delivery, "btnQuery");
        rows = Export(delivery, "发料单位汇总.xlsx");
        Assert.Equal("物资发料单位汇总报表", rows[0][0]);
        Assert.Equal(new[] { new[] { "一队", "水泥", "P.O42.5", "1", "12", "0.5" }, new[] { "二队", "水泥", "P.O42.5", "1", "8", "0.5" }, new[] { "", "合计", "", "2", "20", "1" } },
            rows.Skip(3).Take(3));
    }

    [Fact]
    public void MaterialSummariesCountAndSumPerMaterialAndKindAndExport()
    {
        AddDays();
        using var receiving = Open(new FrmReceivingByMaterial(), Day, Day.AddDays(2).AddSeconds(-1));
        Click(receiving, "btnQuery");
        var expected = new List<string[]>
        {
            new[] { "砂", "中砂", "3", "60", "1.5" }, new[] { "砂", "粗砂", "1", "18.25", "0.5" }, new[] { "碎石", "", "1", "30", "0.5" }, new[] { "合计", "", "5", "108.25", "2.5" }
        };
        Assert.Equal(expected, Grid(receiving, SummaryColumns));
        // Delivery weight is net − 1 per receiving, so 中砂 gives 60 − 3 = 57 and the total gives
        // 108.25 − 5 = 103.25.
        Assert.Equal(new[] { "57", "17.25", "29", "103.25" }, Cells(receiving, "gridMain", "clmDeliveryWeight"));
        var rows = Export(receiving, "收料物料汇总.xlsx");
        Assert.Equal(new[] { "物资收料物料汇总报表", "物料名称" }, new[] { rows[0][0], rows[2][0] });
        Assert.Equal(expected, rows.Skip(3).Take(4));

        using var delivery = Open(new FrmDeliveryByMaterial(), Day, Day.AddDays(1).AddSeconds(-1));
        Click(delivery, "btnQuery");
        rows = Export(delivery, "发料物料汇总.xlsx");
        Assert.Equal("物资发料物料汇总报表", rows[0][0]);
        Assert.Equal(new[] { new[] { "水泥", "P.O42.5", "2", "20", "1" }, new[] { "合计", "", "2", "20", "1" } }, rows.Skip(3).Take(2));
    }

    [Fact]
    public void DayReportsExportTheDayGroupedByUnitMaterialAndKind()
    {
        AddDays();
        var expected = new Dictionary<Form, string[][]>
        {
            [new FrmReceivingByDay()] = new[] { new[] { "乙公司", "砂", "中砂", "1", "15", "0.5" }, new[] { "甲公司", "砂", "中砂", "1", "20", "0.5" }, new[] { "甲公司", "砂", "粗砂", "1", "18.25", "0.5" } },
            [new FrmDeliveryByDay()] = new[] { new[] { "一队", "水泥", "P.O42.5", "1", "12", "0.5" }, new[] { "二队", "水泥", "P.O42.5", "1", "8", "0.5" } }
        };
        foreach (var pair in expected)
        {
            // Each form is disposed at the end of its own pass through the loop.
            using var form = pair.Key;
            form.Show();
            // A time of day picks that day; the receiving report leaves out R4, which was tared on
            // the following day.
            Get<DateTimePicker>(form, "timeDay").Value = Day.AddHours(15);
            var rows = Export(form, form.GetType().Name + ".xlsx");
            Assert.Equal(new[] { form.Text, "报表时间：2024-03-01", "单位名称" }, rows.Take(3).Select(r => r[0]));
            Assert.Equal(pair.Value, rows.Skip(3).Take(pair.Value.Length));
            // The row right after the data starts with the 制表人 line.
            Assert.StartsWith("制表人：王司磅", rows[3 + pair.Value.Length][0]);
        }
    }

    [Fact]
    public void LogInfoListsTheLinesOfTheRange()
    {
        var logs = new BaseService<LogInfo>();
        // A log from yesterday, outside the form's opening range, which lists only today's 今天.
        logs.Insert(new LogInfo { Id = "l1", LogOperater = "王司磅", LogTime = DateTime.Today.AddDays(-1).AddHours(9), LogContent = "昨天" });
        LogInfoHelper.InsertLogInfo("今天");
        using var form = new FrmLogInfo();
        form.Show();
        Assert.Equal(new[] { "今天" }, Cells(form, "gridMain", "clmLogContent"));

        // Moving the start back one day lists both logs, the older one first.
        Get<DateTimePicker>(form, "timeStart").Value = DateTime.Today.AddDays(-1);
        Click(form, "btnQuery");
        Assert.Equal(new[] { "昨天", "今天" }, Cells(form, "gridMain", "clmLogContent"));
    }

    [Fact]
    public void ARangeWithoutWeighingsExportsNoFile()
    {
        AddDays();
        foreach (var form in new Form[] { new FrmReceivingByDay(), new FrmDeliveryByDay() })
        {
            form.Show();
            // No weighings fall on Day + 5, so each day report shows 没有数据。 and writes no file.
            Get<DateTimePicker>(form, "timeDay").Value = Day.AddDays(5);
            Assert.Equal(new[] { "没有数据。" }, Run(() => Click(form, "btnExport")));
            form.Dispose();
        }
        using var detail = Open(new FrmReceivings(), Day.AddDays(5), Day.AddDays(6));
        Pick(detail, "砂", "中砂");
        Set(detail, "cmbUnit", "甲公司");
        Click(detail, "btnQuery");
        Assert.Empty(Cells(detail, "gridMain", "clmNo"));
        // The empty detail grid exports with no message box and no save dialog; any dialog would
        // have been recorded as unexpected.
        Assert.Empty(Run(() => Click(detail, "btnExport")));
        // No workbook was written anywhere in the current folder.
        Assert.Empty(Directory.GetFiles(".", "*.xlsx"));
    }
}
