/*
 * Wraps MDMLib variables, a variable collection, a document and a plain MDM object, and checks
 * that each getter reads through to the managed object. Every wrapper is built into a Native.New
 * block and released by its own Module call, while one CString is reused for all text results.
 */
using System.Collections.Generic;
using Anonymous;
using Xunit;

public unsafe class MetadataTests
{
    [Fact]
    public void ReadsVariablesInstancesAndWrappedObjects()
    {
        ATL.CString* text = Native.CString();
        CMVariable* v = Module.aae(Native.New<CMVariable>(), new MDMLib.Variable { Name = "age", DataType = 1, IsSystem = true });
        Assert.Equal("age", Native.Text(Module.ail(v, text)));
        Assert.Equal(1, Module.aim(v));
        Assert.True(Module.ain(v));
        // aae also accepts an existing CMVariable, yielding a second wrapper that reads the same
        // name. Both wrappers are released through the VariableRoot cast.
        CMVariable* copy = Module.aae(Native.New<CMVariable>(), v);
        Assert.Equal("age", Native.Text(Module.ail(copy, text)));
        Module.acl((VariableRoot*)copy);
        Module.acl((VariableRoot*)v);
        CMVariables* all = Module.aag(Native.New<CMVariables>(), new MDMLib.Variables(
            new MDMLib.VariableInstance { Name = "age", FullName = "q.age", DataType = 1, SourceType = 2, UsageType = 3 },
            new MDMLib.VariableInstance { Name = "id", FullName = "r.id", DataType = 4, IsSystem = true, SourceType = 5, UsageType = 6 }));
        var found = new List<string>();
        // The bound is fixed at 2 to match the two instances passed in, since no count call is
        // used.
        for (int i = 0; i < 2; i++)
        {
            CMVariableInstance* vi = Module.aiw(all, Native.New<CMVariableInstance>(), i);
            // Each entry joins name, full name, then data type, system flag, source type and usage
            // type with no spaces, so the first instance gives age q.age 1False23.
            found.Add(Native.Text(Module.aio(vi, text)) + " " + Native.Text(Module.aip(vi, text)) + " " + Module.aiq(vi) + Module.air(vi) + Module.ais(vi) + Module.ait(vi));
            Module.aix(vi);
        }
        Assert.Equal(new[] { "age q.age 1False23", "id r.id 4True56" }, found);
        Module.aiz(all);
        var doc = new MDMLib.Document();
        CMDocument* d = Module.CMDocumentConstruct(Native.New<CMDocument>(), doc);
        Assert.Same(doc, Module.aih(d));
        Module.CMDocumentDestroy(d);
        var o = new MDMLib.MDMObject();
        CMMDMObject* m = Module.aad(Native.New<CMMDMObject>(), o);
        Assert.Same(o, Module.ahz(m));
        Module.abe(m);
        Module.baw(text);
    }
}
