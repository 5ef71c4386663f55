/*
 * Each test gets its table from Load. Load returns the table CSVHelper already holds when
 * SelectFrom finds one. Otherwise it writes Text to a new temporary root and points Engine.rootDir
 * there only while ReadCSVFile runs, then restores the old root and deletes the files. Every
 * assertion about row counts, key order, typed cells and lookups rests on the three data rows of
 * Text.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// CSVHelper on a small table read from Table/&lt;name&gt; under a scratch root: a header row, a
/// type row, '#' lines skipped, typed cells, lookups by id and by key, and what a missing table or
/// column gives.
/// </summary>
[Collection("Engine")]
public class CsvTests
{
    const string Name = "CsvTestsTable";

    /// <summary>
    /// The text has two '#' lines (one above the header, one between rows), a CRLF ending on row 1,
    /// a quoted cell holding a comma, and an empty int cell in row 3.
    /// </summary>
    const string Text =
        "# skills for the test\n" +
        "id,name,power,rate,group\n" +
        "int,string,int,float,int\n" +
        "1,Fire,10,1.5,7\r\n" +
        "# a comment between rows\n" +
        "2,\"Ice, cold\",20,0.25,7\n" +
        "3,Wind,,2,8\n";

    static CSVTable Load()
    {
        CSVTable loaded = CSVHelper.instance.SelectFrom(Name);
        if (loaded != null) return loaded;
        // A GUID in the folder name gives each load its own root. The table file then sits at
        // root/Game/Resources/Table/CsvTestsTable.csv.
        string root = Path.Combine(Path.GetTempPath(), "CsvTests_" + System.Guid.NewGuid().ToString("N"));
        string dir = Path.Combine(root, "Game", "Resources", "Table");
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, Name + ".csv"), Text);
        string oldRoot = Engine.rootDir;
        Engine.rootDir = root;
        // Load returns loaded right after ReadCSVFile, so the callback must have run by then, or
        // Load gives null. The finally puts rootDir back and removes the scratch files even if
        // reading throws.
        try
        {
            CSVHelper.instance.ReadCSVFile(Name, t => loaded = t);
        }
        finally
        {
            Engine.rootDir = oldRoot;
            Directory.Delete(root, true);
        }
        return loaded;
    }

    [Fact]
    public void Cells_are_typed_and_comment_lines_skipped()
    {
        CSVTable table = Load();
        // Only the three data rows count; the header row, the type row and both comment lines are
        // not rows.
        Assert.Equal(3, table.ToList().Count);
        CSVLine ice = table.WhereIDEquals(2);
        Assert.Equal(2, (int)ice["id"]);
        Assert.Equal("Ice, cold", (string)ice["name"]);
        Assert.Equal(20, (int)ice["power"]);
        Assert.Equal(0.25f, (float)ice["rate"]);
        Assert.Equal("Fire", (string)table.WhereIDEquals(1)["name"]);
        // Row 3's empty power cell reads back as 0.
        Assert.Equal(0, (int)table.WhereIDEquals(3)["power"]);
        // GetData is keyed by the id as text, in file order.
        Assert.Equal(new[] { "1", "2", "3" }, new List<string>(table.GetData().Keys));
    }

    [Fact]
    public void Rows_by_id_and_by_key()
    {
        Load();
        Assert.Equal("Wind", (string)CSVHelper.instance.Get_ID_Data(Name, 3)["name"]);
        Assert.Null(CSVHelper.instance.Get_ID_Data(Name, 99));
        // The same row object every time, as the table holds it.
        Assert.Same(CSVHelper.instance.Get_ID_Data(Name, 1), CSVHelper.instance.SelectFrom(Name).WhereIDEquals(1));

        List<CSVLine> group7 = CSVHelper.instance.GetList(Name, "group", 7);
        Assert.Equal(new[] { 1, 2 }, group7.ConvertAll(l => (int)l["id"]));
        Dictionary<int, CSVLine> group8 = CSVHelper.instance.GetTableLineByKey(Name, "group", 8);
        // The only group-8 row is id 3, yet it comes back under key 1, so this dictionary is not
        // keyed by id.
        Assert.Equal(new[] { 1 }, new List<int>(group8.Keys));
        Assert.Equal(3, (int)group8[1]["id"]);
        // The lookup finds the row whose name cell is "Ice, cold" and returns that row's power
        // cell, 20.
        Assert.Equal(20, CSVHelper.instance.GetTableValueByKey(Name, "name", "Ice, cold", "power"));
        // Keys compare as text, so a string finds an int cell.
        Assert.Equal("Fire", CSVHelper.instance.GetTableValueByKey(Name, "id", "1", "name"));
        Assert.Empty(CSVHelper.instance.GetList(Name, "group", 9));
    }

    [Fact]
    public void A_missing_table_or_column_gives_nothing()
    {
        Load();
        bool called = false;
        // For a table that does not exist, ReadCSVFile never calls the callback.
        CSVHelper.instance.ReadCSVFile("NoSuchTable", t => called = true);
        Assert.False(called);
        Assert.Null(CSVHelper.instance.SelectFrom("NoSuchTable"));
        Assert.Null(CSVHelper.instance.Get_ID_Data("NoSuchTable", 1));
        Assert.Empty(CSVHelper.instance.GetList("NoSuchTable", "id", 1));
        Assert.Empty(CSVHelper.instance.GetTableLineByKey("NoSuchTable", "id", 1));
        Assert.Null(CSVHelper.instance.GetTableValueByKey("NoSuchTable", "id", 1, "name"));

        // A missing column gives null through GetTableValueByKey and an empty list through
        // GetList. Indexing a row by that column throws KeyNotFoundException instead.
        Assert.Null(CSVHelper.instance.GetTableValueByKey(Name, "id", 1, "nope"));
        Assert.Empty(CSVHelper.instance.GetList(Name, "nope", 1));
        Assert.Throws<KeyNotFoundException>(() => CSVHelper.instance.Get_ID_Data(Name, 1)["nope"]);
    }
}
