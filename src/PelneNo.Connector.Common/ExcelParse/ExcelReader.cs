/*
 * Reads one worksheet of an Excel workbook into a sequence of T objects, one per stored row,
 * setting properties by reflection from column mappings. A constructor opens the document
 * read-only and checks the time zone. A ReadRowsFromSheet overload then stores the chosen sheet in
 * shared fields, and the lazy ReadRows iterator walks its rows. Each cell is found by column
 * letter plus row number and converted according to the target property's type, with dates shifted
 * from the configured zone to UTC. A failing row comes back as an error result instead of stopping
 * the read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

using PelneNo.Connector.Common.Extensions;
using PelneNo.Model.Integration;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

using NodaTime;

namespace PelneNo.Connector.Common.ExcelParse;

/// <summary>
/// Reads Excel file contents row-by-row to an intermediate class.
/// Based on: https://stackoverflow.com/questions/26054544/how-to-read-an-excel-file-using-openxml-sdk
/// </summary>
/// <typeparam name="T">The class to populate contents to</typeparam>
public class ExcelReader<T> : IDisposable
    where T : new()
{
    private readonly Type typeOfT = typeof(T);
    private readonly SpreadsheetDocument _doc;
    /// <summary>
    /// Set by whichever ReadRowsFromSheet overload ran last; ReadRows reads it only when
    /// enumeration starts, so enumerate one result before selecting another sheet.
    /// </summary>
    private WorksheetPart _worksheetPart;
    /// <summary>
    /// GetStringCellValue uses this to reach the shared string table, so it must be set before rows
    /// are converted.
    /// </summary>
    private WorkbookPart _workbookPart;
    /// <summary>
    /// True only when a zone other than blank or "utc" in any letter case was given; the date
    /// getters then convert from _timeZoneStr to UTC.
    /// </summary>
    private bool _isTimeZoneOtherThanUtc = false;
    private string _timeZoneStr = string.Empty;
    private DateTimeZone _timeZone;

    public ExcelReader(Stream excelFileStream, string timeZoneStr)
    {
        // If validation throws, the document is disposed before rethrowing, because no reader
        // instance is returned for the caller to dispose.
        _doc = SpreadsheetDocument.Open(excelFileStream, false);
        try { ValidateExcelDocAndTimeZone(timeZoneStr); } catch { _doc.Dispose(); throw; }
    }


    public ExcelReader(string excelFilePath, string timeZoneStr)
    {
        _doc = SpreadsheetDocument.Open(excelFilePath, false);
        try { ValidateExcelDocAndTimeZone(timeZoneStr); } catch { _doc.Dispose(); throw; }
    }

    private void ValidateExcelDocAndTimeZone(string timeZoneStr)
    {
        if (_doc == null)
        {
            throw new Exception("ExcelDocument is null");
        }

        if (_doc.WorkbookPart == null)
        {
            throw new Exception("WorkbookPart is null");
        }

        _timeZoneStr = timeZoneStr;
        // Blank or "utc" leaves dates unconverted; any other value must be a Tzdb id, otherwise
        // the indexer throws and construction fails.
        if (!string.IsNullOrWhiteSpace(timeZoneStr) && !timeZoneStr.ToLower().Equals("utc"))
        {
            _isTimeZoneOtherThanUtc = true;
            _timeZone = DateTimeZoneProviders.Tzdb[timeZoneStr];
        }
    }

    public IEnumerable<ExcelReadRowResult<T>> ReadRowsFromSheet(List<ColumnDataSourceMapping> ColumnMappings,
        int sheetNumber = 0, int startRow = 0)
    {
        _workbookPart = _doc.WorkbookPart;
        // Index 0 is the first tab; an index past the last sheet throws from the list indexer.
        var sheets = _workbookPart.Workbook.Descendants<Sheet>().ToList(); // in tab order
        _worksheetPart = (WorksheetPart)_workbookPart.GetPartById(sheets[sheetNumber].Id);

        if (_worksheetPart == null)
        {
            throw new Exception("WorksheetPart is null");
        }

        return ReadRows(ColumnMappings, startRow);
    }


    public IEnumerable<ExcelReadRowResult<T>> ReadRowsFromSheet(List<ColumnDataSourceMapping> ColumnMappings,
        string sheetName, int startRowIndex = 0)

    {
        _workbookPart = _doc.WorkbookPart;
        var sheet = _doc.WorkbookPart.Workbook.Descendants<Sheet>().FirstOrDefault(s => s.Name == sheetName);

        if (sheet == null || sheet.Id == null)
        {
            throw new ApplicationException($"Sheet with name {sheetName} does not exist");
        }

        _worksheetPart = (WorksheetPart)_doc.WorkbookPart.GetPartById(sheet.Id);


        if (_worksheetPart == null)
        {
            throw new Exception("WorksheetPart is null");
        }

        return ReadRows(ColumnMappings, startRowIndex);
    }

    /// <summary>
    /// Iterator: mapping validation and the SheetData lookup run on the first MoveNext, not when
    /// ReadRowsFromSheet returns.
    /// </summary>
    private IEnumerable<ExcelReadRowResult<T>> ReadRows(List<ColumnDataSourceMapping> ColumnMappings,
        int startRow = 0)
    {
        // A bad mapping throws out of the enumeration itself rather than producing an error row,
        // because this call sits outside the per-row try.
        ValidateColumnMapping(ColumnMappings);
        var data = _worksheetPart.Worksheet.Elements<SheetData>().First();
        // Skip counts stored Row elements, not sheet row numbers, so a startRow of 1 drops the
        // first row the file stores, whatever its number.
        foreach (var row in data.Elements<Row>().Skip(startRow))
        {
            var result = new ExcelReadRowResult<T>();
            try
            {
                foreach (var mapping in ColumnMappings)
                {
                    var propertyInfo = typeOfT.GetProperty(mapping.TargetColumn);
                    // This is updated before each mapping, so after a failure it names the column
                    // that was being filled.
                    result.Column = mapping.TargetColumn;

                    var cells = row.Elements<Cell>();
                    // A source column takes precedence over FixedValue; a cell absent from the row
                    // leaves the property at its current value.
                    if (!string.IsNullOrEmpty(mapping.ColumnSourceName))
                    {
                        var cellValue = GetValueFromCell(row, cells, mapping, propertyInfo);
                        if (cellValue != null)
                        {
                            propertyInfo.SetValue(result.Item, cellValue);
                        }
                    }
                    else if (mapping.FixedValue != null)
                    {
                        propertyInfo.SetValue(result.Item, mapping.FixedValue);
                    }
                    else
                    {
                        throw new ApplicationException(
                            "Neither ColumnSourceName nor FixedValue was defined in column mapping");
                    }
                }
            }
            catch (Exception e)
            {
                result.Status = ExcelReadRowStatus.Error;
                result.ErrorMsg = e.Message;
                result.RowIndex = (int)row.RowIndex.Value;
            }

            yield return result;
        }
    }

    private object GetValueFromCell(Row row, IEnumerable<Cell> cells, ColumnDataSourceMapping mapping,
        System.Reflection.PropertyInfo targetProperty)
    {
        // Builds an A1 reference, for example "C" and row 5 give "C5", and compares it with each
        // cell's stored reference.
        var cellReference = mapping.ColumnSourceName + (string)row.RowIndex;
        var cell = cells.FirstOrDefault(c => (string)c.CellReference == cellReference);
        var targetPropType = targetProperty.PropertyType;
        var typeName = targetPropType.FullName;

        // Nullable targets get a trailing "?", so int? becomes "System.Int32?" and DateTime?
        // reaches the null-tolerant date getter.
        if (Nullable.GetUnderlyingType(targetPropType) != null) // Handle nullable types
        {
            targetPropType = Nullable.GetUnderlyingType(targetPropType);
            typeName = targetPropType.FullName + "?";
        }

        if (cell != null)
        {
            return GetValue(cell, typeName);
        }

        return null;
    }

    public IEnumerable<string> ListAllSheetNames()
    {
        if (_doc == null)
        {
            throw new Exception("ExcelDocument is null");
        }

        if (_doc.WorkbookPart == null)
        {
            throw new Exception("WorkbookPart is null");
        }

        _workbookPart = _doc.WorkbookPart;
        var sheets = _workbookPart.Workbook.Sheets.ToList();
        foreach (var sheetElem in sheets)
        {
            if (sheetElem is Sheet sheet)
            {
                yield return sheet.Name;
            }
        }
    }

    /// <summary>
    /// int, long and double use one parser whether nullable or not. Any other type, including
    /// string, gets the cell text, and a property that cannot take a string then fails in SetValue,
    /// which marks the row as an error.
    /// </summary>
    private object GetValue(Cell cell, string type)
    {
        switch (type)
        {
            case "System.Int32":
            case "System.Int32?":
                return GetNumberCellValue<int>(cell);
            case "System.Int64":
            case "System.Int64?":
                return GetNumberCellValue<long>(cell);
            case "System.Double":
            case "System.Double?":
                return GetNumberCellValue<double>(cell);
            case "System.DateTime":
                return GetDateCellValue(cell);
            case "System.DateTime?":
                return GetNullableDateCellValue(cell);
            default:
                return GetStringCellValue(cell);
        }
    }

    private string GetStringCellValue(Cell cell)
    {
        // A shared-string cell stores an index into the shared string table, so InnerText "3"
        // returns the fourth item's text. Other cells, and a shared-string cell when no table
        // exists, return their raw InnerText.
        if (cell.DataType != null)
        {
            int id;
            if (cell.DataType == CellValues.SharedString && int.TryParse(cell.InnerText, out id))
            {
                var stringPart = _workbookPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();
                if (stringPart != null)
                {
                    return stringPart.SharedStringTable.Elements<SharedStringItem>().ElementAt(id).InnerText;
                }
            }
        }

        return cell.InnerText;
    }

    /// <summary>
    /// Returns the type's default for a null cell. A formula cell's InnerText joins the formula
    /// text with its cached result, so only the cached CellValue is parsed. Parsing uses the
    /// invariant culture, so "12.5" becomes 12.5 for double but fails for int.
    /// </summary>
    private static TNumValue GetNumberCellValue<TNumValue>(Cell cell)
    {
        TNumValue numVal = default;

        if (cell == null)
        {
            return numVal;
        }

        var val = cell.InnerText;
        if (cell.CellFormula != null)
        {
            val = cell.CellValue.Text;
        }

        try
        {
            numVal = (TNumValue)Convert.ChangeType(val, typeof(TNumValue), CultureInfo.InvariantCulture);
        }
        catch (FormatException)
        {
            throw new ApplicationException(
                $"Error parsing value '{val}' from cell '{cell.CellReference}' to type: {typeof(TNumValue).Name}");
        }
        catch (InvalidCastException)
        {
            throw new ApplicationException(
                $"Error converting value '{val}' from cell '{cell.CellReference}' to type: {typeof(TNumValue).Name}");
        }

        return numVal;
    }

    private DateTime GetDateCellValue(Cell cell)
    {
        // The cell holds an OLE Automation serial: whole days from day zero plus a fraction of a
        // day, so a fraction of .5 adds 12 hours. Serial 0 gives day zero itself, far below the
        // 50-year cutoff, and throws, as does text that is not a number.
        var dateTime = DateTime.FromOADate(double.Parse(cell.InnerText, CultureInfo.InvariantCulture));
        if (dateTime == DateTime.MinValue || dateTime.Year < (DateTime.Now.Year - 50))
        {
            throw new ApplicationException("Date was " + cell.InnerText);
        }

        // The value read is treated as wall-clock time in the configured zone and shifted to UTC;
        // without a zone it is returned as read.
        if (_isTimeZoneOtherThanUtc)
        {
            dateTime = dateTime.ConvertToUtc(_timeZoneStr);
        }

        return dateTime;
    }

    /// <summary>
    /// Unlike GetDateCellValue, blank text and out-of-range dates return null instead of throwing;
    /// text that is not a number still throws.
    /// </summary>
    private DateTime? GetNullableDateCellValue(Cell cell)
    {
        if (string.IsNullOrWhiteSpace(cell.InnerText))
        {
            return null;
        }

        var dateTime = DateTime.FromOADate(double.Parse(cell.InnerText, CultureInfo.InvariantCulture));
        if (dateTime == DateTime.MinValue || dateTime.Year < (DateTime.Now.Year - 50))
        {
            return null;
        }

        if (_isTimeZoneOtherThanUtc)
        {
            dateTime = dateTime.ConvertToUtc(_timeZoneStr);
        }

        return dateTime;
    }

    /// <summary>
    /// Every mapping must name a public property of T with exact letter case; this runs once per
    /// enumeration, before any row is read.
    /// </summary>
    private void ValidateColumnMapping(List<ColumnDataSourceMapping> ColumnMappings)
    {
        foreach (var mapping in ColumnMappings)
        {
            if (string.IsNullOrWhiteSpace(mapping.TargetColumn))
            {
                throw new ApplicationException("TargetColumn is not defined");
            }

            if (typeOfT.GetProperty(mapping.TargetColumn) == null)
            {
                throw new ApplicationException(
                    $"Property '{mapping.TargetColumn}' does not exist on {typeOfT.FullName}");
            }
        }
    }

    /// <summary>
    /// Releases the workbook, so sequences from this reader should be fully read before disposal.
    /// </summary>
    public void Dispose()
    {
        _doc?.Dispose();
    }
}
