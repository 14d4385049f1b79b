// Stand-in for the COM support string (_bstr_t): one word holding the address of a shared block
// whose first word is its reference count.
namespace Anonymous;

internal struct ei
{
    private int m_Data;
}

internal struct cs
{
    private int m_Data;
}

internal static unsafe partial class Module
{
    /// <summary>
    /// Adds a reference to the shared block, if there is one.
    /// </summary>
    public static void amr(ei* @this)
    {
        if (*(int*)@this != 0)
            ++*(int*)*(int*)@this;
    }

    /// <summary>
    /// Drops a reference, frees the block when none is left, and clears the string.
    /// </summary>
    public static void amv(ei* @this)
    {
        int* block = (int*)*(int*)@this;
        if (block != null && --*block == 0)
            free(block);
        *(int*)@this = 0;
    }
}
