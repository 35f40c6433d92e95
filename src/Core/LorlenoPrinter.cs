/*
 * Prints weighing tickets from spreadsheet templates with GemBox.Spreadsheet. The private
 * constructor loads one template workbook per direction (incoming and outgoing material). It scans
 * the first sheet for cells holding bracketed placeholders and for one QR-code cell. Print hands
 * each Weighing to a new thread, which picks the template by the ticket's Direction, replaces
 * placeholders through the _textHandlers lookup, draws a QR code linking to the remote server and
 * sends the workbook to the printer. The loaded workbooks are mutable state reused across prints,
 * so printing is serialized per template.
 */
using Dapper;
using GemBox.Spreadsheet;
using GaltaTra.Services;
using Microsoft.Data.Sqlite;
using Mds.Models;
using QRCoder;

namespace GaltaTra.Core;

public class LorlenoPrinter
{
    /// <summary>
    /// A placeholder cell of the template, holding its zero-based position and its original text.
    /// The text is kept so every print rebuilds the cell from the placeholder rather than from the
    /// previous ticket.
    /// </summary>
    public class FillCell
    {
        public int Row { get; set; }
        public int Column { get; set; }
        public string Text { get; set; }
    }

    public class FillCellQRCode
    {
        public int Row { get; set; }
        public int Column { get; set; }
    }
    
    /// <summary>
    /// One loaded template whose workbook and sheet are edited in place on every print. HandlePrint
    /// takes its lock on this object.
    /// </summary>
    public class FillFile
    {
        public ExcelFile Workbook { get; set; }
        public ExcelWorksheet Worksheet { get; set; }
        public List<FillCell> FillCells { get; set; }
        public FillCellQRCode FillCellQRCode { get; set; }
    }

    public static LorlenoPrinter Instance { get; } = new LorlenoPrinter();

    private readonly ILogger _logger = MdsLogger.Instance;
    /// <summary>
    /// Keyed by direction text that must match Weighing.Direction exactly. A template that is
    /// missing, or that has no worksheet, gets no entry.
    /// </summary>
    private readonly Dictionary<string, FillFile> _fillFiles = new Dictionary<string, FillFile>();

    /// <summary>
    /// Maps each placeholder, brackets included, to a function that produces its replacement text
    /// for a ticket.
    /// </summary>
    private Dictionary<string, Func<Weighing, string>> _textHandlers;
    private readonly BaseService<Unit> _unitService;
    private readonly BaseService<Construction> _constructionService;
    private readonly BaseService<Advice> _adviceService;
    

    /// <summary>
    /// The GemBox license is set before any template is loaded, because the library requires a
    /// license before workbooks are used.
    /// </summary>
    private LorlenoPrinter()
    {
        SpreadsheetInfo.SetLicense("FREE-LIMITED-KEY");
        GetFillFiles("入库物料", @"Template/收料单.xlsx");
        GetFillFiles("出库物料", @"Template/领料单.xlsx");
        _unitService = new BaseService<Unit>();
        _constructionService = new BaseService<Construction>();
        _adviceService = new BaseService<Advice>();
        InitHandlers();
    }

    public void Print(Weighing model)
    {
        if (model == null)
        {
            return;
        }

        // Printing runs on a new foreground thread, so Print returns at once and any printing
        // error is only logged. A null model prints nothing.
        var thread = new Thread(HandlePrint);
        thread.Start(model);
    }

