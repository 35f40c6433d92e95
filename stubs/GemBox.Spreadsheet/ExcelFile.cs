// Stand-in replacement for GemBox.Spreadsheet (not served here): only the members GaltaTra's
// LorlenoPrinter calls, handing the workbook work on to EPPlus 4.5.3.3.
using OfficeOpenXml;

namespace GemBox.Spreadsheet;

public static class SpreadsheetInfo
{
    /// <summary>Accepts the library's licence key; the stand-in needs none.</summary>
    public static void SetLicense(string serialKey)
    {
    }
}

/// <summary>A workbook loaded from an .xlsx file.</summary>
public sealed class ExcelFile
{
    private readonly string _name;

    private ExcelFile(string path)
    {
        _name = Path.GetFileNameWithoutExtension(path);
        Package = new ExcelPackage(new MemoryStream(File.ReadAllBytes(path)));
        Worksheets = Package.Workbook.Worksheets.Select(sheet => new ExcelWorksheet(this, sheet.Name)).ToList();
    }

    internal ExcelPackage Package { get; private set; }

    public IEnumerable<ExcelWorksheet> Worksheets { get; }

    public static ExcelFile Load(string path) => new ExcelFile(path);

    /// <summary>
    /// Stand-in printer: saves the workbook as it stands into Printed/ in the working folder, a new
    /// file for each print named after the template. EPPlus 4 cannot go on editing a package once it
    /// is saved, so the saved workbook is loaded back as the one to edit next.
    /// </summary>
    public void Print()
    {
        var bytes = Package.GetAsByteArray();
        Directory.CreateDirectory("Printed");
        File.WriteAllBytes(Path.Combine("Printed", $"{_name}-{DateTime.Now:yyyyMMddHHmmssfff}-{Guid.NewGuid():N}.xlsx"), bytes);
        Package.Dispose();
        Package = new ExcelPackage(new MemoryStream(bytes));
    }
}
