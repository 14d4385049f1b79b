/*
 * Lets code that holds pointers to wrapper structs reach ADO.NET objects: DataSet, DataTable,
 * rows, columns, their collections, and OLE DB connections, commands and adapters. Each Construct
 * method either passes the wrapper and a managed object to zp or chains to the Construct for the
 * base type, then returns the same pointer. Each Unwrap method casts whatever ach yields for the
 * wrapper's ObjectRoot back to the expected type, and each Set method hands a new object to
 * RootAssign. Getters go through Get and Unwrap, return flags as 1 or 0, and write text or
 * sub-collections into a target the caller supplies. A few small holder classes follow for a boxed
 * int and two wrapped callbacks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using Object = System.Object;

namespace Anonymous;

/////////////////////////////////////////////////////////////////////////

unsafe internal partial class Module
{
    /// <summary>
    /// Does no initialisation and returns the pointer unchanged, so the struct keeps whatever
    /// contents the caller left in it; the matching Destroy likewise does nothing.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static CCollectionsSpecializedWrapInit* ConstructCollectionsSpecializedWrapInit( CCollectionsSpecializedWrapInit* self )
    {
        return self;
    }

    public static void DestroyCollectionsSpecializedWrapInit( CCollectionsSpecializedWrapInit* self )
    {
    }

    
    /// <summary>
    /// The count comes from the managed collection GetStringCollection returns, so an empty
    /// collection gives 0.
    /// </summary>
    public static int GetStringCollectionCount( CMStringCollection* self )
    {
        int result = GetStringCollection(self).Count;
        return result;
    }

	/// <summary>
	/// The flag comes back as 1 for true and 0 for false, the same encoding every Is* getter in
	/// this class uses.
	/// </summary>
	public static int GetStringCollectionIsReadOnly(CMStringCollection* self)
	{
 		bool result = GetStringCollection(self).IsReadOnly;
		return (result? 1 : 0);
	}

	public static int GetStringCollectionIsSynchronized(CMStringCollection* self)
	{
 		bool result = GetStringCollection(self).IsSynchronized;
		return (result? 1 : 0);
	}

    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static CDataCommonWrapInit* ConstructDataCommonWrapInit( CDataCommonWrapInit* self )
    {
        return self;
    }

    public static void DestroyDataCommonWrapInit( CDataCommonWrapInit* self )
    {

    }

    /// <summary>
    /// This is also the base step for DataTable wrappers: ConstructDataTable ends up here before
    /// reaching zp.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static CMMarshalByValueComponent* ConstructMarshalByValueComponent( CMMarshalByValueComponent* self, MarshalByValueComponent value )
    {
        zp((CMObject*)self, (Object)value);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static CMDataRow* ConstructDataRow( CMDataRow* self, DataRow value )
    {
        zp((CMObject*)self, (Object)value);
        return self;
    }

    /// <summary>
    /// If the object bound to this root is not a DataRow, the cast throws InvalidCastException; a
    /// null result passes through the cast as null.
    /// </summary>
    public static DataRow UnwrapDataRow( CMDataRow* self )
    {   
        Object result = ach((ObjectRoot*)self);
        return (DataRow)result;
    }

    /// <summary>
    /// Only forwards to UnwrapDataRow; every other Get* accessor over a wrapper in this class
    /// follows the same pattern, so the cast rules are the same.
    /// </summary>
    public static DataRow GetDataRow( CMDataRow* self )
    {
        DataRow result = UnwrapDataRow( self );        
        return result;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static CMDataRowCollection* ConstructDataRowCollection( CMDataRowCollection* self, DataRowCollection value )
    {
        zp((CMObject*)self, (Object)value);
        return self;
    }

    public static DataRowCollection UnwrapDataRowCollection( CMDataRowCollection* self )
    {   
        Object result = ach((ObjectRoot*)self);
        return (DataRowCollection)result;
    }

    public static DataRowCollection GetDataRowCollection( CMDataRowCollection* self )
    {
        DataRowCollection result = UnwrapDataRowCollection( self );        
        return result;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static CMDataColumn* ConstructDataColumn( CMDataColumn* self, DataColumn value )
    {
        zp((CMObject*)self, (Object)value);
        return self;
    }

    public static DataColumn UnwrapDataColumn( CMDataColumn* self )
    {   
        Object result = ach((ObjectRoot*)self);
        return (DataColumn)result;
    }

    public static DataColumn GetDataColumn( CMDataColumn* self )
    {
        DataColumn result = UnwrapDataColumn( self );        
        return result;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static CMDataColumnCollection* ConstructDataColumnCollection( CMDataColumnCollection* self, DataColumnCollection value )
    {
        zp((CMObject*)self, (Object)value);
        return self;
    }

    public static DataColumnCollection UnwrapDataColumnCollection( CMDataColumnCollection* self )
    {   
        Object result = ach((ObjectRoot*)self);
        return (DataColumnCollection)result;
    }

    public static DataColumnCollection GetDataColumnCollection( CMDataColumnCollection* self )
    {
        DataColumnCollection result = UnwrapDataColumnCollection( self );        
        return result;
    }

    /// <summary>
    /// Goes through ConstructMarshalByValueComponent because DataTable derives from
    /// MarshalByValueComponent, so the same zp call binds it.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static CMDataTable* ConstructDataTable( CMDataTable* self, DataTable value )
    {
        ConstructMarshalByValueComponent((CMMarshalByValueComponent*)self, (MarshalByValueComponent)value);
        return self;
    }

    public static DataTable UnwrapDataTable( CMDataTable* self )
    {   
        Object result = ach((ObjectRoot*)self);
        return (DataTable)result;
    }

    public static DataTable GetDataTable( CMDataTable* self )
    {
        DataTable result = UnwrapDataTable( self );        
        return result;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static CMDataTableCollection* ConstructDataTableCollection( CMDataTableCollection* self, DataTableCollection value )
    {
        zp((CMObject*)self, (Object)value);
        return self;
    }

    public static DataTableCollection UnwrapDataTableCollection( CMDataTableCollection* self )
    {   
        Object result = ach((ObjectRoot*)self);
        return (DataTableCollection)result;
    }

    public static DataTableCollection GetDataTableCollection( CMDataTableCollection* self )
    {
        DataTableCollection result = UnwrapDataTableCollection( self );        
        return result;
    }
    
	/// <summary>
	/// DataSet wrappers are bound by SetDataSet rather than by a Construct method in this class.
	/// </summary>
	public static DataSet UnwrapDataSet(CMDataSet* self)
	{
 		object result = ach((ObjectRoot*)self);
		return (DataSet)result;
	}

	public static DataSet GetDataSet(CMDataSet* self)
	{
 		DataSet result = UnwrapDataSet(self);
		return result;
	}

	/// <summary>
	/// RootAssign replaces the object behind the root, and self is returned so the call can be used
	/// as an expression.
	/// </summary>
	public static CMDataSet* SetDataSet(CMDataSet* self, DataSet value)
	{
 		RootAssign((ObjectRoot*)self, (object)value);
		return self;
	}

    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static CDataWrapInit* ConstructDataWrapInit( CDataWrapInit* self )
    {
        return self;
    }

    public static void DestroyDataWrapInit( CDataWrapInit* self )
    {
    }

	public static int GetDataRowCollectionCount(CMDataRowCollection* self)
	{
 		int result = (GetDataRowCollection(self)).Count;
		return result;
	}

	public static int GetDataRowCollectionIsReadOnly(CMDataRowCollection* self)
	{
 		bool result = (GetDataRowCollection(self)).IsReadOnly;
		return (result? 1 : 0);
	}

	public static int GetDataRowCollectionIsSynchronized(CMDataRowCollection* self)
	{
 		bool result = (GetDataRowCollection(self)).IsSynchronized;
		return (result? 1 : 0);
	}

	/// <summary>
	/// Writes ColumnName into the caller's CString through ads and returns that same pointer, so
	/// the caller owns the string storage.
	/// </summary>
	public static ATL.CString* GetDataColumnName(CMDataColumn* self, ATL.CString* target)
	{
		ads(target, (GetDataColumn(self)).ColumnName);
		return target;
	}

	public static ATL.CString* GetDataColumnTypeName(CMDataColumn* self, ATL.CString* target)
	{
		// Type.Name is the short name without namespace, so a column of System.Int32 yields
		// "Int32".
		ads(target, ((GetDataColumn(self)).DataType).Name);
		return target;
	}

	public static int GetDataColumnCollectionCount(CMDataColumnCollection* self)
	{
 		int result = (GetDataColumnCollection(self)).Count;
		return result;
	}

	public static int GetDataColumnCollectionIsReadOnly(CMDataColumnCollection* self)
	{
 		bool result = (GetDataColumnCollection(self)).IsReadOnly;
		return (result? 1 : 0);
	}

	public static int GetDataColumnCollectionIsSynchronized(CMDataColumnCollection* self)
	{
 		bool result = (GetDataColumnCollection(self)).IsSynchronized;
		return (result? 1 : 0);
	}

	/// <summary>
	/// Builds a wrapper in target over the table's own Rows collection, not a copy, so rows added
	/// to the table later show up in GetDataRowCollectionCount on that wrapper; target must point
	/// to writable storage before the call.
	/// </summary>
	public static CMDataRowCollection* GetDataTableRows(CMDataTable* self, CMDataRowCollection* target)
	{
		ConstructDataRowCollection(target, (GetDataTable(self)).Rows);
		return target;
	}

	/// <summary>
	/// Same pattern as GetDataTableRows: target wraps the table's live Columns collection.
	/// </summary>
	public static CMDataColumnCollection* GetDataTableColumns(CMDataTable* self, CMDataColumnCollection* target)
	{
		ConstructDataColumnCollection(target, (GetDataTable(self)).Columns);
		return target;
	}

	public static int GetDataTableCollectionCount(CMDataTableCollection* self)
	{
 		int result = (GetDataTableCollection(self)).Count;
		return result;
	}

	public static int GetDataTableCollectionIsReadOnly(CMDataTableCollection* self)
	{
 		bool result = (GetDataTableCollection(self)).IsReadOnly;
		return (result? 1 : 0);
	}

	public static int GetDataTableCollectionIsSynchronized(CMDataTableCollection* self)
	{
 		bool result = (GetDataTableCollection(self)).IsSynchronized;
		return (result? 1 : 0);
	}

	/// <summary>
	/// Fills target with a wrapper over the DataSet's live Tables collection; the DataSet comes
	/// from whatever SetDataSet last stored in the root.
	/// </summary>
	public static CMDataTableCollection* GetDataSetTables(CMDataSet* self, CMDataTableCollection* target)
	{
		ConstructDataTableCollection(target, (GetDataSet(self)).Tables);
		return target;
	}

    /// <summary>
    /// Unlike the value-taking constructors, zp gets only the pointer here, with no managed object
    /// attached.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static CMMarshalByRefObject* ConstructMarshalByRefObject( CMMarshalByRefObject* self )
    {
        zp((CMObject*)self);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static CMComponent* ConstructComponent( CMComponent* self )
    {
        ConstructMarshalByRefObject((CMMarshalByRefObject*)self);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static CMDataAdapter* ConstructDataAdapter( CMDataAdapter* self )
    {
        ConstructComponent((CMComponent*)self);
        return self;
    }

    /// <summary>
    /// Chains DbDataAdapter to DataAdapter to Component to MarshalByRefObject, following the .NET
    /// inheritance, and ends in zp with no object, so a managed adapter is attached separately, as
    /// SetOleDbDataAdapter does for the OLE DB wrapper.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static CMDbDataAdapter* ConstructDbDataAdapter( CMDbDataAdapter* self )
    {
        ConstructDataAdapter((CMDataAdapter*)self);
        return self;
    }

	/// <summary>
	/// Same cast rule as the other Unwrap methods: a root holding another type throws
	/// InvalidCastException.
	/// </summary>
	public static OleDbConnection UnwrapOleDbConnection(CMOleDbConnection* self)
	{
 		object result = ach((ObjectRoot*)self);
		return (OleDbConnection)result;
	}

	public static OleDbConnection GetOleDbConnection(CMOleDbConnection* self)
	{
 		OleDbConnection result = UnwrapOleDbConnection(self);
		return result;
	}

	/// <summary>
	/// Returns self after RootAssign, matching SetDataSet, so a connection can be stored and the
	/// wrapper passed on in one expression.
	/// </summary>
	public static CMOleDbConnection* SetOleDbConnection(CMOleDbConnection* self, OleDbConnection value)
	{
 		RootAssign((ObjectRoot*)self, (object)value);
		return self;
	}

	public static OleDbCommand UnwrapOleDbCommand(CMOleDbCommand* self)
	{
 		object result = ach((ObjectRoot*)self);
		return (OleDbCommand)result;
	}

	public static CMOleDbCommand* SetOleDbCommand(CMOleDbCommand* self, OleDbCommand value)
	{
 		RootAssign((ObjectRoot*)self, (object)value);
		return self;
	}

	public static OleDbDataAdapter UnwrapOleDbDataAdapter(CMOleDbDataAdapter* self)
	{
 		object result = ach((ObjectRoot*)self);
		return (OleDbDataAdapter)result;
	}

	public static OleDbDataAdapter GetOleDbDataAdapter(CMOleDbDataAdapter* self)
	{
 		OleDbDataAdapter result = UnwrapOleDbDataAdapter(self);
		return result;
	}

	public static CMOleDbDataAdapter* SetOleDbDataAdapter(CMOleDbDataAdapter* self, OleDbDataAdapter value)
	{
 		RootAssign((ObjectRoot*)self, (object)value);
		return self;
	}

    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public static COleDbWrapInit* ConstructOleDbWrapInit( COleDbWrapInit* self )
    {
        return self;
    }

    public static void DestroyOleDbWrapInit( COleDbWrapInit* self )
    {

    }
}

/////////////////////////////////////////////////////////////////////////

internal class __boxed_System_Int32
{
    /// <summary>
    /// The int is kept in a reference-type holder, so code sharing this instance sees changes to
    /// value.
    /// </summary>
    public int value;
}

/////////////////////////////////////////////////////////////////////////

[CLSCompliant( false )]
class WrapJobDelegate
{
    /// <summary>
    /// The two fields match the two parameters of callback, but callback does not read or write
    /// them.
    /// </summary>
    protected object _param1;
    protected System.EventArgs _param2;

    /// <summary>
    /// The signature matches EventHandler, so the method can be bound as one; the body ignores both
    /// arguments.
    /// </summary>
    public void callback( object m, System.EventArgs ea )
    {
    }
}

/// <summary>
/// Sequential layout keeps the fields in memory in declaration order.
/// </summary>
[CLSCompliant( false ), StructLayout( LayoutKind.Sequential )]
class WrapMatchEvaluator
{
    /// <summary>
    /// A raw pointer field, which is why the member needs the unsafe modifier.
    /// </summary>
    protected unsafe void* _param;
}