    private void HandlePrint(object obj)
    {
        var model = obj as Weighing;
        var direction = model.Direction;
        // A direction with no loaded template leaves fillFile null, and that ticket is not
        // printed.
        _fillFiles.TryGetValue(direction, out var fillFile);
        if (fillFile == null)
        {
            _logger.LogError($"未找到{direction}打印模板");
            return;
        }
        
        try
        {
            // One workbook serves each direction, so tickets of that direction print one at a time.
            lock (fillFile)
            {
                FillFillCells(model, fillFile);
                FillFillCellQRCodeAndPrint(model, fillFile);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError($"打印出错: {ex}");
        }
    }

    private void InitHandlers()
    {
        _textHandlers = new Dictionary<string, Func<Weighing, string>>();
        _textHandlers.Add("[项目部]", (data) => GlobalConsts.AppConfig.Client.CustomerName);
        _textHandlers.Add("[站点]", (data) => GlobalConsts.AppConfig.Client.Location);
        _textHandlers.Add("[磅房]", (data) => GlobalConsts.AppConfig.Client.PoundRoom);
        _textHandlers.Add("[磅单号]", (data) => data.No);
        _textHandlers.Add("[车牌号]", (data) => data.PlateNumber);
        _textHandlers.Add("[单位名称]", (data) => data.Unit);
        _textHandlers.Add("[物料名称]", (data) => data.Material);
        _textHandlers.Add("[规格型号]", (data) => data.Kind);
        _textHandlers.Add("[领料队伍]", (data) => data.Partner);
        _textHandlers.Add("[毛重]", (data) => data.GrossWeight.ToString());
        _textHandlers.Add("[皮重]", (data) => data.TareWeight.ToString());
        _textHandlers.Add("[扣重]", (data) => data.DeductWeight.ToString());
        _textHandlers.Add("[净重]", (data) => data.NetWeight.ToString());
        _textHandlers.Add("[方量]", (data) => data.Volume.ToString());
        _textHandlers.Add("[司磅员]", (data) => GlobalConsts.CurrentUser.RealName);
        _textHandlers.Add("[毛重时间]", (data) => data.GrossWeightTime.ToString());
        _textHandlers.Add("[皮重时间]", (data) => data.TareWeightTime.ToString());
        _textHandlers.Add("[打印时间]", (data) => DateTime.Now.ToString());
        _textHandlers.Add("[备注]", (data) => data.Remark);
        // A ticket number containing an underscore counts as a reprint, and a null number yields
        // empty text.
        _textHandlers.Add("[补打]", (data) => (data.No?.Contains("_") ?? false) ? "补打" : string.Empty);
        _textHandlers.Add("[手工]", (data) => data.IsManual ? "手工" : string.Empty);
        // PileNo is looked up first as a Construction id, giving SubSection_SubItem, and then as
        // an Advice id, giving its description. The result is empty when neither is found.
        _textHandlers.Add("[使用部位]", (data) =>
        {
            if (string.IsNullOrWhiteSpace(data.PileNo))
            {
                return string.Empty;
            }

            var pile = _constructionService.GetById(data.PileNo);
            if (pile != null)
            {
                return ($"{pile.SubSection}_{pile.SubItem}");
            }

            var advice = _adviceService.GetById(data.PileNo);
            if (advice != null)
            {
                return advice.Description;
            }
            return string.Empty;
        });
        // Counts tickets and sums net weight for the same PileNo, up to and including this
        // ticket's gross-weight time. With GROUP BY, no matching rows means no result row and
        // therefore empty text. For example, three rows totalling 31.5 give 3车31.5吨.
        _textHandlers.Add("[部位累计]", (data) =>
        {
            if (data.PileNo.IsNullOrEmpty())
            {
                return string.Empty;
            }

            string sql = @"SELECT COUNT(1) Count, SUM(NetWeight) Amount FROM Weighing
                            WHERE PileNo = @Id AND GrossWeightTime <= @Time
                            GROUP BY PileNo";
            using (SqliteConnection dbConnection = new SqliteConnection("Data Source=mds.db;Password=<db-password>"))
            {
                var query = dbConnection.Query(sql, new { Id = data.PileNo, Time = data.GrossWeightTime }).Cast<IDictionary<string, object>>();
                return query.Any() ? $"{query.First()["Count"]}车{query.First()["Amount"]}吨" : string.Empty;
            }
        });
    }

    /// <summary>
    /// Only handlers whose key occurs in the template text are invoked, so database lookups run
    /// only for cells that use those placeholders. For example, '[毛重]t' with a gross weight of 35.2
    /// becomes '35.2t'.
    /// </summary>
    private string HandleDisplay(Weighing model, string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }
        var result = text;
        _textHandlers.Where(m => text.Contains(m.Key)).ToList().ForEach((m) =>
        {
            result = result.Replace(m.Key, m.Value.Invoke(model));
        });
        return result;
    }

    /// <summary>
    /// 获取打印模板
    /// </summary>
    private void GetFillFiles(string weightType, string filePath)
    { 
        if (!File.Exists(filePath))
        {
            _logger.LogError($"缺少{weightType}打印模板");
            return;
        }
        var file = ExcelFile.Load(filePath);
        var sheet = file.Worksheets.FirstOrDefault();
        if (sheet == null)
        {
            return;
        }
        _fillFiles.Add(weightType, new FillFile()
        {
            Workbook = file,
            Worksheet = sheet,
            FillCells = GetFillCells(sheet),
            FillCellQRCode = GetFillCellQRCode(sheet)
        });
    }

