/*
 * Covers Module's connection-string, data-source, job, rowset and data link helper wrappers around
 * the SPSSMR.Data and MROLEDBLib types. Values go in as ANSI text from Native.Ansi and come back
 * through a reused ATL.CString, which each test that makes one releases with baw. Getters and
 * setters share one name and differ by argument: ANSI text sets a field, and a CString receives
 * it. Closing a data source drops its CDSC source.
 */
using System;
using System.Collections.Generic;
using Anonymous;
using Xunit;

public unsafe class DataSourceTests
{
    /// <summary>
    /// Text takes ownership of cs. It prints cs into a fresh CString, copies the text out, then
    /// destroys both, so callers must not use cs afterwards.
    /// </summary>
    private static string Text(CMConnectionString* cs)
    {
        ATL.CString* text = Module.ConnectionStringToString(cs, Native.CString());
        string s = Native.Text(text);
        Module.baw(text);
        Module.CMConnectionStringDestroy(cs);
        return s;
    }

    [Fact]
    public void ParsesPrintsAndLooksUpAConnectionString()
    {
        CMConnectionString* cs = Module.CMConnectionStringConstruct(Native.New<CMConnectionString>(), Native.Ansi("Provider=mrOleDB; Location=a.ddf"));
        ATL.CString* text = Native.CString();
        // Printing drops the space after the separator, so the two pairs come back joined as
        // Provider=mrOleDB;Location=a.ddf.
        Assert.Equal("Provider=mrOleDB;Location=a.ddf", Native.Text(Module.ConnectionStringToString(cs, text)));
        // FromString replaces the held pairs. The multi-line form then puts each pair on its own
        // line, and lookup by a key, even one containing a space, returns just the value.
        Module.ConnectionStringFromString(cs, Native.Ansi("Provider=p;Initial Catalog=c.mdd"));
        Assert.Equal("Provider=p" + Environment.NewLine + "Initial Catalog=c.mdd", Native.Text(Module.ConnectionStringToMultiLineString(cs, text)));
        Assert.Equal("c.mdd", Native.Text(Module.ConnectionStringGetItem(cs, text, Native.Ansi("Initial Catalog"))));
        Module.CMConnectionStringDestroy(cs);
        // A wrapper can also be built from a managed ConnectionString, checked here through the
        // Text helper.
        Assert.Equal("A=1", Text(Module.CMConnectionStringConstruct(Native.New<CMConnectionString>(), new SPSSMR.Data.ConnectionString("A=1"))));
        Module.baw(text);
    }

    [Fact]
    public void WritesReadsAndClosesADataSource()
    {
        CMDataSource* ds = Module.CMDataSourceConstruct(Native.New<CMDataSource>(), Native.Ansi("Provider=mrOleDB"));
        // Called with ANSI text, these set the field; called with a CString, they write the field
        // into it and return it, as the next assertion shows.
        Module.DataSourceName(ds, Native.Ansi("n"));
        Module.DataSourceDescription(ds, Native.Ansi("d"));
        Module.DataSourceQueryString(ds, Native.Ansi("q"));
        Module.DataSourceMetaDataOutputName(ds, Native.Ansi("m"));
        ATL.CString* t = Native.CString();
        Assert.Equal("n d q m", Native.Text(Module.DataSourceName(ds, t)) + " " + Native.Text(Module.DataSourceDescription(ds, t)) + " "
            + Native.Text(Module.DataSourceQueryString(ds, t)) + " " + Native.Text(Module.DataSourceMetaDataOutputName(ds, t)));
        // The connection string given at construction comes back as a new wrapper. Setting another
        // replaces it wholesale rather than merging keys, since only Location=x.ddf remains.
        Assert.Equal("Provider=mrOleDB", Text(Module.DataSourceGetConnectionString(ds, Native.New<CMConnectionString>())));
        Module.DataSourceSetConnectionString(ds, Native.Ansi("Location=x.ddf"));
        Assert.Equal("Location=x.ddf", Text(Module.DataSourceGetConnectionString(ds, Native.New<CMConnectionString>())));
        // alm releases the wrapper, so ds can be reused for the second data source built from a
        // managed DataSource.
        Module.alm(ds);
        var source = new CDSCLib.Source();
        ds = Module.CMDataSourceConstruct(Native.New<CMDataSource>(), new SPSSMR.Data.DataSource("") { Name = "s", CDSCSource = source });
        Assert.Equal("s", Native.Text(Module.DataSourceName(ds, t)));
        CMSource* s = Module.DataSourceGetCDSCSource(ds, Native.New<CMSource>());
        Assert.Same(source, Module.aay(s));
        Module.CMSourceDestroy(s);
        // After DataSourceClose, a newly fetched CDSC source wrapper holds null, so closing
        // detaches the source object.
        Module.DataSourceClose(ds);
        s = Module.DataSourceGetCDSCSource(ds, Native.New<CMSource>());
        Assert.Null(Module.aay(s));
        Module.CMSourceDestroy(s);
        Module.alm(ds);
        Module.baw(t);
    }

    [Fact]
    public void WalksAJobsOutputDataSources()
    {
        // alb readies the job wrapper before SetJob stores the managed job. The output data
        // sources are then walked by index, and each item is released with alm before the next is
        // fetched.
        CMJob* job = Module.alb(Native.New<CMJob>());
        Module.SetJob(job, new SPSSMR.Data.Transformations.Job { IsParsed = true, OutputDataSources = new SPSSMR.Data.Transformations.DataSources(
            new SPSSMR.Data.DataSource("") { Name = "a" }, new SPSSMR.Data.DataSource("") { Name = "b" }) });
        Assert.True(Module.JobIsParsed(job));
        CMDataSources* all = Module.JobOutputDataSources(job, Native.New<CMDataSources>());
        ATL.CString* name = Native.CString();
        var names = new List<string>();
        for (int i = 0; i < Module.DataSourcesCount(all); i++)
        {
            CMDataSource* ds = Module.DataSourcesItem(all, Native.New<CMDataSource>(), i);
            names.Add(Native.Text(Module.DataSourceName(ds, name)));
            Module.alm(ds);
        }
        Assert.Equal(new[] { "a", "b" }, names);
        Module.aln(all);
        Module.all(job);
        Module.baw(name);
    }

    [Fact]
    public void WrapsARowsetAndADataLinkHelper()
    {
        // zq reads the managed object held by a wrapper through a CMObject cast. A wrapper built
        // without an argument holds null until CMRowsetAssign gives it r's object, the same
        // instance.
        CMRowset* r = Module.CMRowsetConstruct(Native.New<CMRowset>(), new SPSSMR.Data.Rowset(null));
        object held = Module.zq((CMObject*)r);
        Assert.IsType<SPSSMR.Data.Rowset>(held);
        CMRowset* other = Module.CMRowsetConstruct(Native.New<CMRowset>());
        Assert.Null(Module.zq((CMObject*)other));
        Module.CMRowsetAssign(other, r);
        Assert.Same(held, Module.zq((CMObject*)other));
        Module.CMRowsetDestroy(other);
        Module.CMRowsetDestroy(r);
        var helper = new MROLEDBLib.DataLinkHelperClass();
        // The data link helper wrapper follows the same pattern: ajm returns null until aju stores
        // the helper, and then returns that same instance.
        DataLinkHelperClassRoot* h = Module.ajs(Native.New<DataLinkHelperClassRoot>());
        Assert.Null(Module.ajm((CMDataLinkHelperClass*)h));
        Module.aju(h, helper);
        Assert.Same(helper, Module.ajm((CMDataLinkHelperClass*)h));
        Module.ajt(h);
    }
}
