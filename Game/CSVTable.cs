using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

/// <summary>
/// One loaded table. The text is CSV: the first row holds the column names, the second their types
/// (int, float, string), then one row per line; empty lines and lines starting with '#' are
/// skipped. Cells become typed objects (an empty int or float cell is 0, an unknown type is kept
/// as a string). Rows are keyed by their first column (the id) as a string.
/// </summary>
public class CSVTable : IEnumerable<CSVLine>
{
    public string name;

    Dictionary<string, CSVLine> dataContainer = new Dictionary<string, CSVLine>();

    public CSVTable(string tableName, string text)
    {
        name = tableName;
        string[] columns = null;
        string[] types = null;
        string[] rows = text.TrimStart((char)0xFEFF).Split('\n');
        for (int i = 0; i < rows.Length; i++)
        {
            string row = rows[i].TrimEnd('\r');
            if (row.Trim().Length == 0 || row.StartsWith("#"))
            {
                continue;
            }
            List<string> cells = SplitRow(row);
            if (columns == null)
            {
                columns = cells.ToArray();
                continue;
            }
            if (types == null)
            {
                types = cells.ToArray();
                continue;
            }
            CSVLine line = new CSVLine();
            for (int j = 0; j < columns.Length; j++)
            {
                string cell = j < cells.Count ? cells[j] : string.Empty;
                line[columns[j]] = ToValue(j < types.Length ? types[j].Trim() : "string", cell);
            }
            string key = System.Convert.ToString(line[columns[0]], CultureInfo.InvariantCulture);
            if (dataContainer.ContainsKey(key))
            {
                Debuger.Log(string.Format("<color=red>CSVTable {0}: there is a same id, the first row is kept. id = {1}</color>", name, key));
                continue;
            }
            dataContainer.Add(key, line);
        }
    }

    static object ToValue(string type, string cell)
    {
        switch (type)
        {
            case "int":
                return cell.Trim().Length == 0 ? 0 : int.Parse(cell, CultureInfo.InvariantCulture);
            case "float":
                return cell.Trim().Length == 0 ? 0f : float.Parse(cell, CultureInfo.InvariantCulture);
            default:
                return cell;
        }
    }

    /// <summary>
    /// Splits on commas; a cell in double quotes may hold commas, and "" inside it is one quote.
    /// </summary>
    static List<string> SplitRow(string row)
    {
        List<string> cells = new List<string>();
        StringBuilder cell = new StringBuilder();
        bool quoted = false;
        for (int i = 0; i < row.Length; i++)
        {
            char c = row[i];
            if (quoted)
            {
                if (c == '"' && i + 1 < row.Length && row[i + 1] == '"')
                {
                    cell.Append('"');
                    i++;
                }
                else if (c == '"')
                {
                    quoted = false;
                }
                else
                {
                    cell.Append(c);
                }
            }
            else if (c == '"')
            {
                quoted = true;
            }
            else if (c == ',')
            {
                cells.Add(cell.ToString());
                cell.Length = 0;
            }
            else
            {
                cell.Append(c);
            }
        }
        cells.Add(cell.ToString());
        return cells;
    }

    /// <summary>
    /// Rows by id string; the live dictionary, as CSVLine.GetData is.
    /// </summary>
    public Dictionary<string, CSVLine> GetData()
    {
        return dataContainer;
    }

    /// <summary>
    /// The row whose id is id, or null. The row is the table's own, not a copy.
    /// </summary>
    public CSVLine WhereIDEquals(int id)
    {
        CSVLine line = null;
        dataContainer.TryGetValue(id.ToString(), out line);
        return line;
    }

    /// <summary>
    /// Rows whose column key equals value, keyed 1..n in table order; empty when none match.
    /// Cells and value are compared as strings, so 5 finds both an int 5 and a string "5". Rows
    /// without the column never match.
    /// </summary>
    public Dictionary<int, CSVLine> FindTableWithKeyAndValue(string key, object value)
    {
        Dictionary<int, CSVLine> result = new Dictionary<int, CSVLine>();
        string text = System.Convert.ToString(value, CultureInfo.InvariantCulture);
        foreach (CSVLine line in dataContainer.Values)
        {
            object cell;
            if (line.GetData().TryGetValue(key, out cell) && cell != null && System.Convert.ToString(cell, CultureInfo.InvariantCulture) == text)
            {
                result.Add(result.Count + 1, line);
            }
        }
        return result;
    }

    /// <summary>
    /// Rows in table order. Most callers use this without System.Linq.
    /// </summary>
    public List<CSVLine> ToList()
    {
        return new List<CSVLine>(dataContainer.Values);
    }

    public void Print()
    {
        foreach (CSVLine line in dataContainer.Values)
        {
            line.Print();
        }
    }

    public IEnumerator<CSVLine> GetEnumerator()
    {
        return dataContainer.Values.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
