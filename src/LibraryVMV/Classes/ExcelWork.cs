/*
 * Export of a table to a CSV file (the journal and the line measurement).
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace LibraryVMV.Classes
{
    public static class ExcelWork
    {
        public static void ExportToCSV(string path, DataTable table)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine(string.Join(";", table.Columns.Cast<DataColumn>().Select(x => Field(x.ColumnName))));
            foreach (DataRow row in table.Rows)
                text.AppendLine(string.Join(";", row.ItemArray.Select(x => Field(x.ToString()))));
            File.WriteAllText(path, text.ToString(), Encoding.GetEncoding(1251));
        }

        /// <summary>
        /// Поле CSV: с разделителем, кавычкой или переводом строки - в кавычках, кавычки удваиваются
        /// </summary>
        static string Field(string value)
        {
            return value.IndexOfAny(new[] { ';', '"', '\r', '\n' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
