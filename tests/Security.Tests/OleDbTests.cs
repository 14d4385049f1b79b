/*
 * Checks that Module's OleDb wrappers hand back the exact managed connection, command and adapter
 * they were given. The objects come from FormatterServices.GetUninitializedObject, so no
 * constructor runs. Finalization is suppressed so the garbage collector never finalizes these
 * half-built objects.
 */
using System;
using System.Data.OleDb;
using System.Runtime.Serialization;
using Anonymous;
using Xunit;

public unsafe class OleDbTests
{
    private static T Make<T>()
    {
        object o = FormatterServices.GetUninitializedObject(typeof(T));
        GC.SuppressFinalize(o);
        return (T)o;
    }

    [Fact]
    public void HandsBackTheStoredObjects()
    {
        OleDbConnection connection = Make<OleDbConnection>();
        OleDbCommand command = Make<OleDbCommand>();
        OleDbDataAdapter adapter = Make<OleDbDataAdapter>();
        // Each wrapper starts as a base component or adapter block and is then cast and filled by
        // its setter.
        CMOleDbConnection* c = Module.SetOleDbConnection((CMOleDbConnection*)Module.ConstructComponent(Native.New<CMComponent>()), connection);
        CMOleDbCommand* k = Module.SetOleDbCommand((CMOleDbCommand*)Module.ConstructComponent(Native.New<CMComponent>()), command);
        CMOleDbDataAdapter* a = Module.SetOleDbDataAdapter((CMOleDbDataAdapter*)Module.ConstructDbDataAdapter(Native.New<CMDbDataAdapter>()), adapter);
        Assert.Same(connection, Module.GetOleDbConnection(c));
        Assert.Same(command, Module.UnwrapOleDbCommand(k));
        Assert.Same(adapter, Module.GetOleDbDataAdapter(a));
        Module.apl(k);
        Module.apm(a);
        // apl and apm clear the stored handle, so each wrapper's first int reads 0.
        Assert.Equal(0, *(int*)k);
        Assert.Equal(0, *(int*)a);
        Assert.True(Module.apt(c, 1) == c);
    }
}
