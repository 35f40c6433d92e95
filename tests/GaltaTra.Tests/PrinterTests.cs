/*
 * Prints weighings through LorlenoPrinter.Instance and checks the Excel ticket that appears in the
 * Printed folder. The constructor writes appsettings.json and loads it into GlobalConsts so the
 * ticket header has client values. Each test builds a weighing with NewWeighing, stores it through
 * WeighingService when the printer needs related rows (a part's totals, a reprint), and calls
 * Print. Print waits for a file newer than its snapshot. At then finds each label cell and reads a
 * cell to its right.
 */
using GaltaTra.Core;
using GaltaTra.Services;
using OfficeOpenXml;
using OfficeOpenXml.Drawing;

namespace GaltaTra.Tests;

/// <summary>
/// Tickets printed by LorlenoPrinter.Instance as the weighing code calls it, read back from the
/// stand-in printer's Printed/ folder.
/// </summary>
public class PrinterTests : InTempFolder
{
    /// <summary>
    /// A fixed time, so expected strings such as Time.ToString() match the time cells on the
    /// ticket.
    /// </summary>
    private static readonly DateTime Time = new DateTime(2024, 1, 5, 8, 30, 15);

    public PrinterTests()
    {
        // The client section supplies the 项目部, 站点 and 磅房 values the receiving test expects; the
        // file must exist before LoadConfig below reads it.
        File.WriteAllText("appsettings.json", @"{""client"": {""customerName"": ""某某项目部"", ""location"": ""一号站"", ""poundRoom"": ""东磅房""},
            ""remote"": {""remoteUrl"": ""127.0.0.1""}}");
        GlobalConsts.AppConfig = ConfigHelper.LoadConfig();
        GlobalConsts.CurrentUser = new User { RealName = "王司磅" };
    }

    /// <summary>
    /// Gross is net + 10.25, with tare 10 and deduction 0.25, so gross − tare − deduction = net;
    /// for net 20 the ticket shows 毛重 30.25. The tare time is 20 minutes after the gross time.
    /// </summary>
    private static Weighing NewWeighing(string direction, string no, DateTime time, double net, string pileNo = null) => new Weighing
    {
        Id = Guid.NewGuid().ToString(), No = no, Direction = direction, PlateNumber = "京A12345", Unit = "甲公司", Material = "砂",
        Kind = "中砂", Partner = "一队", GrossWeight = net + 10.25, TareWeight = 10, DeductWeight = 0.25, NetWeight = net,
        GrossWeightOper = "王司磅", TareWeightOper = "王司磅", GrossWeightTime = time, TareWeightTime = time.AddMinutes(20),
        PileNo = pileNo, Remark = "雨天"
    };

    /// <summary>Prints and waits for the stand-in printer's new file.</summary>
    private static ExcelWorksheet Print(Weighing weighing)
    {
        // Files already in Printed (from earlier prints in the same folder) are remembered, so
        // only a ticket written by this call is read.
        var before = Directory.Exists("Printed") ? Directory.GetFiles("Printed") : new string[0];
        LorlenoPrinter.Instance.Print(weighing);
        // The first check runs at once, then up to 99 more, 100 ms apart, for a wait of about 10
        // seconds.
        for (var i = 0; i < 100; i++, Thread.Sleep(100))
        {
            var file = Directory.Exists("Printed") ? Directory.GetFiles("Printed").Except(before).FirstOrDefault() : null;
            try
            {
                if (file != null)
                {
                    // The bytes are read into memory so the file is not held open; a file still
                    // being written fails to parse here and is tried again on the next pass.
                    return new ExcelPackage(new MemoryStream(File.ReadAllBytes(file))).Workbook.Worksheets.First();
                }
            }
            catch (Exception)
            {
                // still being written
            }
        }
        // The contents of any files in the Log folder go into the message, so a failed print shows
        // what was logged.
        throw new TimeoutException("nothing printed: " + string.Join("\n", Directory.Exists("Log") ? Directory.GetFiles("Log").Select(File.ReadAllText) : new string[0]));
    }

    /// <summary>The text `offset` cells right of the label.</summary>
    private static string At(ExcelWorksheet sheet, string label, int offset = 1)
    {
        // Takes the first cell whose text equals the label and throws if there is none; offset 1
        // is the cell directly to its right.
        var cell = sheet.Cells.First(c => c.Text == label);
        return sheet.Cells[cell.Start.Row, cell.Start.Column + offset].Text;
    }

