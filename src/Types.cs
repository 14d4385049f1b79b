/*
 * Lays out the fixed-size value types shared with native callers. The handle wrappers and handle
 * roots are each one int, so each is exactly 4 bytes, and the markers have no fields. The error
 * and ODBC records get their offsets from field order or from explicit layout. VStream is a
 * 64-byte struct, two int counters and then a 56-byte inline buffer, that appends what is written
 * and reads it back from a separate cursor.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Anonymous;

// The wrappers a native caller holds: each is one 32-bit word, the GCHandle of the managed object
// it stands for.

internal struct CMObject
{
    /// <summary>
    /// An int rather than IntPtr keeps the struct 4 bytes on 64-bit too, so casting one wrapper
    /// pointer to another or to a root reads the same word.
    /// </summary>
    private int m_handle;
}

internal struct CMException
{
    private int m_handle;
}

internal struct CMArgumentException
{
    private int m_handle;
}

internal struct CMMarshalByRefObject
{
    private int m_handle;
}

internal struct CMMarshalByValueComponent
{
    private int m_handle;
}

internal struct CMComponent
{
    private int m_handle;
}

internal struct CMTextReader
{
    private int m_handle;
}

internal struct CMStreamReader
{
    private int m_handle;
}

internal struct CMEventArgs
{
    private int m_handle;
}

internal struct CMProcess
{
    private int m_handle;
}

internal struct CMProcessStartInfo
{
    private int m_handle;
}

internal struct CMMDMObject
{
    private int m_handle;
}

internal struct CMVariable
{
    private int m_handle;
}

internal struct CMVariableInstance
{
    private int m_handle;
}

internal struct CMVariables
{
    private int m_handle;
}

internal struct CMDocument
{
    private int m_handle;
}

internal struct CMColumn
{
    private int m_handle;
}

internal struct CMDataBinding
{
    private int m_handle;
}

internal struct CMDataBindings
{
    private int m_handle;
}

internal struct CMCommand
{
    private int m_handle;
}

internal struct CMCommands
{
    private int m_handle;
}

internal struct CMSource
{
    private int m_handle;
}

internal struct CMDataLinkHelperClass
{
    private int m_handle;
}

internal struct CMStringCollection
{
    private int m_handle;
}

internal struct CMConnectionString
{
    private int m_handle;
}

internal struct CMRowset
{
    private int m_handle;
}

internal struct CMDataSource
{
    private int m_handle;
}

internal struct CMDataSources
{
    private int m_handle;
}

internal struct CMJob
{
    private int m_handle;
}

/// <summary>
/// The example casts both CMMatch* and CMGroup* to CMCapture*, which works only because all three
/// are this same single int.
/// </summary>
internal struct CMCapture
{
    private int m_handle;
}

internal struct CMCaptureCollection
{
    private int m_handle;
}

internal struct CMGroup
{
    private int m_handle;
}

internal struct CMGroupCollection
{
    private int m_handle;
}

internal struct CMMatch
{
    private int m_handle;
}

internal struct CMMatchCollection
{
    private int m_handle;
}

internal struct CMRegex
{
    private int m_handle;
}

internal struct CMDataRow
{
    private int m_handle;
}

internal struct CMDataRowCollection
{
    private int m_handle;
}

internal struct CMDataColumn
{
    private int m_handle;
}

internal struct CMDataColumnCollection
{
    private int m_handle;
}

internal struct CMDataTable
{
    private int m_handle;
}

internal struct CMDataTableCollection
{
    private int m_handle;
}

internal struct CMDataSet
{
    private int m_handle;
}

internal struct CMDataAdapter
{
    private int m_handle;
}

internal struct CMDbDataAdapter
{
    private int m_handle;
}

internal struct CMOleDbConnection
{
    private int m_handle;
}

internal struct CMOleDbCommand
{
    private int m_handle;
}

internal struct CMOleDbDataAdapter
{
    private int m_handle;
}

// The handle roots the wrappers are cast to; the same one word.

internal struct ObjectRoot
{
    private int m_handle;
}

internal struct MDMObjectRoot
{
    private int m_handle;
}

internal struct VariableRoot
{
    private int m_handle;
}

internal struct VariableInstanceRoot
{
    private int m_handle;
}

internal struct VariablesRoot
{
    private int m_handle;
}

internal struct DocumentRoot
{
    private int m_handle;
}

internal struct ColumnRoot
{
    private int m_handle;
}

internal struct DataBindingRoot
{
    private int m_handle;
}

internal struct DataBindingsRoot
{
    private int m_handle;
}

internal struct CommandRoot
{
    private int m_handle;
}

internal struct CommandsRoot
{
    private int m_handle;
}

internal struct SourceRoot
{
    private int m_handle;
}

internal struct DataLinkHelperClassRoot
{
    private int m_handle;
}

// Types that carry no state.

internal struct CCollectionsSpecializedWrapInit
{
}

internal struct CDSCLibWrapInit
{
}

internal struct CDataCommonWrapInit
{
}

internal struct CDataWrapInit
{
}

internal struct CDatasourceWrapInit
{
}

internal struct CDiagnosticsWrapInit
{
}

internal struct CMROLEDBLibWrapInit
{
}

internal struct COleDbWrapInit
{
}

internal struct CRegexWrapInit
{
}

internal struct CTransformationsWrapInit
{
}

internal struct MDMLibWrapInit
{
}

internal struct MRGeneral
{
}

internal struct u
{
}

internal struct w
{
}

internal struct SvrDMItem
{
}

/// <summary>
/// A handle to a server item: one 32-bit word holding the item's address.
/// </summary>
internal struct ed
{
    private int m_pItem;
}

internal struct ErrorString
{
    private std.basic_string m_str;
}

/// <summary>
/// An ErrorString, then a signed byte at offset 28.
/// </summary>
internal struct ErrorText
{
    private ErrorString m_what;
    /// <summary>
    /// Offset 28 holds only while ErrorString is exactly 28 bytes, as its basic_string field is
    /// sized; any change there moves this byte.
    /// </summary>
    private sbyte m_code;
}

/// <summary>
/// A 4-byte word, then the error string at offset 4.
/// </summary>
internal struct OleDbAccess
{
    private int m_word;
    /// <summary>
    /// Offset 4 follows from the 4-byte int ahead of it, with no padding, since basic_string aligns
    /// to 4.
    /// </summary>
    private std.basic_string m_what;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RemoteODBCRequest
{
}

/// <summary>
/// The return code is the 16-bit value at offset 8.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 12)]
internal struct RemoteODBCResponse
{
    /// <summary>
    /// Bytes 0 to 7 and 10 to 11 are left unnamed, and Size = 12 keeps the total fixed.
    /// </summary>
    [FieldOffset(8)]
    public short m_retCode;
}

/// <summary>
/// A plain byte stream in the caller's memory: bytes are read back in the order they were written.
/// A zeroed VStream is an empty one.
/// </summary>
internal unsafe struct VStream
{
    /// <summary>
    /// Bytes written so far; the next Write appends here, whatever has been read.
    /// </summary>
    private int m_nLength;
    /// <summary>
    /// Read cursor: it never passes m_nLength, and nothing in the struct resets it, so each written
    /// byte is read once.
    /// </summary>
    private int m_nPos;
    private fixed byte m_data[56];

    public void Write(void* pData, int nBytes)
    {
        // With 50 bytes held, writing 8 gives 58 > 56, which throws before any copy and leaves the
        // stream unchanged.
        if (m_nLength + nBytes > 56)
            throw new IOException("VStream is full");
        // fixed yields a pointer to the inline buffer and pins the containing object for the copy
        // when the struct lives on the heap.
        fixed (byte* data = m_data)
            Buffer.MemoryCopy(pData, data + m_nLength, nBytes, nBytes);
        m_nLength += nBytes;
    }

    public void Read(void* pData, int nBytes)
    {
        // After 8 bytes are written, two reads of 4 succeed and a third throws; a throw leaves
        // m_nPos where it was.
        if (m_nPos + nBytes > m_nLength)
            throw new EndOfStreamException();
        fixed (byte* data = m_data)
            Buffer.MemoryCopy(data + m_nPos, pData, nBytes, nBytes);
        m_nPos += nBytes;
    }
}
