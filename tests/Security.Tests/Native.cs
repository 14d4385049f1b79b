using System.Runtime.InteropServices;
using System.Text;
using Anonymous;

/// <summary>
/// Does the native caller's part: every struct and every text handed to the module comes from the
/// module's heap, below 2 GB, as a 32-bit caller's memory would.
/// </summary>
internal static unsafe class Native
{
    public static T* New<T>() where T : unmanaged
    {
        return (T*)Module.@new((uint)sizeof(T));
    }

    public static sbyte* Ansi(string s)
    {
        byte[] bytes = Encoding.Default.GetBytes(s);
        byte* text = (byte*)Module.@new((uint)bytes.Length + 1);
        Marshal.Copy(bytes, 0, (System.IntPtr)text, bytes.Length);
        text[bytes.Length] = 0;
        return (sbyte*)text;
    }

    /// <summary>
    /// An empty CString for the module to write into.
    /// </summary>
    public static ATL.CString* CString()
    {
        return Module.bat(New<ATL.CString>());
    }

    public static string Text(ATL.CString* s)
    {
        return new string(Module.bax(s));
    }
}
