// Stand-in for the Telerik spreadsheet API's workbook (outside code no registry here serves): its sheets and the active one.
namespace Telerik.Windows.Documents.Spreadsheet.Model;

public class Workbook
{
    public Workbook()
    {
        Sheets = new SheetCollection(this);
    }

    public SheetCollection Sheets { get; }

    /// <summary>The first sheet added, until another is made active.</summary>
    public Worksheet ActiveWorksheet { get; internal set; }
}
