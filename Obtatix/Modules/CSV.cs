/*
 * Reads and writes semicolon-separated text files as DataTables, both in code page 1251.
 * ImportFromCSV splits each line on the separator and strips quotes from the ends of every field,
 * while ExportToCSV writes an optional title line, a quoted header row and quoted data rows. Both
 * use the shared separator field, and when headers are requested a first line without separators
 * or a leading quote is read back as the table name.
 */
using System;
using System.Data;
using System.IO;
using System.Text;

namespace Obtatix.Modules
{
    public class CSV
    {
        private char separator = ';';
        //----------------------------------------------------------
        public DataTable ImportFromCSV(string fileName, bool first_row_is_column_name)
        {
            DataTable dt = new DataTable();
            
            using (TextReader tr = new StreamReader(fileName, Encoding.GetEncoding(1251)))
            {
                string line = "";

                line = tr.ReadLine();
                // An empty file gives an empty table.
                if (line == null) return dt;
                // With headers, an unquoted line without separators before them is the table's
                // title that ExportToCSV writes for a named table.
                if (first_row_is_column_name && line.IndexOf(separator) < 0 && !line.StartsWith("\"") && tr.Peek() >= 0)
                {
                    dt.TableName = line;
                    line = tr.ReadLine();
                }
                // Columns come from this line: with headers each field becomes a name, otherwise
                // names are column_0, column_1 and so on, so "a;b;c" gives three columns.
                string[] split1 = line.Split(separator);
                for (int i = 0; i < split1.Length; i++)
                    if (first_row_is_column_name)
                        dt.Columns.Add(split1[i].Trim('"'));
                    else
                        dt.Columns.Add("column_" + i);

                // Without headers this line is not skipped, so it is also read as the first data
                // row.
                if (first_row_is_column_name) line = tr.ReadLine();

                while (line != null)
                {
                    string[] split = line.Split(separator);
                    DataRow row = dt.NewRow();
                    // Fields beyond the column count are dropped, and cells missing on a short
                    // line keep their defaults.
                    for (int i = 0; i < Math.Min(split.Length, dt.Columns.Count); i++)
                    {
                        // Trim removes every leading and trailing quote, so "\"x\"" becomes x.
                        row[i] = split[i].Trim('"');
                    }
                    dt.Rows.Add(row);
                    line = tr.ReadLine();
                }
            }

            return dt;
        }
        //----------------------------------------------------------
        public bool ExportToCSV(string fileName, DataTable table)
        {
            FileStream FS;
            if (table != null)
            {
                FS = null;
                try
                {
                    // Returns false if the file cannot be created, as for a null table below.
                    FS = File.Create(fileName);
                }
                catch (Exception) { return false; }
                using (TextWriter tw = new StreamWriter(FS, Encoding.GetEncoding(1251)))
                {
                    string line = "";
                    if (!String.IsNullOrEmpty(table.TableName)) tw.WriteLine(table.TableName);
                    foreach (DataColumn dc in table.Columns)
                    {
                        // Each name is quoted and followed by the separator, and the trailing one
                        // is trimmed on write, giving "\"A\";\"B\"".
                        line += string.Format("\"{0}\"{1}", dc.ColumnName, separator);
                    }
                    tw.WriteLine(line.TrimEnd(separator));
                    
                    foreach (DataRow dr in table.Rows)
                    {
                        line = "";
                        // Each value is written through its string form inside quotes, so a DBNull
                        // cell becomes "".
                        Array.ForEach(dr.ItemArray, (obj) => line += string.Format("\"{0}\"{1}", obj, separator));
                        tw.WriteLine(line.TrimEnd(separator));
                    }
                }
                FS.Close();
                FS.Dispose();
                return true;
            }
            return false;
        }
    }




}
