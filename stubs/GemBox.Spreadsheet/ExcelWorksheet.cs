// Stand-in replacement for GemBox.Spreadsheet (not served here): worksheets, rows and cells over
// EPPlus 4.5.3.3. Rows and columns count from 0 here, as in GemBox; EPPlus counts from 1.
using OfficeOpenXml;
using Epp = OfficeOpenXml;

namespace GemBox.Spreadsheet;

public sealed class ExcelWorksheet
{
    private readonly ExcelFile _file;
    private readonly string _name;

    internal ExcelWorksheet(ExcelFile file, string name)
    {
        _file = file;
        _name = name;
        Rows = new ExcelRowCollection(this);
        Columns = new ExcelColumnCollection(this);
        Cells = new CellRange(this, new ExcelAddressBase(1, 1, ExcelPackage.MaxRows, ExcelPackage.MaxColumns));
        Pictures = new ExcelPictureCollection(this);
    }

    /// <summary>The EPPlus sheet of the workbook's current package (a print loads a new one).</summary>
    internal Epp.ExcelWorksheet Sheet => _file.Package.Workbook.Worksheets[_name];

    public ExcelRowCollection Rows { get; }

    public ExcelColumnCollection Columns { get; }

    public CellRange Cells { get; }

    public ExcelPictureCollection Pictures { get; }
}

public sealed class ExcelRowCollection
{
    private readonly ExcelWorksheet _sheet;

    internal ExcelRowCollection(ExcelWorksheet sheet) => _sheet = sheet;

    /// <summary>Rows up to the last one in use.</summary>
    public int Count => _sheet.Sheet.Dimension?.End.Row ?? 0;

    public ExcelRow this[int row] => new ExcelRow(_sheet, row);
}

public sealed class ExcelColumnCollection
{
    private readonly ExcelWorksheet _sheet;

    internal ExcelColumnCollection(ExcelWorksheet sheet) => _sheet = sheet;

    /// <summary>Columns up to the last one in use.</summary>
    public int Count => _sheet.Sheet.Dimension?.End.Column ?? 0;
}

public sealed class ExcelRow
{
    internal ExcelRow(ExcelWorksheet sheet, int row)
    {
        Cells = new CellRange(sheet, new ExcelAddressBase(row + 1, 1, row + 1, ExcelPackage.MaxColumns));
    }

    public CellRange Cells { get; }
}

public sealed class ExcelCell
{
    private readonly ExcelWorksheet _sheet;
    private readonly int _row;
    private readonly int _column;

    internal ExcelCell(ExcelWorksheet sheet, int row, int column)
    {
        _sheet = sheet;
        _row = row;
        _column = column;
    }

    private ExcelRange Range => _sheet.Sheet.Cells[_row, _column];

    public object Value
    {
        get => Range.Value;
        set => Range.Value = value;
    }

    public string Name => Range.Address;

    /// <summary>The merged range holding this cell, or null.</summary>
    public CellRange MergedRange
    {
        get
        {
            var address = _sheet.Sheet.MergedCells[_row, _column];
            return address == null ? null : new CellRange(_sheet, new ExcelAddressBase(address));
        }
    }
}

public sealed class CellRange
{
    private readonly ExcelWorksheet _sheet;
    private readonly ExcelAddressBase _address;

    internal CellRange(ExcelWorksheet sheet, ExcelAddressBase address)
    {
        _sheet = sheet;
        _address = address;
    }

    public string Name => _address.Address;

    public string StartPosition => _address.Start.Address;

    public string EndPosition => _address.End.Address;

    /// <summary>The cell at a 0-based index counted row by row through the range.</summary>
    public ExcelCell this[int index] =>
        new ExcelCell(_sheet, _address.Start.Row + index / _address.Columns, _address.Start.Column + index % _address.Columns);

    /// <summary>Finds the first cell of the range whose text holds (or, with matchEntireCellContents, is) text.</summary>
    public bool FindText(string text, bool matchCase, bool matchEntireCellContents, out int row, out int column)
    {
        var comparison = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
        foreach (var cell in _sheet.Sheet.Cells[_address.Address])
        {
            var value = cell.Value?.ToString();
            if (value != null && (matchEntireCellContents ? string.Equals(value, text, comparison) : value.IndexOf(text, comparison) >= 0))
            {
                row = cell.Start.Row - 1;
                column = cell.Start.Column - 1;
                return true;
            }
        }
        row = -1;
        column = -1;
        return false;
    }
}