    [Fact]
    public void ReceivingWeighingPrintsOnTheReceivingTicketWithItsValuesAndAQrCode()
    {
        // The 入库物料 direction makes the printer use the 收料单 sheet.
        var weighing = NewWeighing("入库物料", "20240105001", Time, 20);
        var sheet = Print(weighing);

        Assert.Equal("收料单", sheet.Name);
        // 使用部位 and 部位累计 are empty because this weighing has no PileNo, and 标记 is empty because it
        // is neither manual nor reprinted.
        var expected = new Dictionary<string, string>
        {
            ["项目部"] = "某某项目部", ["站点"] = "一号站", ["磅房"] = "东磅房", ["磅单号"] = "20240105001", ["车牌号"] = "京A12345",
            ["单位名称"] = "甲公司", ["物料名称"] = "砂", ["规格型号"] = "中砂", ["领料队伍"] = "一队", ["毛重"] = "30.25", ["皮重"] = "10",
            ["扣重"] = "0.25", ["净重"] = "20", ["方量"] = "0", ["毛重时间"] = Time.ToString(), ["皮重时间"] = Time.AddMinutes(20).ToString(),
            ["司磅员"] = "王司磅", ["备注"] = "雨天", ["使用部位"] = "", ["部位累计"] = "", ["标记"] = ""
        };
        // Reading every label into a dictionary with the same keys makes a failure show all
        // mismatched fields at once.
        Assert.Equal(expected, expected.ToDictionary(m => m.Key, m => At(sheet, m.Key)));
        Assert.Equal("", At(sheet, "标记", 2));
        // No bracketed placeholder other than [二维码] may remain, so every other template field was
        // filled.
        Assert.DoesNotContain(sheet.Cells, c => c.Text.Contains("[") && c.Text != "[二维码]");

        // The QR code is a square inside the [二维码] cells E2:F9.
        var picture = Assert.IsType<ExcelPicture>(Assert.Single(sheet.Drawings));
        Assert.Equal(picture.Image.Width, picture.Image.Height);
        // EPPlus drawing positions are zero-based, so column 4 is E, column 5 is F, and rows 1 to
        // 8 are sheet rows 2 to 9.
        Assert.True(picture.From.Column == 4 && picture.To.Column <= 5 && picture.From.Row >= 1 && picture.To.Row <= 8,
            $"{picture.From.Row},{picture.From.Column} - {picture.To.Row},{picture.To.Column}");
    }

    [Fact]
    public void DeliveryWeighingWithAPartShowsTheSectionAndTheWeighingsOfThePartUpToIt()
    {
        // The ticket joins SubSection and SubItem of part c1 with an underscore.
        new BaseService<Construction>().Insert(new Construction { Id = "c1", SubSection = "一工区", SubItem = "3号墩", Date = Time });
        var weighings = new WeighingService();
        weighings.Insert(NewWeighing("出库物料", "20240105001", Time.AddHours(-1), 12.5, "c1"));
        weighings.Insert(NewWeighing("出库物料", "20240105002", Time.AddHours(-1), 4, "c2"));
        weighings.Insert(NewWeighing("出库物料", "20240105004", Time.AddHours(1), 7, "c1"));
        var weighing = NewWeighing("出库物料", "20240105003", Time, 20, "c1");
        // The printed weighing is stored too, because it counts in its own part's running total.
        weighings.Insert(weighing);

        var sheet = Print(weighing);

        Assert.Equal("领料单", sheet.Name);
        Assert.Equal("一工区_3号墩", At(sheet, "使用部位"));
        // For part c1 up to this weighing's time, 001 (12.5, an hour earlier) plus this one (20)
        // gives 2 vehicles and 32.5. 002 is in part c2 and 004 is an hour later, so neither
        // counts.
        Assert.Equal("2车32.5吨", At(sheet, "部位累计"));
        Assert.Equal("20240105003", At(sheet, "磅单号"));
    }

    [Fact]
    public void TicketsOfOneDirectionPrintedTogetherEachShowTheirOwnNumber()
    {
        var numbers = new[] { "20240105001", "20240105002", "20240105003", "20240105004" };
        // All four are printed before anything is read back, and each ticket must still carry its
        // own number, in print order.
        foreach (var no in numbers) LorlenoPrinter.Instance.Print(NewWeighing("入库物料", no, Time, 20));
        Assert.Equal(numbers, WeighingTests.Tickets(numbers.Length));
    }

    [Fact]
    public void AManualTicketShowsManualAndItsReprintShowsReprintWithOneQrCode()
    {
        var weighing = NewWeighing("入库物料", "20240105001", Time, 20);
        weighing.IsManual = true;
        var weighings = new WeighingService();
        weighings.Insert(weighing);

        var sheet = Print(weighing);
        // A manual first print leaves the 标记 cell empty and shows 手工 two cells to the right.
        Assert.Equal(("", "手工"), (At(sheet, "标记"), At(sheet, "标记", 2)));

        // RePrint takes the stored row and returns it renumbered with a 1_ prefix, marked 补打
        // beside 手工; the ticket still has exactly one drawing, the QR code.
        weighing = weighings.RePrint(weighings.GetById(weighing.Id));
        sheet = Print(weighing);
        Assert.Equal("1_20240105001", At(sheet, "磅单号"));
        Assert.Equal(("补打", "手工"), (At(sheet, "标记"), At(sheet, "标记", 2)));
        Assert.Single(sheet.Drawings);
    }
}
