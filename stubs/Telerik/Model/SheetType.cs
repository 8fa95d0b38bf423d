// Stand-in for the Telerik spreadsheet API's sheet type (outside code no registry here serves).
namespace Telerik.Windows.Documents.Spreadsheet.Model;

public enum SheetType
{
    Worksheet
}
