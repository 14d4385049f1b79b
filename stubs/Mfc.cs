// Stand-in for the MFC globals and types the module uses: its exception calls, the string manager,
// the Windows version cache, and CObject, CException, CDumpContext, CArchive and CFileTimeSpan.
using System;
using System.Runtime.InteropServices;

namespace Anonymous;

internal struct CObject
{
}

internal struct CException
{
}

internal struct CDumpContext
{
}

/// <summary>
/// Only the file name, the CString at byte 20, is used.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal struct CArchive
{
    [FieldOffset(20)]
    public ATL.CString m_strFileName;
}

internal struct CFileTimeSpan
{
    public long m_span;
}

internal static unsafe partial class Module
{
    public static uint g_nWinVersion;
    public static bool g_bWin95;

    private static ATL.IAtlStringMgr* s_pStringMgr;

    public static void AfxThrowMemoryException()
    {
        throw new OutOfMemoryException();
    }

    public static void AfxThrowOleException(int hr)
    {
        throw new COMException("OLE error", hr);
    }

    /// <summary>
    /// The one string manager of the process, made at the first call.
    /// </summary>
    public static ATL.IAtlStringMgr* AfxGetStringManager()
    {
        lock (s_heapLock)
        {
            if (s_pStringMgr == null)
                s_pStringMgr = (ATL.IAtlStringMgr*)@new(4);
        }
        return s_pStringMgr;
    }
}
