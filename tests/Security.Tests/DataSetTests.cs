/*
 * Checks that Module's DataSet wrappers read through to a System.Data.DataSet: table, row and
 * column counts, column names and type names, and a row value. It also checks the count and flag
 * getters of a wrapped StringCollection. Table, row and column wrappers are built from the arrays
 * the Get...Collection calls return. They are released innermost first, with the DataSet wrapper
 * last.
 */
using System.Collections.Specialized;
using System.Data;
using Anonymous;
using Xunit;

public unsafe class DataSetTests
{
    [Fact]
    public void BrowsesTablesRowsAndColumns()
    {
        var set = new DataSet();
        DataTable people = set.Tables.Add("people");
        people.Columns.Add("id", typeof(int));
        people.Columns.Add("name", typeof(string));
        people.Rows.Add(1, "ann");
        people.Rows.Add(2, "bob");
        people.Rows.Add(3, "cy");
        // The empty second table still counts, so the collection reports 2 tables while only the
        // first has rows.
        set.Tables.Add("empty");
        CMDataSet* ds = Module.SetDataSet(Module.aos(Native.New<CMDataSet>()), set);
        CMDataTableCollection* tables = Module.GetDataSetTables(ds, Native.New<CMDataTableCollection>());
        Assert.Equal(2, Module.GetDataTableCollectionCount(tables));
        // The flag getters return ints, with 0 meaning false.
        Assert.Equal(0, Module.GetDataTableCollectionIsReadOnly(tables));
        Assert.Equal(0, Module.GetDataTableCollectionIsSynchronized(tables));
        CMDataTable* table = Module.ConstructDataTable(Native.New<CMDataTable>(), Module.GetDataTableCollection(tables)[0]);
        CMDataRowCollection* rows = Module.GetDataTableRows(table, Native.New<CMDataRowCollection>());
        CMDataColumnCollection* columns = Module.GetDataTableColumns(table, Native.New<CMDataColumnCollection>());
        Assert.Equal(3, Module.GetDataRowCollectionCount(rows));
        Assert.Equal(2, Module.GetDataColumnCollectionCount(columns));
        ATL.CString* text = Native.CString();
        CMDataColumn* id = Module.ConstructDataColumn(Native.New<CMDataColumn>(), Module.GetDataColumnCollection(columns)[0]);
        Assert.Equal("id", Native.Text(Module.GetDataColumnName(id, text)));
        Assert.Equal("Int32", Native.Text(Module.GetDataColumnTypeName(id, text)));
        CMDataColumn* name = Module.ConstructDataColumn(Native.New<CMDataColumn>(), Module.GetDataColumnCollection(columns)[1]);
        Assert.Equal("String", Native.Text(Module.GetDataColumnTypeName(name, text)));
        // Row index 1 is the second row added, so its name column holds bob.
        CMDataRow* row = Module.ConstructDataRow(Native.New<CMDataRow>(), Module.GetDataRowCollection(rows)[1]);
        Assert.Equal("bob", Module.GetDataRow(row)["name"]);
        Module.baw(text);
        Module.aph(row);
        Module.apq(name);
        Module.apq(id);
        Module.app(columns);
        Module.apk(rows);
        Module.apg(table);
        Module.apo(tables);
        Module.api(ds);
        // api clears the wrapper's stored handle, so its first int reads 0 afterwards.
        Assert.Equal(0, *(int*)ds);
    }

    [Fact]
    public void CountsAStringCollection()
    {
        var strings = new StringCollection { "a", "b" };
        CMStringCollection* wrapped = Module.CMStringCollectionConstruct(Native.New<CMStringCollection>(), strings);
        Assert.Equal(2, Module.GetStringCollectionCount(wrapped));
        // The wrapper reads the live collection rather than a snapshot: adding c after wrapping
        // raises the count from 2 to 3.
        strings.Add("c");
        Assert.Equal(3, Module.GetStringCollectionCount(wrapped));
        Assert.Equal(0, Module.GetStringCollectionIsReadOnly(wrapped));
        Assert.Equal(0, Module.GetStringCollectionIsSynchronized(wrapped));
        Module.CMStringCollectionDestroy(wrapped);
    }
}
