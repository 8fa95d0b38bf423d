// Stand-in for the Telerik spreadsheet API's sheet collection (outside code no registry here serves).
using System.Collections;

namespace Telerik.Windows.Documents.Spreadsheet.Model;

/// <summary>
/// Keeps a workbook's worksheets in the order they were added; Add ignores its sheet type, names
/// each new sheet "Sheet" plus its position and makes the first one added the active sheet.
/// </summary>
public class SheetCollection : IEnumerable<Worksheet>
{
    private readonly Workbook workbook;
    private readonly List<Worksheet> sheets = new();

    internal SheetCollection(Workbook workbook)
    {
        this.workbook = workbook;
    }

    public Worksheet Add(SheetType type)
    {
        var sheet = new Worksheet { Name = "Sheet" + (sheets.Count + 1) };
        sheets.Add(sheet);
        workbook.ActiveWorksheet ??= sheet;
        return sheet;
    }

    public IEnumerator<Worksheet> GetEnumerator() => sheets.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
