// Stand-in for the Telerik spreadsheet API's cell collection (outside code no registry here serves): selections by 0-based index.
namespace Telerik.Windows.Documents.Spreadsheet.Model;

public class Cells
{
    private readonly Worksheet worksheet;

    internal Cells(Worksheet worksheet)
    {
        this.worksheet = worksheet;
    }

    public CellSelection this[int rowIndex, int columnIndex] => new(worksheet, rowIndex, columnIndex, rowIndex, columnIndex);

    public CellSelection this[int fromRowIndex, int fromColumnIndex, int toRowIndex, int toColumnIndex] =>
        new(worksheet, fromRowIndex, fromColumnIndex, toRowIndex, toColumnIndex);
}
