/*
 * Runs real processes through Module's process wrappers, so it needs a Unix-like host with the
 * standard echo and sleep programs. Start builds start info from ANSI file and argument text, sets
 * two flags, starts the process and destroys the info, returning only the process wrapper. Each
 * test releases that wrapper with aer.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Anonymous;
using Xunit;

public unsafe class ProcessTests
{
    private static CMProcess* Start(string file, string arguments)
    {
        CMProcessStartInfo* info = Module.aec(Native.New<CMProcessStartInfo>(), Native.Ansi(file), Native.Ansi(arguments));
        Module.aen(info, true);
        Module.aeo(info, false);
        CMProcess* p = Module.aep(info, Native.New<CMProcess>());
        Module.aeq(info);
        return p;
    }

    [Fact]
    public void StartsAProcessAndReadsItsOutput()
    {
        CMProcess* p = Start("/bin/echo", "hello there");
        ATL.CString* text = Native.CString();
        CMStreamReader* output = Module.aew(p, Native.New<CMStreamReader>());
        // echo prints its arguments followed by a newline, so the text read from the output ends
        // in \n.
        Assert.Equal("hello there\n", Native.Text(Module.ahw(output, text)));
        // With a 10000 limit, the wait on echo returns true and aes reads 1. In the sleep test, 50
        // against a ten-second sleep returns false and aes reads 0.
        Assert.True(Module.aev(p, 10000));
        Assert.Equal(1, Module.aes(p));
        Assert.Equal(0, Module.aet(p));
        CMProcessStartInfo* info = Module.aey(p, Native.New<CMProcessStartInfo>());
        Assert.Equal("hello there", Native.Text(Module.aem(info, text)));
        Module.aeq(info);
        Module.aex(output);
        Module.aer(p);
        Module.baw(text);
    }

    [Fact]
    public void AWaitThatEndsFirstLeavesTheProcessRunning()
    {
        CMProcess* p = Start("/bin/sleep", "10");
        Assert.False(Module.aev(p, 50));
        Assert.Equal(0, Module.aes(p));
        // aei exposes the managed Process, used here to kill the sleep before its wrapper is
        // released.
        Module.aei(p).Kill();
        Module.aer(p);
    }

    [Fact]
    public void ListsRunningProcessesWithThisOne()
    {
        std.bl* list = Module.aeu(Native.New<std.bl>());
        std.bl.const_iterator* it = Module.afj(list, Native.New<std.bl.const_iterator>());
        std.bl.const_iterator* end = Module.afk(list, Native.New<std.bl.const_iterator>());
        var ids = new List<int>();
        // Walks const iterators from afj to afk. The length from afl must equal the entries seen,
        // and one entry must be this test process. aez empties the list, so afl then reads 0.
        for (; Module.ahb(it, end); Module.aha(it))
            ids.Add(Module.aei(Module.agz(it)).Id);
        Assert.Equal((int)Module.afl(list), ids.Count);
        Assert.Contains(Process.GetCurrentProcess().Id, ids);
        Module.aez(list);
        Assert.Equal(0u, Module.afl(list));
    }
}
