// Stand-in for the Telerik spreadsheet API's cell selection (outside code no registry here serves):
// sets value, bold, font size and format on every cell of a range.
namespace Telerik.Windows.Documents.Spreadsheet.Model;

public class CellSelection
{
    private readonly Worksheet worksheet;
    private readonly int fromRow, fromColumn, toRow, toColumn;

    internal CellSelection(Worksheet worksheet, int fromRow, int fromColumn, int toRow, int toColumn)
    {
        this.worksheet = worksheet;
        (this.fromRow, this.fromColumn, this.toRow, this.toColumn) = (fromRow, fromColumn, toRow, toColumn);
    }

    public void SetValue(string value) => Set(c => c.Value = value);

    public void SetValue(double value) => Set(c => c.Value = value);

    public void SetValue(DateTime value) => Set(c => c.Value = value);

    public void SetIsBold(bool value) => Set(c => c.IsBold = value);

    public void SetFontSize(double value) => Set(c => c.FontSize = value);

    public void SetFormat(CellValueFormat value) => Set(c => c.Format = value);

    private void Set(Action<Cell> change)
    {
        for (var row = fromRow; row <= toRow; row++)
        {
            for (var column = fromColumn; column <= toColumn; column++)
            {
                if (!worksheet.Values.TryGetValue((row, column), out var cell))
                    worksheet.Values[(row, column)] = cell = new Cell();
                change(cell);
            }
        }
    }
}
