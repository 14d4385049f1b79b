/*
 * Bridges native-layout wrapper structs to .NET objects: each wrapper routine casts its pointer to
 * a base wrapper and forwards, and the root helpers keep a GCHandle value as a 32-bit int in the
 * first 4 bytes, resolving and casting its target on every read. Reading a child's output needs
 * this order: build start info from two C strings, set RedirectStandardOutput true and
 * UseShellExecute false, start, wait, then wrap StandardOutput and read it into a CString. An
 * array of 4-byte process-wrapper slots, with first, last and capacity-end pointers at offsets 4,
 * 8 and 12, is filled from Process.GetProcesses and torn down by destroying each element, then
 * freeing the block.
 */
using ATL;
using CDSCLib;
using MDMLib;
using MROLEDBLib;
using SPSSMR.Data.Transformations;
using std;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Services;
using System.Security;

namespace Anonymous;

internal partial class Module
{
    /// <summary>
    /// Assignment for component wrappers: forwards to the marshal-by-ref routine aea and returns b
    /// so calls can chain; aeg reaches it for process wrappers.
    /// </summary>
    public static unsafe CMComponent* aeb(CMComponent* b, CMComponent* r)
    {
        Module.aea((CMMarshalByRefObject*)b, (CMMarshalByRefObject*)r);
        return b;
    }
    /// <summary>
    /// Constructs a component wrapper around o by passing it, as its marshal-by-ref base, to zv.
    /// </summary>
    [SpecialName]
    public static unsafe CMComponent* zx(CMComponent* b, Component o)
    {
        Module.zv((CMMarshalByRefObject*)b, o);
        return b;
    }
    /// <summary>
    /// TextReader derives from MarshalByRefObject, so text-reader wrappers are built by the same zv
    /// routine as components; aaa reuses this for StreamReader.
    /// </summary>
    [SpecialName]
    public static unsafe CMTextReader* zz(CMTextReader* b, TextReader o)
    {
        Module.zv((CMMarshalByRefObject*)b, (MarshalByRefObject)o);
        return b;
    }
    [SpecialName]
    public static unsafe CMStreamReader* aaa(CMStreamReader* b, StreamReader o)
    {
        Module.zz((CMTextReader*)b, (TextReader)o);
        return b;
    }
    /// <summary>
    /// Copy constructor for start-info wrappers; the CMObject copy zp reaches acf, which gives b
    /// its own new handle to o's target.
    /// </summary>
    [SpecialName]
    public static unsafe CMProcessStartInfo* aec(CMProcessStartInfo* b, CMProcessStartInfo* o)
    {
        Module.zp((CMObject*)b, (CMObject*)o);
        return b;
    }
    /// <summary>
    /// Wraps an existing ProcessStartInfo; aey uses this to expose a running process's StartInfo.
    /// </summary>
    [SpecialName]
    public static unsafe CMProcessStartInfo* aec(CMProcessStartInfo* b, ProcessStartInfo o)
    {
        Module.zp((CMObject*)b, (object)o);
        return b;
    }
    /// <summary>
    /// Resolves the wrapper through ach and casts the object; one of another type throws
    /// InvalidCastException, and a null object gives null.
    /// </summary>
    public static unsafe ProcessStartInfo aed(CMProcessStartInfo* b)
    {
        object target = Module.ach((ObjectRoot*)b);
        return (ProcessStartInfo)target;
    }
    /// <summary>
    /// Accessor used by aem, aen, aeo and aep.
    /// </summary>
    public static unsafe ProcessStartInfo aee(CMProcessStartInfo* b)
    {
        return Module.aed(b);
    }
    /// <summary>
    /// Copy constructor for process wrappers, also used by agy to copy an element into raw array
    /// storage.
    /// </summary>
    [SpecialName]
    public static unsafe CMProcess* aef(CMProcess* b, CMProcess* o)
    {
        Module.zx((CMComponent*)b, (CMComponent*)o);
        return b;
    }
    /// <summary>
    /// Assignment for process wrappers; agi and agp use it to overwrite elements that are already
    /// constructed.
    /// </summary>
    public static unsafe CMProcess* aeg(CMProcess* b, CMProcess* r)
    {
        Module.aeb((CMComponent*)b, (CMComponent*)r);
        return b;
    }
    /// <summary>
    /// Wraps a live Process; afd uses it to place each array element and aep to wrap a newly
    /// started process.
    /// </summary>
    [SpecialName]
    public static unsafe CMProcess* aef(CMProcess* b, Process o)
    {
        Module.zx((CMComponent*)b, o);
        return b;
    }
    /// <summary>
    /// Same resolve-and-cast as aed, for Process; aei is the accessor every process getter below
    /// goes through.
    /// </summary>
    public static unsafe Process aeh(CMProcess* b)
    {
        object target = Module.ach((ObjectRoot*)b);
        return (Process)target;
    }
    public static unsafe Process aei(CMProcess* b)
    {
        return Module.aeh(b);
    }
    /// <summary>
    /// Destructor shared by component-derived wrappers; aer reaches it for processes.
    /// </summary>
    public static unsafe void aej(CMComponent* b)
    {
        Module.zy((CMMarshalByRefObject*)b);
    }
    /// <summary>
    /// This init object holds no state: the constructor returns its pointer unchanged and ael does
    /// nothing.
    /// </summary>
    [SpecialName]
    public static unsafe CDiagnosticsWrapInit* aek(CDiagnosticsWrapInit* b)
    {
        return b;
    }
    public static unsafe void ael(CDiagnosticsWrapInit* b)
    {
    }
    /// <summary>
    /// Builds a new ProcessStartInfo from two null-terminated byte strings and stores it in b
    /// through the CMObject object-constructor zp.
    /// </summary>
    [SpecialName]
    public static unsafe CMProcessStartInfo* aec(CMProcessStartInfo* b, sbyte* fileName, sbyte* arguments)
    {
        Module.zp((CMObject*)b, (object)Module.NewProcessStartInfo(fileName, arguments));
        return b;
    }
    /// <summary>
    /// Copies Arguments into the caller's CString c through ads and returns c, the out-parameter
    /// pattern every string getter in this file follows.
    /// </summary>
    public static unsafe ATL.CString* aem(CMProcessStartInfo* b, ATL.CString* c)
    {
        Module.ads(c, Module.aee(b).Arguments);
        return c;
    }
    /// <summary>
    /// Must be true, together with UseShellExecute false via aeo, before aep starts the process, or
    /// reading StandardOutput through aew throws InvalidOperationException.
    /// </summary>
    public static unsafe void aen(CMProcessStartInfo* c, [MarshalAs(UnmanagedType.U1)] bool b)
    {
        Module.aee(c).RedirectStandardOutput = b;
    }
    public static unsafe void aeo(CMProcessStartInfo* c, [MarshalAs(UnmanagedType.U1)] bool b)
    {
        Module.aee(c).UseShellExecute = b;
    }
    public static unsafe CMProcess* aep(CMProcessStartInfo* b, CMProcess* c)
    {
        // Starts a process from the start info and wraps it in the caller's c, released with aer.
        Module.aef(c, Process.Start(Module.aee(b)));
        return c;
    }
    /// <summary>
    /// Destructor for start-info wrappers, forwarding to the CMObject release zs.
    /// </summary>
    public static unsafe void aeq(CMProcessStartInfo* b)
    {
        Module.zs((CMObject*)b);
    }
    /// <summary>
    /// Destructor for process wrappers; agr calls it for each element torn down from the array.
    /// </summary>
    public static unsafe void aer(CMProcess* b)
    {
        Module.aej((CMComponent*)b);
    }
    /// <summary>
    /// Returns HasExited as 1 or 0 for callers expecting an int flag.
    /// </summary>
    public static unsafe int aes(CMProcess* b)
    {
        bool hasExited = Module.aei(b).HasExited;
        return hasExited ? 1 : 0;
    }
    /// <summary>
    /// A process with no main window gives 0; the explicit IntPtr-to-int conversion throws
    /// OverflowException when a 64-bit handle value does not fit.
    /// </summary>
    public static unsafe int aet(CMProcess* b)
    {
        return (int)Module.aei(b).MainWindowHandle;
    }
    /// <summary>
    /// Each new string reads bytes up to the first zero byte; the two strings become FileName and
    /// Arguments.
    /// </summary>
    public static unsafe ProcessStartInfo NewProcessStartInfo(sbyte* fileName, sbyte* arguments)
    {
        return new ProcessStartInfo(new string(fileName), new string(arguments));
    }
    /// <summary>
    /// afo first zeroes b's three pointers without releasing what they held, so b should be empty
    /// or just released by afa; an empty array makes afo return false, leaving b zeroed with
    /// nothing allocated.
    /// </summary>
    [SpecialName]
    public static unsafe std.bl* afd(std.bl* b, Process[] processes)
    {
        // One slot is bought for each process, and each wrapper is constructed in place in order.
        if (Module.afo(b, (uint)processes.Length))
        {
            // afo has just set first and last to the start of a block of exactly Length slots;
            // each pass constructs a wrapper at last and moves last 4 bytes on, so 3 processes at
            // 0x1000 leave last at 0x100C, equal to capacity-end.
            foreach (Process process in processes)
            {
                Module.aef((CMProcess*)*(int*)((long)b + 8), process);
                *(int*)((long)b + 8) += 4;
            }
        }
        return b;
    }
    /// <summary>
    /// Fills b with a wrapper for each process that Process.GetProcesses reports on the local
    /// machine.
    /// </summary>
    public static unsafe std.bl* aeu(std.bl* b)
    {
        Module.afd(b, Process.GetProcesses());
        return b;
    }
    /// <summary>
    /// True if the process exited within waitMilliseconds, false on timeout.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool aev(CMProcess* b, int waitMilliseconds)
    {
        return Module.aei(b).WaitForExit(waitMilliseconds);
    }
    /// <summary>
    /// Wraps the redirected output stream in c; needs the start-info settings described at aen, and
    /// c is released with aex.
    /// </summary>
    public static unsafe CMStreamReader* aew(CMProcess* b, CMStreamReader* c)
    {
        Module.aaa(c, Module.aei(b).StandardOutput);
        return c;
    }
    public static unsafe void aex(CMStreamReader* b)
    {
        Module.aab((CMTextReader*)b);
    }
    /// <summary>
    /// Copies the process's StartInfo into the caller's start-info wrapper c.
    /// </summary>
    public static unsafe CMProcessStartInfo* aey(CMProcess* b, CMProcessStartInfo* c)
    {
        Module.aec(c, Module.aei(b).StartInfo);
        return c;
    }
    /// <summary>
    /// Destructor for the process array; all work is done in afa.
    /// </summary>
    public static unsafe void aez(std.bl* b)
    {
        Module.afa(b);
    }
    /// <summary>
    /// Offset 4 holds first, 8 holds last (one past the final constructed element), 12 holds
    /// capacity-end, each a 32-bit pointer to 4-byte slots.
    /// </summary>
    public static unsafe void afa(std.bl* b)
    {
        // A zero first means nothing was allocated, so both steps are skipped; otherwise every
        // element in first..last is destroyed before the block is freed, then all three pointers
        // are zeroed so a second call does nothing.
        if (*(int*)((long)b + 4) != 0)
        {
            Module.afb(b, (CMProcess*)*(int*)((long)b + 4), (CMProcess*)*(int*)((long)b + 8));
            Module.afc((std.bm*)b, (CMProcess*)*(int*)((long)b + 4), (uint)(*(int*)((long)b + 12) - *(int*)((long)b + 4)) >> 2);
        }
        *(int*)((long)b + 4) = 0;
        *(int*)((long)b + 8) = 0;
        *(int*)((long)b + 12) = 0;
    }
    /// <summary>
    /// Destroys the constructed elements between _First and _Last without freeing their storage.
    /// </summary>
    public static unsafe void afb(std.bl* b, CMProcess* _First, CMProcess* _Last)
    {
        Module.afe(_First, _Last, (std.bm*)b);
    }
    /// <summary>
    /// Frees the whole block with delete; count is not used.
    /// </summary>
    public static unsafe void afc(std.bm* b, CMProcess* _Ptr, uint count)
    {
        Module.delete(_Ptr);
    }
    /// <summary>
    /// Capacity in elements, (end - first) &gt;&gt; 2: for first 0x1000 and end 0x100C it is 12
    /// &gt;&gt; 2 = 3. A zero first gives 0.
    /// </summary>
    public static unsafe uint afi(std.bl* b)
    {
        return (*(int*)((long)b + 4) == 0) ? 0U : ((uint)(*(int*)((long)b + 12) - *(int*)((long)b + 4)) >> 2);
    }
    /// <summary>
    /// begin: an iterator holding first; the next overload is the const form.
    /// </summary>
    public static unsafe std.bl.iterator* afj(std.bl* b, std.bl.iterator* c)
    {
        Module.afx(c, (CMProcess*)*(int*)((long)b + 4));
        return c;
    }
    public static unsafe std.bl.const_iterator* afj(std.bl* b, std.bl.const_iterator* c)
    {
        Module.afw(c, (CMProcess*)*(int*)((long)b + 4));
        return c;
    }
    /// <summary>
    /// end: an iterator holding last, one past the final constructed element.
    /// </summary>
    public static unsafe std.bl.iterator* afk(std.bl* b, std.bl.iterator* c)
    {
        Module.afx(c, (CMProcess*)*(int*)((long)b + 8));
        return c;
    }
    public static unsafe std.bl.const_iterator* afk(std.bl* b, std.bl.const_iterator* c)
    {
        Module.afw(c, (CMProcess*)*(int*)((long)b + 8));
        return c;
    }
    /// <summary>
    /// Size in elements, (last - first) &gt;&gt; 2, which can be below afi's capacity.
    /// </summary>
    public static unsafe uint afl(std.bl* b)
    {
        return (*(int*)((long)b + 4) == 0) ? 0U : ((uint)(*(int*)((long)b + 8) - *(int*)((long)b + 4)) >> 2);
    }
    public static unsafe uint afm(std.bl* b)
    {
        return Module.afv((std.bm*)b);
    }
    /// <summary>
    /// All three pointers are zeroed first, so any earlier block is no longer referenced. Zero
    /// returns false with nothing allocated; a count above afm throws through afq. Otherwise
    /// _Capacity * 4 bytes are allocated, first = last = block start and end = start + _Capacity *
    /// 4, so a count of 3 sets end to start + 12.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool afo(std.bl* b, uint _Capacity)
    {
        *(int*)((long)b + 4) = 0;
        *(int*)((long)b + 8) = 0;
        *(int*)((long)b + 12) = 0;
        bool result;
        if (_Capacity == 0U)
        {
            result = false;
        }
        else
        {
            if (Module.afm(b) < _Capacity)
            {
                Module.afq(b);
            }
            else
            {
                *(int*)((long)b + 4) = (int)Module.aft((std.bm*)b, _Capacity);
                *(int*)((long)b + 8) = *(int*)((long)b + 4);
                *(int*)((long)b + 12) = *(int*)((long)b + 4) + (int)_Capacity * 4;
            }
            result = true;
        }
        return result;
    }
    /// <summary>
    /// Always throws InvalidOperationException; afo calls it when a count exceeds afm.
    /// </summary>
    public static unsafe void afq(std.bl* b)
    {
        throw new InvalidOperationException("vector<T> too long");
    }
    /// <summary>
    /// Constructs _Count copies of _Val from _Ptr onward and returns the address just past them: 2
    /// copies at 0x2000 return 0x2008.
    /// </summary>
    public static unsafe CMProcess* afp(std.bl* b, CMProcess* _Ptr, uint _Count, CMProcess* _Val)
    {
        Module.agf(_Ptr, _Count, _Val, (std.bm*)b);
        return (CMProcess*)((long)_Ptr + (int)(_Count * 4U));
    }
    /// <summary>
    /// Allocator objects carry no state, so these constructors only return their pointer.
    /// </summary>
    [SpecialName]
    public static unsafe std.bo* afr(std.bo* b, std.bm* _Al)
    {
        Module.afs((std.bm*)b, _Al);
        return b;
    }
    [SpecialName]
    public static unsafe std.bm* afs(std.bm* b)
    {
        return b;
    }
    [SpecialName]
    public static unsafe std.bm* afs(std.bm* b, std.bm* other)
    {
        return b;
    }
    /// <summary>
    /// Allocates raw storage for _Count slots through agg; no element is constructed.
    /// </summary>
    public static unsafe CMProcess* aft(std.bm* b, uint _Count)
    {
        return Module.agg(_Count, null);
    }
    /// <summary>
    /// 1073741823 is the largest count whose byte size, count × 4 = 4294967292, still fits in 32
    /// bits, so agg's _Count * 4U cannot wrap for any count afo accepts; the 0U &lt; num test
    /// always holds, so num is returned.
    /// </summary>
    public static unsafe uint afv(std.bm* b)
    {
        uint num = 1073741823U;
        return (0U < num) ? num : 1U;
    }
    /// <summary>
    /// An iterator is a single 32-bit pointer at offset 0; afx reuses this for the mutable form.
    /// </summary>
    [SpecialName]
    public static unsafe std.bl.const_iterator* afw(std.bl.const_iterator* b, CMProcess* _Ptr)
    {
        *(int*)b = (int)_Ptr;
        return b;
    }
    [SpecialName]
    public static unsafe std.bl.iterator* afx(std.bl.iterator* b, CMProcess* _Ptr)
    {
        Module.afw((std.bl.const_iterator*)b, _Ptr);
        return b;
    }
    /// <summary>
    /// Distance in elements: C# binds subtraction before the shift, so this is (b - _Right)
    /// &gt;&gt; 2, and 0x1010 minus 0x1000 gives 16 &gt;&gt; 2 = 4.
    /// </summary>
    public static unsafe int aga(std.bl.const_iterator* b, std.bl.const_iterator* _Right)
    {
        return *(int*)b - *(int*)_Right >> 2;
    }
    /// <summary>
    /// Moves the iterator by _Off elements; an _Off of -1 steps back 4 bytes.
    /// </summary>
    public static unsafe std.bl.iterator* agb(std.bl.iterator* b, int _Off)
    {
        *(int*)b += _Off * 4;
        return b;
    }
    /// <summary>
    /// Returns an empty tag used only to select the tag-taking afe overload; agt and agv do the
    /// same for iterators.
    /// </summary>
    public static unsafe _Nonscalar_ptr_iterator_tag agc(CMProcess** first, CMProcess** last)
    {
        _Nonscalar_ptr_iterator_tag result = default(_Nonscalar_ptr_iterator_tag);
        return result;
    }
    public static unsafe void afe(CMProcess* _First, CMProcess* _Last, std.bm* _Al)
    {
        _Nonscalar_ptr_iterator_tag tag = Module.agc(&_First, &_Last);
        Module.afe(_First, _Last, _Al, tag);
    }
    /// <summary>
    /// Destroys each element in place through agk, stepping 4 bytes until _First reaches _Last;
    /// storage stays allocated.
    /// </summary>
    public static unsafe void afe(CMProcess* _First, CMProcess* _Last, std.bm* _Al, _Nonscalar_ptr_iterator_tag tag)
    {
        while ((long)_First != (long)_Last)
        {
            Module.agk(_Al, _First);
            _First = (CMProcess*)((long)_First + 4);
        }
    }
    /// <summary>
    /// Copy-constructs a const-iterator range into raw storage at _Ptr through agl; age does the
    /// same for mutable iterators through agm.
    /// </summary>
    public static unsafe CMProcess* agd(std.bl* b, std.bl.const_iterator _First, std.bl.const_iterator _Last, CMProcess* _Ptr)
    {
        return Module.agl(_First, _Last, _Ptr, (std.bm*)b);
    }
    public static unsafe CMProcess* age(std.bl* b, std.bl.iterator _First, std.bl.iterator _Last, CMProcess* _Ptr)
    {
        return Module.agm(_First, _Last, _Ptr, (std.bm*)b);
    }
    /// <summary>
    /// The hint is ignored; the block is _Count * 4U bytes, which afv's limit keeps from wrapping.
    /// </summary>
    public static unsafe CMProcess* agg(uint _Count, CMProcess* hint)
    {
        return (CMProcess*)Module.@new(_Count * 4U);
    }
    public static unsafe void agf(CMProcess* _Ptr, uint _Count, CMProcess* _Val, std.bm* _Al)
    {
        // Constructs exactly _Count copies of the value; a count of 0 writes nothing.
        for (; 0U < _Count; _Count--, _Ptr = (CMProcess*)((long)_Ptr + 4))
        {
            Module.ags(_Al, _Ptr, _Val);
        }
    }
    public static unsafe CMProcess* agl(std.bl.const_iterator _First, std.bl.const_iterator _Last, CMProcess* _Ptr, std.bm* _Al)
    {
        // Copies each element of the range into raw storage and returns one past the last written.
        for (; Module.ahb(&_First, &_Last); Module.aha(&_First), _Ptr = (CMProcess*)((long)_Ptr + 4))
        {
            Module.ags(_Al, _Ptr, Module.agz(&_First));
        }
        return _Ptr;
    }
    /// <summary>
    /// Same as agl for mutable iterators, cast to the const form for the comparison.
    /// </summary>
    public static unsafe CMProcess* agm(std.bl.iterator _First, std.bl.iterator _Last, CMProcess* _Ptr, std.bm* _Al)
    {
        for (; Module.ahb((std.bl.const_iterator*)&_First, (std.bl.const_iterator*)&_Last); Module.ahd(&_First), _Ptr = (CMProcess*)((long)_Ptr + 4))
        {
            Module.ags(_Al, _Ptr, Module.ahc(&_First));
        }
        return _Ptr;
    }
    /// <summary>
    /// Pointer-range copy: constructs each wrapper from _First.._Last into _Ptr onward and returns
    /// the new end; agh forwards here.
    /// </summary>
    public static unsafe CMProcess* ago(CMProcess* _First, CMProcess* _Last, CMProcess* _Ptr, std.bm* _Al)
    {
        for (; (long)_First != (long)_Last; _First = (CMProcess*)((long)_First + 4), _Ptr = (CMProcess*)((long)_Ptr + 4))
        {
            Module.ags(_Al, _Ptr, _First);
        }
        return _Ptr;
    }
    public static unsafe CMProcess* agh(std.bl* b, CMProcess* _First, CMProcess* _Last, CMProcess* _Ptr)
    {
        return Module.ago(_First, _Last, _Ptr, (std.bm*)b);
    }
    /// <summary>
    /// Assigns _Val into every already-constructed element in the range.
    /// </summary>
    public static unsafe void agi(CMProcess* _First, CMProcess* _Last, CMProcess* _Val)
    {
        while ((long)_First != (long)_Last)
        {
            Module.aeg(_First, _Val);
            _First = (CMProcess*)((long)_First + 4);
        }
    }
    /// <summary>
    /// Destroys one element through agq.
    /// </summary>
    public static unsafe void agk(std.bm* b, CMProcess* _Ptr)
    {
        Module.agq(_Ptr);
    }
    /// <summary>
    /// Copies backward by assignment, taking the last source element first, the order that lets
    /// elements shift toward higher addresses within one block; for two elements _Dest moves back 8
    /// bytes and that new start is returned.
    /// </summary>
    public static unsafe CMProcess* agp(CMProcess* _First, CMProcess* _Last, CMProcess* _Dest, _Nonscalar_ptr_iterator_tag tag)
    {
        while ((long)_First != (long)_Last)
        {
            _Last = (CMProcess*)((long)_Last - 4);
            _Dest = (CMProcess*)((long)_Dest - 4);
            Module.aeg(_Dest, _Last);
        }
        return _Dest;
    }
    /// <summary>
    /// Runs the destructor without freeing: flag 0 skips the delete in agr.
    /// </summary>
    public static unsafe void agq(CMProcess* _Ptr)
    {
        Module.agr(_Ptr, 0U);
    }
    /// <summary>
    /// Runs the wrapper destructor, then frees b only when bit 0 of c is set: c = 1 destroys and
    /// deletes, c = 0 destroys only. b is returned either way.
    /// </summary>
    public static unsafe void* agr(CMProcess* b, uint c)
    {
        Module.aer(b);
        if ((c & 1U) != 0U)
        {
            Module.delete(b);
        }
        return (void*)b;
    }
    /// <summary>
    /// Copy-constructs _Val into the slot at _Ptr.
    /// </summary>
    public static unsafe void ags(std.bm* b, CMProcess* _Ptr, CMProcess* _Val)
    {
        Module.agy(_Ptr, _Val);
    }
    public static unsafe void agy(CMProcess* _Ptr, CMProcess* _Val)
    {
        // The placement form of new allocates nothing; a null slot gets no copy.
        void* slot = Module.@new(4U, (void*)_Ptr);
        if (slot != null)
        {
            Module.aef((CMProcess*)slot, _Val);
        }
    }
    public static unsafe _Nonscalar_ptr_iterator_tag agt(std.bl.const_iterator* iterator, CMProcess** pointer)
    {
        _Nonscalar_ptr_iterator_tag result = default(_Nonscalar_ptr_iterator_tag);
        return result;
    }
    public static unsafe _Nonscalar_ptr_iterator_tag agv(std.bl.iterator* iterator, CMProcess** pointer)
    {
        _Nonscalar_ptr_iterator_tag result = default(_Nonscalar_ptr_iterator_tag);
        return result;
    }
    /// <summary>
    /// Dereference: the stored pointer is the current element's address.
    /// </summary>
    public static unsafe CMProcess* agz(std.bl.const_iterator* b)
    {
        return (CMProcess*)*(int*)b;
    }
    /// <summary>
    /// Pre-increment by one 4-byte element; ahd is the mutable form.
    /// </summary>
    public static unsafe std.bl.const_iterator* aha(std.bl.const_iterator* b)
    {
        *(int*)b += 4;
        return b;
    }
    /// <summary>
    /// Inequality of the two iterator addresses, the loop condition in agl and agm.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool ahb(std.bl.const_iterator* b, std.bl.const_iterator* _Right)
    {
        return !Module.ahe(b, _Right);
    }
    public static unsafe CMProcess* ahc(std.bl.iterator* b)
    {
        return Module.agz((std.bl.const_iterator*)b);
    }
    public static unsafe std.bl.iterator* ahd(std.bl.iterator* b)
    {
        *(int*)b += 4;
        return b;
    }
    [SpecialName]
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool ahe(std.bl.const_iterator* b, std.bl.const_iterator* _Right)
    {
        return *(int*)b == *(int*)_Right;
    }
    /// <summary>
    /// Reaches the managed object through zq.
    /// </summary>
    public static unsafe object ahf(CMObject* b)
    {
        return Module.zq(b);
    }
    /// <summary>
    /// The exception, argument-exception and stream-reader readers follow the aed pattern: resolve
    /// through ach and cast.
    /// </summary>
    public static unsafe Exception ahg(CMException* b)
    {
        object target = Module.ach((ObjectRoot*)b);
        return (Exception)target;
    }
    public static unsafe Exception ahh(CMException* b)
    {
        return Module.ahg(b);
    }
    public static unsafe ArgumentException ahi(CMArgumentException* b)
    {
        object target = Module.ach((ObjectRoot*)b);
        return (ArgumentException)target;
    }
    public static unsafe ArgumentException ahj(CMArgumentException* b)
    {
        return Module.ahi(b);
    }
    public static unsafe StreamReader ahk(CMStreamReader* b)
    {
        object target = Module.ach((ObjectRoot*)b);
        return (StreamReader)target;
    }
    public static unsafe StreamReader ahl(CMStreamReader* b)
    {
        return Module.ahk(b);
    }
    /// <summary>
    /// Default constructor: acf gives b a new handle whose target is null.
    /// </summary>
    [SpecialName]
    public static unsafe CMObject* zp(CMObject* b)
    {
        Module.acf((ObjectRoot*)b);
        return b;
    }
    /// <summary>
    /// Copy constructor: b gets its own new handle to o's target, so b and o hold separate handles
    /// to one object.
    /// </summary>
    [SpecialName]
    public static unsafe CMObject* zp(CMObject* b, CMObject* o)
    {
        Module.acf((ObjectRoot*)b, (ObjectRoot*)o);
        return b;
    }
    /// <summary>
    /// Assignment: retargets b's existing handle through ahx instead of allocating another.
    /// </summary>
    public static unsafe CMObject* ahm(CMObject* b, CMObject* r)
    {
        Module.ahx((ObjectRoot*)b, (ObjectRoot*)r);
        return b;
    }
    /// <summary>
    /// Returns 1 when b's object reports Equals with r's object, else 0; b's Equals override
    /// decides.
    /// </summary>
    [SpecialName]
    public static unsafe int ahn(CMObject* b, CMObject* r)
    {
        bool equal = Module.ahf(b).Equals(Module.zq(r));
        return equal ? 1 : 0;
    }
    public static unsafe ATL.CString* aho(CMObject* b, ATL.CString* c)
    {
        Module.ads(c, Module.ahf(b).ToString());
        return c;
    }
    /// <summary>
    /// Short runtime type name, without namespace.
    /// </summary>
    public static unsafe ATL.CString* ahp(CMObject* b, ATL.CString* c)
    {
        Module.ads(c, Module.ahf(b).GetType().Name);
        return c;
    }
    /// <summary>
    /// Returns 1 when the wrapped object is null, as after default construction by zp.
    /// </summary>
    public static unsafe int ahq(CMObject* b)
    {
        bool isNull = Module.ach((ObjectRoot*)b) == null;
        return isNull ? 1 : 0;
    }
    /// <summary>
    /// Exception getters, each copying one string property into c.
    /// </summary>
    public static unsafe ATL.CString* ahr(CMException* b, ATL.CString* c)
    {
        Module.ads(c, Module.ahh(b).HelpLink);
        return c;
    }
    public static unsafe ATL.CString* ahs(CMException* b, ATL.CString* c)
    {
        Module.ads(c, Module.ahh(b).Message);
        return c;
    }
    public static unsafe ATL.CString* aht(CMException* b, ATL.CString* c)
    {
        Module.ads(c, Module.ahh(b).Source);
        return c;
    }
    public static unsafe ATL.CString* ahu(CMArgumentException* b, ATL.CString* c)
    {
        Module.ads(c, Module.ahj(b).Message);
        return c;
    }
    public static unsafe ATL.CString* ahv(CMArgumentException* b, ATL.CString* c)
    {
        Module.ads(c, Module.ahj(b).ParamName);
        return c;
    }
    /// <summary>
    /// ReadToEnd returns everything from the current position on; on a process output stream it
    /// returns only once the process closes that stream.
    /// </summary>
    public static unsafe ATL.CString* ahw(CMStreamReader* b, ATL.CString* c)
    {
        Module.ads(c, Module.ahl(b).ReadToEnd());
        return c;
    }
    /// <summary>
    /// Allocates a normal GCHandle with a null target and stores its IntPtr value as a 32-bit int
    /// in b's first 4 bytes.
    /// </summary>
    [SpecialName]
    public static unsafe ObjectRoot* acf(ObjectRoot* b)
    {
        int handle = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt32();
        *(int*)b = handle;
        return b;
    }
    /// <summary>
    /// Reads r's stored handle value, looks up its target and allocates a second handle to that
    /// same object.
    /// </summary>
    [SpecialName]
    public static unsafe ObjectRoot* acf(ObjectRoot* b, ObjectRoot* r)
    {
        int handle = GCHandle.ToIntPtr(GCHandle.Alloc(GCHandle.FromIntPtr(new IntPtr(*(int*)r)).Target)).ToInt32();
        *(int*)b = handle;
        return b;
    }
    /// <summary>
    /// No handle is allocated: the one already stored in b is reused and only its target changes,
    /// so b must have been constructed first.
    /// </summary>
    public static unsafe ObjectRoot* ahx(ObjectRoot* b, ObjectRoot* r)
    {
        object target = null;
        target = Module.ach(r);
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)b));
        gcHandle.Target = target;
        return b;
    }
    /// <summary>
    /// MDM readers resolve the stored handle through the root helpers ajd to ajh and return the
    /// managed object.
    /// </summary>
    public static unsafe MDMLib.MDMObject ahy(CMMDMObject* b)
    {
        return Module.ajd((MDMObjectRoot*)b);
    }
    public static unsafe MDMLib.MDMObject ahz(CMMDMObject* b)
    {
        return Module.ahy(b);
    }
    public static unsafe MDMLib.Variable aia(CMVariable* b)
    {
        return Module.aje((VariableRoot*)b);
    }
    public static unsafe MDMLib.Variable aib(CMVariable* b)
    {
        return Module.aia(b);
    }
    /// <summary>
    /// Each construction allocates a new handle for o through acm; aiw relies on this to fill the
    /// caller's instance wrapper.
    /// </summary>
    [SpecialName]
    public static unsafe CMVariableInstance* aaf(CMVariableInstance* b, MDMLib.VariableInstance o)
    {
        Module.acm((VariableInstanceRoot*)b, o);
        return b;
    }
    [SpecialName]
    public static unsafe CMVariable* aae(CMVariable* b, MDMLib.Variable o)
    {
        Module.ack((VariableRoot*)b, o);
        return b;
    }
    public static unsafe MDMLib.VariableInstance aic(CMVariableInstance* b)
    {
        return Module.ajf((VariableInstanceRoot*)b);
    }
    public static unsafe MDMLib.VariableInstance aid(CMVariableInstance* b)
    {
        return Module.aic(b);
    }
    [SpecialName]
    public static unsafe CMVariables* aag(CMVariables* b, MDMLib.Variables o)
    {
        Module.aco((VariablesRoot*)b, o);
        return b;
    }
    public static unsafe MDMLib.Variables aie(CMVariables* b)
    {
        return Module.ajg((VariablesRoot*)b);
    }
    public static unsafe MDMLib.Variables aif(CMVariables* b)
    {
        return Module.aie(b);
    }
    public static unsafe MDMLib.Document aig(CMDocument* b)
    {
        return Module.ajh((DocumentRoot*)b);
    }
    public static unsafe MDMLib.Document aih(CMDocument* b)
    {
        return Module.aig(b);
    }
    /// <summary>
    /// Another stateless init pair: the constructor returns its pointer and aij does nothing.
    /// </summary>
    [SpecialName]
    public static unsafe MDMLibWrapInit* aii(MDMLibWrapInit* b)
    {
        return b;
    }
    public static unsafe void aij(MDMLibWrapInit* b)
    {
    }
    /// <summary>
    /// Variable getters cast to the IVariable interface before reading.
    /// </summary>
    public static unsafe ATL.CString* ail(CMVariable* b, ATL.CString* c)
    {
        Module.ads(c, ((MDMLib.IVariable)Module.aib(b)).Name);
        return c;
    }
    /// <summary>
    /// The DataType enum value is returned as its int.
    /// </summary>
    public static unsafe int aim(CMVariable* b)
    {
        return (int)((MDMLib.IVariable)Module.aib(b)).DataType;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool ain(CMVariable* b)
    {
        return ((MDMLib.IVariable)Module.aib(b)).IsSystem;
    }
    public static unsafe ATL.CString* aio(CMVariableInstance* b, ATL.CString* c)
    {
        Module.ads(c, ((MDMLib.IVariableInstance)Module.aid(b)).Name);
        return c;
    }
    public static unsafe ATL.CString* aip(CMVariableInstance* b, ATL.CString* c)
    {
        Module.ads(c, ((MDMLib.IVariableInstance)Module.aid(b)).FullName);
        return c;
    }
    public static unsafe int aiq(CMVariableInstance* b)
    {
        return (int)((MDMLib.IVariableInstance)Module.aid(b)).DataType;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool air(CMVariableInstance* b)
    {
        return ((MDMLib.IVariableInstance)Module.aid(b)).IsSystem;
    }
    public static unsafe int ais(CMVariableInstance* b)
    {
        return (int)((MDMLib.IVariableInstance)Module.aid(b)).SourceType;
    }
    public static unsafe int ait(CMVariableInstance* b)
    {
        return (int)((MDMLib.IVariableInstance)Module.aid(b)).UsageType;
    }
    /// <summary>
    /// Boxes the int index as object for the Variables indexer and wraps the returned instance in
    /// c, which the caller releases with aix.
    /// </summary>
    public static unsafe CMVariableInstance* aiw(CMVariables* b, CMVariableInstance* c, int i)
    {
        object index = i;
        Module.aaf(c, ((MDMLib.IVariables)Module.aif(b))[index]);
        return c;
    }
    public static unsafe void aix(CMVariableInstance* b)
    {
        Module.acn((VariableInstanceRoot*)b);
    }
    public static unsafe void aiz(CMVariables* b)
    {
        Module.acq((VariablesRoot*)b);
    }
    /// <summary>
    /// True only when bbe reports 0 for the two strings.
    /// </summary>
    [SpecialName]
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool ajc(ATL.CString* str1, sbyte* psz2)
    {
        return Module.bbe(str1, psz2) == 0;
    }
    /// <summary>
    /// Reads the handle value from b's first 4 bytes and casts its target; a target of another type
    /// throws InvalidCastException.
    /// </summary>
    public static unsafe MDMObject ajd(MDMObjectRoot* b)
    {
        object target = GCHandle.FromIntPtr(new IntPtr(*(int*)b)).Target;
        return (MDMObject)target;
    }
    public static unsafe MDMLib.Variable aje(VariableRoot* b)
    {
        object target = GCHandle.FromIntPtr(new IntPtr(*(int*)b)).Target;
        return (MDMLib.Variable)target;
    }
    /// <summary>
    /// Each call allocates a new handle holding t and overwrites b's first 4 bytes; ack and aco do
    /// the same for variables and collections.
    /// </summary>
    [SpecialName]
    public static unsafe VariableInstanceRoot* acm(VariableInstanceRoot* b, MDMLib.VariableInstance t)
    {
        int handle = GCHandle.ToIntPtr(GCHandle.Alloc(t)).ToInt32();
        *(int*)b = handle;
        return b;
    }
    [SpecialName]
    public static unsafe VariableRoot* ack(VariableRoot* b, MDMLib.Variable t)
    {
        int handle = GCHandle.ToIntPtr(GCHandle.Alloc(t)).ToInt32();
        *(int*)b = handle;
        return b;
    }
    public static unsafe MDMLib.VariableInstance ajf(VariableInstanceRoot* b)
    {
        object target = GCHandle.FromIntPtr(new IntPtr(*(int*)b)).Target;
        return (MDMLib.VariableInstance)target;
    }
    [SpecialName]
    public static unsafe VariablesRoot* aco(VariablesRoot* b, MDMLib.Variables t)
    {
        int handle = GCHandle.ToIntPtr(GCHandle.Alloc(t)).ToInt32();
        *(int*)b = handle;
        return b;
    }
    public static unsafe MDMLib.Variables ajg(VariablesRoot* b)
    {
        object target = GCHandle.FromIntPtr(new IntPtr(*(int*)b)).Target;
        return (MDMLib.Variables)target;
    }
    public static unsafe MDMLib.Document ajh(DocumentRoot* b)
    {
        object target = GCHandle.FromIntPtr(new IntPtr(*(int*)b)).Target;
        return (MDMLib.Document)target;
    }
    /// <summary>
    /// Stateless init pair, like aek and ael.
    /// </summary>
    [SpecialName]
    public static unsafe MRGeneral* aji(MRGeneral* b)
    {
        return b;
    }
    public static unsafe void ajj(MRGeneral* b)
    {
    }
    /// <summary>
    /// The ArgumentException wrapper is built by the exception-base constructor zr.
    /// </summary>
    [SpecialName]
    public static unsafe CMArgumentException* zt(CMArgumentException* b, ArgumentException o)
    {
        Module.zr((CMException*)b, o);
        return b;
    }
    /// <summary>
    /// Data link helper readers, through ajv.
    /// </summary>
    public static unsafe DataLinkHelperClass ajl(CMDataLinkHelperClass* b)
    {
        return Module.ajv((DataLinkHelperClassRoot*)b);
    }
    public static unsafe DataLinkHelperClass ajm(CMDataLinkHelperClass* b)
    {
        return Module.ajl(b);
    }
    [SpecialName]
    public static unsafe CMROLEDBLibWrapInit* ajn(CMROLEDBLibWrapInit* b)
    {
        return b;
    }
    public static unsafe void ajo(CMROLEDBLibWrapInit* b)
    {
    }
    /// <summary>
    /// Destructor through the exception-base routine zu.
    /// </summary>
    public static unsafe void ajr(CMArgumentException* b)
    {
        Module.zu((CMException*)b);
    }
    /// <summary>
    /// This root's lifecycle: ajs allocates a handle with a null target, aju sets its target, ajv
    /// reads it, and ajt frees it.
    /// </summary>
    [SpecialName]
    public static unsafe DataLinkHelperClassRoot* ajs(DataLinkHelperClassRoot* b)
    {
        int handle = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt32();
        *(int*)b = handle;
        return b;
    }
    /// <summary>
    /// Must be the last call on b: the handle is freed and the slot set to 0.
    /// </summary>
    public static unsafe void ajt(DataLinkHelperClassRoot* b)
    {
        GCHandle.FromIntPtr(new IntPtr(*(int*)b)).Free();
        *(int*)b = 0;
    }
    public static unsafe DataLinkHelperClassRoot* aju(DataLinkHelperClassRoot* b, DataLinkHelperClass t)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)b));
        gcHandle.Target = t;
        return b;
    }
    public static unsafe DataLinkHelperClass ajv(DataLinkHelperClassRoot* b)
    {
        object target = GCHandle.FromIntPtr(new IntPtr(*(int*)b)).Target;
        return (DataLinkHelperClass)target;
    }
    /// <summary>
    /// Sentry destructors forward to their base-class routines alx and ama.
    /// </summary>
    public static unsafe void ajw(std.cf.sentry* b)
    {
        Module.alx((std.cf._Sentry_base*)b);
    }
    public static unsafe void ajx(std.cg.sentry* b)
    {
        Module.ama((std.cg._Sentry_base*)b);
    }
}
