// Stand-in replacement for GemBox.Spreadsheet (not served here): pictures on a worksheet over
// EPPlus 4.5.3.3 drawings. Positions and sizes are in points, as in GemBox.
using System.Drawing;
using System.Drawing.Imaging;
using OfficeOpenXml;
using OfficeOpenXml.Drawing;
using Epp = OfficeOpenXml;

namespace GemBox.Spreadsheet;

public enum ExcelPictureFormat
{
    Png
}

public enum PositioningMode
{
    /// <summary>Moves with the cells but keeps its size.</summary>
    Move
}

public sealed class ExcelPictureCollection
{
    private readonly ExcelWorksheet _sheet;

    internal ExcelPictureCollection(ExcelWorksheet sheet) => _sheet = sheet;

    public void Clear() => _sheet.Sheet.Drawings.Clear();

    /// <summary>Adds the picture read from stream, stored as PNG, spanning topLeftCell to bottomRightCell.</summary>
    public ExcelPicture Add(Stream stream, ExcelPictureFormat format, string topLeftCell, string bottomRightCell)
    {
        var sheet = _sheet.Sheet;
        // Re-encoded so that it is stored as PNG with a resolution; under Mono a bitmap read from
        // BMP has none, and EPPlus divides by it when sizing.
        var png = new MemoryStream();
        using (var image = Image.FromStream(stream))
        {
            image.Save(png, ImageFormat.Png);
        }
        var picture = sheet.Drawings.AddPicture("Picture" + (sheet.Drawings.Count + 1), Image.FromStream(png));
        var from = new ExcelAddressBase(topLeftCell).Start;
        var to = new ExcelAddressBase(bottomRightCell).End;
        int Rows(int first, int end) => Enumerable.Range(first, end - first).Sum(row => Geometry.RowPixels(sheet, row));
        int Columns(int first, int end) => Enumerable.Range(first, end - first).Sum(column => Geometry.ColumnPixels(sheet, column));
        return new ExcelPicture(picture, sheet, Rows(1, from.Row) * 0.75, Columns(1, from.Column) * 0.75,
            Columns(from.Column, to.Column + 1) * 0.75, Rows(from.Row, to.Row + 1) * 0.75);
    }
}

/// <summary>Pixel sizes of rows (by their set height) and columns (as EPPlus sizes them).</summary>
internal static class Geometry
{
    public static int RowPixels(Epp.ExcelWorksheet sheet, int row) => (int)(sheet.Row(row).Height / 0.75);

    public static int ColumnPixels(Epp.ExcelWorksheet sheet, int column)
    {
        var mdw = sheet.Workbook.MaxFontWidth;
        return (int)decimal.Truncate((256 * (decimal)sheet.Column(column).Width + decimal.Truncate(128 / mdw)) / 256 * mdw);
    }

    /// <summary>The 1-based row or column holding a pixel counted from the sheet's edge, and the pixel's offset into it.</summary>
    public static (int Index, int Offset) Locate(int pixels, Func<int, int> size)
    {
        var index = 1;
        while (pixels >= size(index))
        {
            pixels -= size(index++);
        }
        return (index, pixels);
    }
}

public sealed class ExcelPicture
{
    internal ExcelPicture(Epp.Drawing.ExcelPicture picture, Epp.ExcelWorksheet sheet, double top, double left, double width, double height)
    {
        Position = new ExcelDrawingPosition(picture, sheet, top, left, width, height);
    }

    public ExcelDrawingPosition Position { get; }
}

/// <summary>Where a picture stands: points from the sheet's top left corner, and its size in points.</summary>
public sealed class ExcelDrawingPosition
{
    private readonly Epp.Drawing.ExcelPicture _picture;
    private readonly Epp.ExcelWorksheet _sheet;
    private double _top;
    private double _left;
    private double _width;
    private double _height;

    internal ExcelDrawingPosition(Epp.Drawing.ExcelPicture picture, Epp.ExcelWorksheet sheet, double top, double left, double width, double height)
    {
        _picture = picture;
        _sheet = sheet;
        _top = top;
        _left = left;
        _width = width;
        _height = height;
        Apply();
    }

    public double Top { get => _top; set { _top = value; Apply(); } }

    public double Left { get => _left; set { _left = value; Apply(); } }

    public double Width { get => _width; set { _width = value; Apply(); } }

    public double Height { get => _height; set { _height = value; Apply(); } }

    /// <summary>Move is the only mode here; EPPlus calls it OneCell.</summary>
    public PositioningMode Mode
    {
        get => PositioningMode.Move;
        set => _picture.EditAs = eEditAs.OneCell;
    }

    private void Apply()
    {
        var row = Geometry.Locate(Pixels(_top), index => Geometry.RowPixels(_sheet, index));
        var column = Geometry.Locate(Pixels(_left), index => Geometry.ColumnPixels(_sheet, index));
        _picture.SetPosition(row.Index - 1, row.Offset, column.Index - 1, column.Offset);
        _picture.SetSize(Pixels(_width), Pixels(_height));
    }

    private static int Pixels(double points) => (int)Math.Round(points / 0.75);
}
