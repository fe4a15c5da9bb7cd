// Working replacement for ExcelImportExport.exe: converts an effects-manager .efx to an .xls spreadsheet and back.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace ExcelImportExport
{
    /// <summary>
    /// ExcelImportExport.exe &lt;in&gt; &lt;out&gt; [-quiet]: .efx to .xls (header row = column names, one row per effect)
    /// or .xls to .efx (columns of the empty effects manager, plus any other column of the sheet as text).
    /// Exit code 0 on success, 1 with a message on stderr on failure.
    /// </summary>
    public static class Program
    {
        private const string TABLE_NAME = "Effects";

        /// <summary>
        /// Entry point.
        /// </summary>
        public static int Main(string[] args)
        {
            string input = null, output = null;
            bool quiet = false;
            foreach (string arg in args)
            {
                if (arg.Equals("-quiet", StringComparison.OrdinalIgnoreCase))
                    quiet = true;
                else if (input == null)
                    input = arg;
                else if (output == null)
                    output = arg;
            }
            if (input == null || output == null)
            {
                Console.Error.WriteLine("Usage: ExcelImportExport.exe <in.efx|in.xls> <out.xls|out.efx> [-quiet]");
                return 1;
            }
            try
            {
                int rows;
                if (input.EndsWith(".xls", StringComparison.OrdinalIgnoreCase))
                    rows = XlsToEfx(input, output);
                else
                    rows = EfxToXls(input, output);
                if (!quiet)
                    Console.WriteLine("{0} rows written to {1}", rows, output);
                return 0;
            }
            catch (Exception exc)
            {
                Console.Error.WriteLine("ExcelImportExport: cannot convert {0} to {1}: {2}", input, output, exc.Message);
                return 1;
            }
        }

        /// <summary>
        /// Writes every row of the Effects table to a new workbook; returns the number of rows.
        /// </summary>
        private static int EfxToXls(string efxFile, string xlsFile)
        {
            DataSet dataSet = new DataSet();
            dataSet.ReadXml(efxFile);
            DataTable table = dataSet.Tables[TABLE_NAME];
            if (table == null)
                throw new InvalidDataException("the file has no " + TABLE_NAME + " table");
            if (table.Rows.Count > 65535)
                throw new InvalidDataException("too many rows for an .xls sheet");

            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(TABLE_NAME);
            IRow header = sheet.CreateRow(0);
            for (int c = 0; c < table.Columns.Count; c++)
                header.CreateCell(c).SetCellValue(table.Columns[c].ColumnName);

            for (int r = 0; r < table.Rows.Count; r++)
            {
                IRow sheetRow = sheet.CreateRow(r + 1);
                DataRow row = table.Rows[r];
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    object value = row[c];
                    if (value == DBNull.Value)
                        continue;
                    if (IsNumeric(table.Columns[c].DataType))
                        sheetRow.CreateCell(c).SetCellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                    else
                        sheetRow.CreateCell(c).SetCellValue(Convert.ToString(value, CultureInfo.InvariantCulture));
                }
            }

            using (FileStream stream = new FileStream(xlsFile, FileMode.Create, FileAccess.Write))
                workbook.Write(stream);
            return table.Rows.Count;
        }

        /// <summary>
        /// Reads the first sheet (header row = column names) into an effects manager and writes it; returns the number of rows.
        /// </summary>
        private static int XlsToEfx(string xlsFile, string efxFile)
        {
            HSSFWorkbook workbook;
            using (FileStream stream = new FileStream(xlsFile, FileMode.Open, FileAccess.Read))
                workbook = new HSSFWorkbook(stream);
            if (workbook.NumberOfSheets == 0)
                throw new InvalidDataException("the workbook has no sheet");
            ISheet sheet = workbook.GetSheetAt(0);

            DataSet dataSet = LoadEmptyEffectsManager();
            DataTable table = dataSet.Tables[TABLE_NAME];

            // Sheet column -> table column
            IRow header = sheet.GetRow(sheet.FirstRowNum);
            if (header == null)
                throw new InvalidDataException("the sheet has no header row");
            DataColumn[] columns = new DataColumn[Math.Max(0, (int)header.LastCellNum)];
            for (int c = 0; c < columns.Length; c++)
            {
                string name = CellText(header.GetCell(c)).Trim();
                if (name.Length == 0)
                    continue;
                columns[c] = table.Columns.Contains(name) ? table.Columns[name] : table.Columns.Add(name, typeof(string));
            }

            for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
            {
                IRow sheetRow = sheet.GetRow(r);
                if (sheetRow == null)
                    continue;
                DataRow row = table.NewRow();
                bool empty = true;
                for (int c = 0; c < columns.Length; c++)
                {
                    if (columns[c] == null)
                        continue;
                    object value = CellValue(sheetRow.GetCell(c), columns[c].DataType);
                    if (value != DBNull.Value)
                    {
                        row[columns[c]] = value;
                        empty = false;
                    }
                }
                if (!empty)
                    table.Rows.Add(row);
            }

            dataSet.WriteXml(efxFile, XmlWriteMode.WriteSchema);
            return table.Rows.Count;
        }

        /// <summary>
        /// The empty effects manager (schema of the Effects table) embedded in this program.
        /// </summary>
        private static DataSet LoadEmptyEffectsManager()
        {
            DataSet dataSet = new DataSet();
            using (Stream stream = typeof(Program).Assembly.GetManifestResourceStream("empty.efx"))
                dataSet.ReadXml(stream);
            return dataSet;
        }

        private static bool IsNumeric(Type type)
        {
            return type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(double)
                || type == typeof(float) || type == typeof(decimal);
        }

        /// <summary>
        /// The value of a cell converted to a column type; DBNull for a blank cell or one that does not convert.
        /// </summary>
        private static object CellValue(ICell cell, Type type)
        {
            if (cell == null)
                return DBNull.Value;
            CellType cellType = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            if (IsNumeric(type))
            {
                double number;
                if (cellType == CellType.Numeric)
                    number = cell.NumericCellValue;
                else if (!double.TryParse(CellText(cell), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    return DBNull.Value;
                try
                {
                    return Convert.ChangeType(type == typeof(int) || type == typeof(long) || type == typeof(short) ? Math.Round(number) : number,
                        type, CultureInfo.InvariantCulture);
                }
                catch (OverflowException)
                {
                    return DBNull.Value;
                }
            }
            string text = CellText(cell);
            return text.Length == 0 ? (object)DBNull.Value : text;
        }

        /// <summary>
        /// The text of a cell ("" for none); whole numbers without decimals.
        /// </summary>
        private static string CellText(ICell cell)
        {
            if (cell == null)
                return "";
            CellType cellType = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (cellType)
            {
                case CellType.Numeric:
                    return cell.NumericCellValue.ToString("R", CultureInfo.InvariantCulture);
                case CellType.String:
                    return cell.StringCellValue ?? "";
                case CellType.Boolean:
                    return cell.BooleanCellValue ? "TRUE" : "FALSE";
                default:
                    return "";
            }
        }
    }
}