    /// <summary>
    /// Scans every row but only columns 0 to 19. A merged range is taken once, at its first
    /// non-blank cell in row-by-row order. Any text containing both '[' and ']' becomes a FillCell,
    /// except the QR placeholder.
    /// </summary>
    private List<FillCell> GetFillCells(ExcelWorksheet sheet)
    {
        var result = new List<FillCell>();
        int maxRow = sheet.Rows.Count;
        int maxColumn = 20;
        var mergedRanges = new List<string>(); 
        for (int row = 0; row < maxRow; row++)
        {
            for (int column = 0; column < maxColumn; column++)
            {
                var cell = sheet.Rows[row].Cells[column];
                var value = cell.Value?.ToString();
                if (!string.IsNullOrWhiteSpace(value))
                {
                    var currentRange = cell.MergedRange?.Name;
                    if(!string.IsNullOrEmpty(currentRange))
                    {
                        if (mergedRanges.Contains(currentRange))
                        {
                            continue;
                        }
                        mergedRanges.Add(currentRange);
                    }

                    if (value.Contains("[") && value.Contains("]") && value != "[二维码]")
                    {
                        result.Add(new FillCell() { Row = row, Column = column, Text = value });
                    }
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Returns the position of the QR placeholder, or null when the template has none, in which
    /// case tickets print without a code.
    /// </summary>
    private FillCellQRCode GetFillCellQRCode(ExcelWorksheet sheet)
    {
        if (sheet.Cells.FindText("[二维码]", true, true,
                out int rowIndex, out int colIndex))
        {
            return new FillCellQRCode() { Row = rowIndex, Column = colIndex };
        }
        return null;
    }

    private void FillFillCells(Weighing model, FillFile fillFile)
    {
        var worksheet = fillFile.Worksheet;
        foreach (var fillCell in fillFile.FillCells)
        {
            var cell = worksheet.Rows[fillCell.Row].Cells[fillCell.Column];
            var text = fillCell.Text;
            var newText = HandleDisplay(model, text);
            // The cell is written only when a known placeholder was replaced, so bracketed text
            // with no handler stays as it is in the template.
            if (text != newText)
            {
                cell.Value = newText;
            }
        }
    }

    private void FillFillCellQRCodeAndPrint(Weighing model, FillFile fillFile)
    {
        // Removes the previous print's pictures from the reused sheet so QR codes do not pile up.
        fillFile.Worksheet.Pictures.Clear();
        if (fillFile.FillCellQRCode == null)
        {
            fillFile.Workbook.Print();
            return;
        }
        
        var sheet = fillFile.Worksheet;
        var cell = sheet.Rows[fillFile.FillCellQRCode.Row].Cells[fillFile.FillCellQRCode.Column];
        // The code links to the remote server's qr page with the ticket id and number, using
        // error-correction level H.
        var qrCodeImage = BitmapByteQRCodeHelper.GetQRCode(
            $"http://{GlobalConsts.AppConfig.Remote.RemoteUrl}/qr?i={model.Id}&b={model.No}",
            QRCodeGenerator.ECCLevel.H, 4);
        using (MemoryStream ms = new MemoryStream(qrCodeImage))
        {
            // The picture first spans the merged range around the placeholder, or the single cell
            // when the cell is not merged.
            var topLeftCell = cell.MergedRange != null ? cell.MergedRange.StartPosition: cell.Name;
            var bottomRightCell = cell.MergedRange != null ? cell.MergedRange.EndPosition: cell.Name;
            var picture = sheet.Pictures.Add(ms, ExcelPictureFormat.Png, topLeftCell, bottomRightCell);
            // first reset picture to square
            var originalHeight = picture.Position.Height;
            var originalWidth = picture.Position.Width;
            picture.Position.Mode = PositioningMode.Move;
            int qrCodePadding = 2;
            // Shrinks the picture to the shorter side minus 2 on each side, then centres it. In a
            // 100×80 area the side becomes 80−4=76, Top moves down by (80−76)/2=2 and Left moves
            // right by (100−76)/2=12. The original size is read before resizing because the
            // centring needs it.
            var square = Math.Min(picture.Position.Height, picture.Position.Width) - qrCodePadding * 2;
            picture.Position.Height = square;
            picture.Position.Width = square;
            picture.Position.Top += (originalHeight - picture.Position.Height) / 2;
            picture.Position.Left += (originalWidth - picture.Position.Width) / 2;
            fillFile.Workbook.Print();
        }
    }
}
