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
            text.AppendLine(string.Join(";", table.Columns.Cast<DataColumn>().Select(x => x.ColumnName)));
            foreach (DataRow row in table.Rows)
                text.AppendLine(string.Join(";", row.ItemArray.Select(x => x.ToString())));
            File.WriteAllText(path, text.ToString(), Encoding.GetEncoding(1251));
        }
    }
}
