// Part of the stand-in for the Telerik spreadsheet API (outside code no registry here serves), in the namespace
// ExcelReport.cs imports: writes a workbook's sheets, values, bold, font sizes and number formats as an .xlsx with DocumentFormat.OpenXml.
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Model = Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;

internal static class XlsxWriter
{
    public static void Write(Model.Workbook workbook, Stream output)
    {
        using var document = SpreadsheetDocument.Create(output, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook);
        var workbookPart = document.AddWorkbookPart();
        workbookPart.Workbook = new Workbook();
        var sheets = workbookPart.Workbook.AppendChild(new Sheets());
        var styles = new List<(bool IsBold, double? FontSize, string Format)> { (false, null, null) };

        foreach (var worksheet in workbook.Sheets)
        {
            var sheetData = new SheetData();
            foreach (var row in worksheet.Values.GroupBy(c => c.Key.Row))
            {
                var xmlRow = sheetData.AppendChild(new Row { RowIndex = (uint)row.Key + 1 });
                foreach (var ((rowIndex, columnIndex), cell) in row)
                {
                    var xmlCell = xmlRow.AppendChild(new Cell { CellReference = ColumnName(columnIndex) + (rowIndex + 1) });
                    switch (cell.Value)
                    {
                        case string text:
                            xmlCell.DataType = CellValues.InlineString;
                            xmlCell.InlineString = new InlineString(new Text(text));
                            break;
                        case double number:
                            xmlCell.CellValue = new CellValue(number);
                            break;
                        case DateTime date:
                            xmlCell.CellValue = new CellValue(date.ToOADate());
                            break;
                    }
                    var style = (cell.IsBold, cell.FontSize, cell.Format?.FormatString);
                    if (!styles.Contains(style))
                        styles.Add(style);
                    if (styles.IndexOf(style) > 0)
                        xmlCell.StyleIndex = (uint)styles.IndexOf(style);
                }
            }
            var worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
            worksheetPart.Worksheet = new Worksheet(sheetData);
            sheets.AppendChild(new Sheet { Id = workbookPart.GetIdOfPart(worksheetPart), SheetId = (uint)sheets.Count() + 1, Name = worksheet.Name });
        }

        workbookPart.AddNewPart<WorkbookStylesPart>().Stylesheet = Stylesheet(styles);
    }

    /// <summary>One font and one cell format per style; custom number formats from id 164 on.</summary>
    private static Stylesheet Stylesheet(List<(bool IsBold, double? FontSize, string Format)> styles)
    {
        var formats = styles.Select(s => s.Format).Where(f => f != null).Distinct().ToList();
        var fonts = new Fonts();
        var cellFormats = new CellFormats();
        foreach (var (isBold, fontSize, format) in styles)
        {
            var font = new Font();
            if (isBold)
                font.Append(new Bold());
            font.Append(new FontSize { Val = fontSize ?? 11 }, new FontName { Val = "Calibri" });
            fonts.Append(font);
            cellFormats.Append(new CellFormat
            {
                FontId = (uint)fonts.Count() - 1,
                NumberFormatId = format == null ? 0 : (uint)(164 + formats.IndexOf(format)),
                ApplyFont = true,
                ApplyNumberFormat = format != null,
            });
        }

        return new Stylesheet(
            new NumberingFormats(formats.Select((f, i) => new NumberingFormat { NumberFormatId = (uint)(164 + i), FormatCode = f })),
            fonts,
            new Fills(new Fill(new PatternFill { PatternType = PatternValues.None }), new Fill(new PatternFill { PatternType = PatternValues.Gray125 })),
            new Borders(new Border()),
            new CellStyleFormats(new CellFormat()),
            cellFormats);
    }

    /// <summary>A 0-based column index as its letters: 0 → A, 26 → AA.</summary>
    private static string ColumnName(int column) =>
        (column >= 26 ? ColumnName(column / 26 - 1) : "") + (char)('A' + column % 26);
}
