/*
 * Builds a managed CDSC source with two commands holding three bindings, wraps it through Module
 * and walks the wrapped commands, bindings and columns by index. It checks that each binding's
 * name and column type come back in order. Every wrapper is fetched into a fresh Native.New block
 * and released by its matching Module call once used, inner objects before outer. The source
 * wrapper and the shared name CString are released last.
 */
using System.Collections.Generic;
using Anonymous;
using Xunit;

public unsafe class CaseDataTests
{
    /// <summary>
    /// Binding casts the int straight to the column type enum, so the expected strings below end in
    /// these same numbers.
    /// </summary>
    private static CDSCLib.DataBinding Binding(string name, int type)
    {
        return new CDSCLib.DataBinding { Name = name, Column = new CDSCLib.Column { Type = (CDSCLib.DataTypeConstants)type } };
    }

    [Fact]
    public void WalksCommandsBindingsAndColumns()
    {
        var source = new CDSCLib.Source { Commands = new CDSCLib.Commands(
            new CDSCLib.Command { DataBindings = new CDSCLib.DataBindings(Binding("age", 3), Binding("name", 8)) },
            new CDSCLib.Command { DataBindings = new CDSCLib.DataBindings(Binding("when", 7)) }) };
        CMSource* s = Module.CMSourceConstruct(Native.New<CMSource>(), source);
        CMCommands* commands = Module.abr(s, Native.New<CMCommands>());
        ATL.CString* name = Native.CString();
        var found = new List<string>();
        for (int i = 0; i < Module.abo(commands); i++)
        {
            CMCommand* command = Module.abp(commands, Native.New<CMCommand>(), i);
            CMDataBindings* bindings = Module.abm(command, Native.New<CMDataBindings>());
            for (int j = 0; j < Module.abj(bindings); j++)
            {
                CMDataBinding* binding = Module.abk(bindings, Native.New<CMDataBinding>(), j);
                CMColumn* column = Module.abh(binding, Native.New<CMColumn>());
                // Each entry is command index, binding name and column type; for example, the
                // second binding of command 0 yields 0:name=8.
                found.Add(i + ":" + Native.Text(Module.abg(binding, name)) + "=" + Module.abc(column));
                // aai builds a second column wrapper from column, and its type must match before
                // both are released.
                CMColumn* copy = Module.aai(Native.New<CMColumn>(), column);
                Assert.Equal(Module.abc(column), Module.abc(copy));
                Module.abi(copy);
                Module.abi(column);
                Module.abl(binding);
            }
            Module.abn(bindings);
            Module.abq(command);
        }
        Assert.Equal(new[] { "0:age=3", "0:name=8", "1:when=7" }, found);
        Module.abs(commands);
        Module.CMSourceDestroy(s);
        Module.baw(name);
    }
}
