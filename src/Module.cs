/*
 * Provides unsafe helpers behind a set of wrapper structs around COM and .NET objects, plus small
 * routines for memory, string conversion and raising errors. Each *Root struct stores a GCHandle
 * as a 32-bit int in its first field. A constructor allocates the handle, a getter reads its
 * Target, and a releaser frees it and zeroes the slot. The CM* copy functions read the source
 * wrapper's object through its getter and allocate a fresh handle in the destination, so the
 * source and the copy are released separately. CTempBuffer and CW2A use a 128-byte inline buffer
 * and switch to malloc'd storage for larger sizes, and failures go through yx, which throws.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using ATL;
using ATL._ATL_SAFE_ALLOCA_IMPL;
using std;

namespace Anonymous;

static partial class Module
{
	/// <summary>
	/// Allocates nBytes with malloc and returns the block, or null when malloc fails; adr checks
	/// for null and raises out-of-memory.
	/// </summary>
	public static unsafe void* yq(uint nBytes)
	{
		void* functionReturnValue = default(void*);
		void* p = default(void*);
		p = malloc(nBytes);
		functionReturnValue = p;
		return functionReturnValue;
	}

	/// <summary>
	/// Releases a block from yq through free; adn uses it to drop a CTempBuffer's heap storage.
	/// </summary>
	public static unsafe void yr(void* p)
	{
		free(p);
	}

	/// <summary>
	/// Stores pNew into *pp through the 32-bit InterlockedExchange and returns the value that was
	/// there before; yz uses it to publish the function pointer it picks.
	/// </summary>
	public static unsafe void* InterlockedExchangePointer(void** pp, void* pNew)
	{
		void* functionReturnValue = default(void*);
		int oldp = default(int);
		oldp = InterlockedExchange((int*) pp, pNew);
		functionReturnValue = (void*) oldp;
		return functionReturnValue;
	}

	/// <summary>
	/// Returns 3; aca passes this value as the code page for the conversion in ado.
	/// </summary>
	public static uint yu()
	{
		uint functionReturnValue = 0;
		int hr = 0;
		hr = 3;
		functionReturnValue = (uint) hr;
		return functionReturnValue;
	}

	/// <summary>
	/// Turns an HRESULT into an exception. E_OUTOFMEMORY becomes an MFC memory exception, and any
	/// other value, zero included, becomes an OLE exception carrying hr. Callers such as adr and
	/// ado rely on this call not returning.
	/// </summary>
	public static void yx(int hr)
	{
		if (hr == unchecked((int) E_OUTOFMEMORY))
		{
			AfxThrowMemoryException();
		}
		else
		{
			AfxThrowOleException(hr);
		}
	}

	/// <summary>
	/// Raises the calling thread's last Win32 error as an exception, so it has to run right after
	/// the failing call, before anything else changes the last error.
	/// </summary>
	public static void yy()
	{
		int hr = 0;
		uint dwLastError = 0;
		
		dwLastError = GetLastError();
		if (dwLastError != 0)
		{
			// Builds the HRESULT from the low 16 bits of the error, the Win32 facility shifted
			// into bit 16 and up, and the failure bit; for example, error 5 gives 0x80070005.
			hr = unchecked((int) ((dwLastError & 0xffff) | ((uint) FACILITY_WIN32 << 16) | 0x80000000u));
		}
		else
		{
			// When no error is recorded, 0 is still handed to yx, which takes its OLE-exception
			// branch.
			hr = 0;
		}
		yx(hr);
	}

	/// <summary>
	/// Stores one of two function pointers in *ppThunk, depending on whether the OS reports itself
	/// as Windows 9x. Detection runs only while bit 1 of g_nWinVersion is clear; once it has
	/// succeeded, later calls go straight to the exchange using the cached g_bWin95.
	/// </summary>
	public static unsafe void yz(void** ppThunk, void* pfnWin9x, void* pfnNT)
	{
		if ((g_nWinVersion & 1u) == 0)
		{
			// The flag is set before detection runs; the finally block clears it again if
			// detection does not finish, so a later call retries.
			g_nWinVersion |= 1u;
			bool pCatchActive2 = false;
			try
			{
				{
					bool isWin9x = default(bool);
					// GetVersion sets its high bit on Windows 9x-family systems, so a clear bit
					// selects the NT pointer.
					if ((GetVersion() & 0x80000000) == 0)
						isWin9x = false;
					else
						isWin9x = true;
					g_bWin95 = isWin9x;
				}

				// This line is reached only when detection completed; the finally block checks it
				// to decide whether to keep the flag.
				pCatchActive2 = true;
			}
			finally
			{
				if (!pCatchActive2)
				{
					g_nWinVersion &= ~1u;
				}
			}
		}
		// Runs on every call, including calls that skipped detection, and reads the cached
		// g_bWin95.
		InterlockedExchangePointer(ppThunk,
		                           g_bWin95
		                           ? pfnWin9x
		                           : pfnNT);
	}

	/// <summary>
	/// Copies the 64-bit span value from span into __result and returns __result, as a copy
	/// constructor does.
	/// </summary>
	public static unsafe CFileTimeSpan* zm(CFileTimeSpan* __result, CFileTimeSpan* span)
	{
        *(long*)__result = span->m_span;
		return __result;
	}

	/// <summary>
	/// Initialises the CString stored 20 bytes into __result through bat and returns __result.
	/// </summary>
	public static unsafe CArchive* zn(CArchive* __result, CArchive* arSrc)
	{
        bat((ATL.CString*) (((byte*) __result) + 20));
		return __result;
	}

	/// <summary>
	/// Leaves __result as it is and returns it.
	/// </summary>
	public static unsafe CDumpContext* zo(CDumpContext* __result, CDumpContext* dcSrc)
	{
		return __result;
	}

	/// <summary>
	/// Wraps o: acf allocates a GCHandle for o and stores the handle in the first field of
	/// __result. The handle keeps o alive until zs frees it.
	/// </summary>
	public static unsafe CMObject* zp(CMObject* __result, object o)
	{
		acf((ObjectRoot*) __result, o);
		return __result;
	}

	/// <summary>
	/// Returns the object held by this wrapper's handle, read through ach.
	/// </summary>
	public static unsafe object zq(CMObject* __this)
	{
		object functionReturnValue = default(object);
		
		functionReturnValue = ach((ObjectRoot*) __this);
		
		return functionReturnValue;
	}

	/// <summary>
	/// Copies an exception wrapper by running the base wrapper's zp on __result.
	/// </summary>
	public static unsafe CMException* zr(CMException* __result, CMException* o)
	{
		zp((CMObject*) __result,
		   (CMObject*) o);
		return __result;
	}

	/// <summary>
	/// Wraps a managed Exception in a new handle through zp.
	/// </summary>
	public static unsafe CMException* zr(CMException* __result, Exception o)
	{
		zp((CMObject*) __result,
		   (object) o);
		return __result;
	}

	/// <summary>
	/// Frees the wrapper's handle through acg, which also zeroes the slot.
	/// </summary>
	public static unsafe void zs(CMObject* __this)
	{
		acg((ObjectRoot*) __this);
	}

	/// <summary>
	/// An argument-exception copy goes through the CMException copy, which ends in zp.
	/// </summary>
	public static unsafe CMArgumentException* zt(CMArgumentException* __result, CMArgumentException* o)
	{
		zr((CMException*) __result, (CMException*) o);
		return __result;
	}

	/// <summary>
	/// Releases through the base wrapper chain, ending in zs.
	/// </summary>
	public static unsafe void zu(CMException* __this)
	{
		zs((CMObject*) __this);
	}

	/// <summary>
	/// Copies through zp on the base layout; CMComponent and CMTextReader copies reach zp through
	/// here.
	/// </summary>
	public static unsafe CMMarshalByRefObject* zv(CMMarshalByRefObject* __result, CMMarshalByRefObject* o)
	{
		zp((CMObject*) __result,
		   (CMObject*) o);
		return __result;
	}

	/// <summary>
	/// Copies through zp, like the other base wrappers.
	/// </summary>
	public static unsafe CMMarshalByValueComponent* zw(CMMarshalByValueComponent* __result, CMMarshalByValueComponent* o)
	{
		zp((CMObject*) __result,
		   (CMObject*) o);
		return __result;
	}

	/// <summary>
	/// A CMComponent copy passes through zv and then zp.
	/// </summary>
	public static unsafe CMComponent* zx(CMComponent* __result, CMComponent* o)
	{
		zv((CMMarshalByRefObject*) __result,
		   (CMMarshalByRefObject*) o);
		return __result;
	}

	/// <summary>
	/// Releases through zs.
	/// </summary>
	public static unsafe void zy(CMMarshalByRefObject* __this)
	{
		zs((CMObject*) __this);
	}

	/// <summary>
	/// A CMTextReader copy goes through zv and then zp; the CMStreamReader copy in aaa adds one
	/// more level on top of this.
	/// </summary>
	public static unsafe CMTextReader* zz(CMTextReader* __result, CMTextReader* o)
	{
		zv((CMMarshalByRefObject*) __result,
		   (CMMarshalByRefObject*) o);
		return __result;
	}

	public static unsafe CMStreamReader* aaa(CMStreamReader* __result, CMStreamReader* o)
	{
		zz((CMTextReader*) __result, (CMTextReader*) o);
		return __result;
	}

	/// <summary>
	/// The release chain runs from aab to zy to zs.
	/// </summary>
	public static unsafe void aab(CMTextReader* __this)
	{
		zy((CMMarshalByRefObject*) __this);
	}

	/// <summary>
	/// Copies an event-args wrapper through zp.
	/// </summary>
	public static unsafe CMEventArgs* aac(CMEventArgs* __result, CMEventArgs* o)
	{
		zp((CMObject*) __result,
		   (CMObject*) o);
		return __result;
	}

	/// <summary>
	/// Creates the wrapper from an MDMObject through aci, which allocates a handle to it.
	/// </summary>
	public static unsafe CMMDMObject* aad(CMMDMObject* __result, MDMLib.MDMObject o)
	{
		aci((MDMObjectRoot*) __result, o);
		return __result;
	}

	/// <summary>
	/// This overload gives the copy a handle of its own to o's object.
	/// </summary>
	public static unsafe CMMDMObject* aad(CMMDMObject* __result, CMMDMObject* o)
	{
		aci((MDMObjectRoot*) __result, ahz(o));
		return __result;
	}

	/// <summary>
	/// Copies a variable wrapper by handing aib(o) to ack on the destination.
	/// </summary>
	public static unsafe CMVariable* aae(CMVariable* __result, CMVariable* o)
	{
		ack((VariableRoot*) __result, aib(o));
		return __result;
	}

	/// <summary>
	/// Copies a variable-instance wrapper by handing aid(o) to acm on the destination.
	/// </summary>
	public static unsafe CMVariableInstance* aaf(CMVariableInstance* __result, CMVariableInstance* o)
	{
		acm((VariableInstanceRoot*) __result, aid(o));
		return __result;
	}

	/// <summary>
	/// Copies a variables wrapper by handing aif(o) to aco on the destination.
	/// </summary>
	public static unsafe CMVariables* aag(CMVariables* __result, CMVariables* o)
	{
		aco((VariablesRoot*) __result, aif(o));
		return __result;
	}

	/// <summary>
	/// Copies a document wrapper by passing aih(o) to DocumentRootConstruct on the destination.
	/// </summary>
	public static unsafe CMDocument* aah(CMDocument* __result, CMDocument* o)
	{
		DocumentRootConstruct((DocumentRoot*) __result, aih(o));
		return __result;
	}

	/// <summary>
	/// Wraps a COM Column in a fresh handle through act; abi releases it.
	/// </summary>
	public static unsafe CMColumn* aai(CMColumn* __result, CDSCLib.Column o)
	{
		act((ColumnRoot*) __result, o);
		return __result;
	}

	/// <summary>
	/// Reads the Column back from the handle through acv, which casts the handle's Target.
	/// </summary>
	public static unsafe CDSCLib.Column aaj(CMColumn* __this)
	{
		CDSCLib.Column functionReturnValue = null;
		
		functionReturnValue = acv((ColumnRoot*) __this);
		
		return functionReturnValue;
	}

	/// <summary>
	/// Forwards to aaj; both the copy constructor and the property readers go through this
	/// accessor.
	/// </summary>
	public static unsafe CDSCLib.Column aak(CMColumn* __this)
	{
		CDSCLib.Column functionReturnValue = null;
		
		functionReturnValue = aaj(__this);
		
		return functionReturnValue;
	}

	/// <summary>
	/// Reads o's Column and allocates a second handle to the same object in __result, so the source
	/// and the copy are each released with abi.
	/// </summary>
	public static unsafe CMColumn* aai(CMColumn* __result, CMColumn* o)
	{
		act((ColumnRoot*) __result, aak(o));
		return __result;
	}

	/// <summary>
	/// Wraps a COM DataBinding in a fresh handle through acw; abl releases it.
	/// </summary>
	public static unsafe CMDataBinding* aal(CMDataBinding* __result, CDSCLib.DataBinding o)
	{
		acw((DataBindingRoot*) __result, o);
		return __result;
	}

	/// <summary>
	/// Reads the DataBinding back through acy.
	/// </summary>
	public static unsafe CDSCLib.DataBinding aam(CMDataBinding* __this)
	{
		CDSCLib.DataBinding functionReturnValue = null;
		
		functionReturnValue = acy((DataBindingRoot*) __this);
		
		return functionReturnValue;
	}

	public static unsafe CDSCLib.DataBinding aan(CMDataBinding* __this)
	{
		CDSCLib.DataBinding functionReturnValue = null;
		
		functionReturnValue = aam(__this);
		
		return functionReturnValue;
	}

	/// <summary>
	/// Gives the destination its own handle to the binding that o holds.
	/// </summary>
	public static unsafe CMDataBinding* aal(CMDataBinding* __result, CMDataBinding* o)
	{
		acw((DataBindingRoot*) __result, aan(o));
		return __result;
	}

	/// <summary>
	/// Wraps a COM DataBindings collection through acz; abn releases it.
	/// </summary>
	public static unsafe CMDataBindings* aao(CMDataBindings* __result, CDSCLib.DataBindings o)
	{
		acz((DataBindingsRoot*) __result, o);
		return __result;
	}

	public static unsafe CDSCLib.DataBindings aap(CMDataBindings* __this)
	{
		CDSCLib.DataBindings functionReturnValue = null;
		
		functionReturnValue = adb((DataBindingsRoot*) __this);
		
		return functionReturnValue;
	}

	public static unsafe CDSCLib.DataBindings aaq(CMDataBindings* __this)
	{
		CDSCLib.DataBindings functionReturnValue = null;
		
		functionReturnValue = aap(__this);
		
		return functionReturnValue;
	}

	/// <summary>
	/// Gives the destination its own handle to o's collection.
	/// </summary>
	public static unsafe CMDataBindings* aao(CMDataBindings* __result, CMDataBindings* o)
	{
		acz((DataBindingsRoot*) __result, aaq(o));
		return __result;
	}

	/// <summary>
	/// Wraps a COM Command through adc; abq releases it.
	/// </summary>
	public static unsafe CMCommand* aar(CMCommand* __result, CDSCLib.Command o)
	{
		adc((CommandRoot*) __result, o);
		return __result;
	}

	public static unsafe CDSCLib.Command aas(CMCommand* __this)
	{
		CDSCLib.Command functionReturnValue = null;
		
		functionReturnValue = adf((CommandRoot*) __this);
		
		return functionReturnValue;
	}

	public static unsafe CDSCLib.Command aat(CMCommand* __this)
	{
		CDSCLib.Command functionReturnValue = null;
		
		functionReturnValue = aas(__this);
		
		return functionReturnValue;
	}

	/// <summary>
	/// Gives the destination its own handle to o's Command.
	/// </summary>
	public static unsafe CMCommand* aar(CMCommand* __result, CMCommand* o)
	{
		adc((CommandRoot*) __result, aat(o));
		return __result;
	}

	/// <summary>
	/// Wraps a COM Commands collection through adg; abs releases it.
	/// </summary>
	public static unsafe CMCommands* aau(CMCommands* __result, CDSCLib.Commands o)
	{
		adg((CommandsRoot*) __result, o);
		return __result;
	}

	public static unsafe CDSCLib.Commands aav(CMCommands* __this)
	{
		CDSCLib.Commands functionReturnValue = null;
		
		functionReturnValue = adi((CommandsRoot*) __this);
		
		return functionReturnValue;
	}

	public static unsafe CDSCLib.Commands aaw(CMCommands* __this)
	{
		CDSCLib.Commands functionReturnValue = null;
		
		functionReturnValue = aav(__this);
		
		return functionReturnValue;
	}

	/// <summary>
	/// Gives the destination its own handle to o's collection.
	/// </summary>
	public static unsafe CMCommands* aau(CMCommands* __result, CMCommands* o)
	{
		adg((CommandsRoot*) __result, aaw(o));
		return __result;
	}

	/// <summary>
	/// Reads the Source through adl.
	/// </summary>
	public static unsafe CDSCLib.Source aax(CMSource* __this)
	{
		CDSCLib.Source functionReturnValue = null;
		
		functionReturnValue = adl((SourceRoot*) __this);
		
		return functionReturnValue;
	}

	public static unsafe CDSCLib.Source aay(CMSource* __this)
	{
		CDSCLib.Source functionReturnValue = null;
		
		functionReturnValue = aax(__this);
		
		return functionReturnValue;
	}

	/// <summary>
	/// Copies a source wrapper by giving SourceRootConstruct the Source read from o through aay.
	/// </summary>
	public static unsafe CMSource* aaz(CMSource* __result, CMSource* o)
	{
		SourceRootConstruct((SourceRoot*) __result, aay(o));
		return __result;
	}

	/// <summary>
	/// Initialisation needs no state: this constructor returns __result as it is, and abb does
	/// nothing.
	/// </summary>
	public static unsafe CDSCLibWrapInit* aba(CDSCLibWrapInit* __result)
	{
		return __result;
	}

	public static unsafe void abb(CDSCLibWrapInit* __this)
	{
	}

	/// <summary>
	/// Reads the Type property through the IColumn interface and returns the enum's numeric value.
	/// </summary>
	public static unsafe int abc(CMColumn* __this)
	{
		int functionReturnValue = 0;
		CDSCLib.DataTypeConstants dataType = default(CDSCLib.DataTypeConstants);
		
		dataType = ((CDSCLib.IColumn) (aak(__this))).Type;
		
		functionReturnValue = (int) dataType;
		
		return functionReturnValue;
	}

	/// <summary>
	/// Frees the MDMObject handle through acj, which zeroes the slot.
	/// </summary>
	public static unsafe void abe(CMMDMObject* __this)
	{
		acj((MDMObjectRoot*) __this);
	}

	/// <summary>
	/// Writes the binding's Name into the caller's CString through ads and returns that same
	/// pointer, so the string's storage belongs to the caller.
	/// </summary>
	public static unsafe ATL.CString* abg(CMDataBinding* __this,
	                                      ATL.CString* pString)
	{
		ads(pString,
		    ((CDSCLib.IDataBinding) (aan(__this))).Name);
		
		return pString;
	}

	/// <summary>
	/// Fills the caller's pColumn with a new wrapper around the binding's Column; the caller
	/// releases it with abi.
	/// </summary>
	public static unsafe CMColumn* abh(CMDataBinding* __this,
	                                   CMColumn* pColumn)
	{
		aai((CMColumn*) (pColumn),
		    ((CDSCLib.IDataBinding) (aan(__this))).Column);
		
		return pColumn;
	}

	public static unsafe void abi(CMColumn* __this)
	{
		acu((ColumnRoot*) __this);
	}

	/// <summary>
	/// Returns Count from the wrapped COM collection.
	/// </summary>
	public static unsafe int abj(CMDataBindings* __this)
	{
		int functionReturnValue = 0;
		
		functionReturnValue = ((CDSCLib.IDataBindings) (aaq(__this))).Count;
		
		return functionReturnValue;
	}

	/// <summary>
	/// The COM indexer takes its key as an object, so i is boxed first; the collection decides
	/// whether indexes start at 0 or 1. The result goes into pDataBinding, which the caller
	/// releases with abl.
	/// </summary>
	public static unsafe CMDataBinding* abk(CMDataBindings* __this,
	                                        CMDataBinding* pDataBinding,
	                                        int i)
	{
		object index = null;
		index = i;
		
		aal((CMDataBinding*) (pDataBinding),
		    ((CDSCLib.IDataBindings) (aaq(__this)))[index]);
		
		return pDataBinding;
	}

	public static unsafe void abl(CMDataBinding* __this)
	{
		acx((DataBindingRoot*) __this);
	}

	/// <summary>
	/// Wraps the command's DataBindings in pDataBindings; the caller releases it with abn.
	/// </summary>
	public static unsafe CMDataBindings* abm(CMCommand* __this, CMDataBindings* pDataBindings)
	{
		aao((CMDataBindings*) (pDataBindings),
		    ((CDSCLib.ICommand) (aat(__this))).DataBindings);
		
		return pDataBindings;
	}

	public static unsafe void abn(CMDataBindings* __this)
	{
		ada((DataBindingsRoot*) __this);
	}

	/// <summary>
	/// Returns Count from the wrapped Commands collection.
	/// </summary>
	public static unsafe int abo(CMCommands* __this)
	{
		int functionReturnValue = 0;
		
		functionReturnValue = ((CDSCLib.ICommands) (aaw(__this))).Count;
		
		return functionReturnValue;
	}

	/// <summary>
	/// Follows the same pattern as abk: the boxed index goes to the COM indexer, and the caller
	/// releases pCommand with abq.
	/// </summary>
	public static unsafe CMCommand* abp(CMCommands* __this,
	                                    CMCommand* pCommand,
	                                    int i)
	{
		object index = null;
		index = i;
		
		aar((CMCommand*) (pCommand),
		    ((CDSCLib.ICommands) (aaw(__this)))[index]);
		
		return pCommand;
	}

	public static unsafe void abq(CMCommand* __this)
	{
		ade((CommandRoot*) __this);
	}

	/// <summary>
	/// Wraps the source's Commands in pCommands; the caller releases it with abs.
	/// </summary>
	public static unsafe CMCommands* abr(CMSource* __this, CMCommands* pCommands)
	{
		aau((CMCommands*) (pCommands),
		    ((CDSCLib.ISource) (aay(__this))).Commands);
		
		return pCommands;
	}

	public static unsafe void abs(CMCommands* __this)
	{
		adh((CommandsRoot*) __this);
	}

	/// <summary>
	/// Sets m_nUsed to zero on the f at __result, which gives it an empty starting state.
	/// </summary>
	public static unsafe f* abt(f* __result)
	{
        __result->m_nUsed = 0;
		return __result;
	}

	/// <summary>
	/// Starts the buffer with a zero storage pointer; abz or adm must run before aby returns usable
	/// memory.
	/// </summary>
	public static unsafe CTempBuffer* abw(CTempBuffer* __result)
	{
        __result->m_pStorage = 0;
		return __result;
	}

	/// <summary>
	/// Frees storage only when it is not the inline m_pBuffer, because the inline buffer lives
	/// inside the struct itself.
	/// </summary>
	public static unsafe void abx(CTempBuffer* __this)
	{
        if (__this->m_pStorage != unchecked((int) &__this->m_pBuffer))
        {
            adn(__this);
        }
	}

	/// <summary>
	/// Returns the current storage, inline or heap, without allocating anything.
	/// </summary>
	public static unsafe sbyte* aby(CTempBuffer* __this)
	{
		sbyte* functionReturnValue = default(sbyte*);
        functionReturnValue = (sbyte*) __this->m_pStorage;
		return functionReturnValue;
	}

	/// <summary>
	/// Sizes the buffer for nElements through adm and returns the storage; the count is taken as
	/// bytes.
	/// </summary>
	public static unsafe sbyte* abz(CTempBuffer* __this, uint nElements)
	{
		sbyte* functionReturnValue = default(sbyte*);
		sbyte* storage = default(sbyte*);
		storage = adm(__this, nElements);
		functionReturnValue = storage;
		return functionReturnValue;
	}

	/// <summary>
	/// Points storage at the inline buffer first, so that ado has a target for short strings, then
	/// converts psz with code page yu().
	/// </summary>
	public static unsafe CW2A* aca(CW2A* __result, ushort* psz)
	{
		__result->m_pStorage = (int) &__result->m_pBuffer;
		ado(__result, psz, yu());
		return __result;
	}

	/// <summary>
	/// Frees heap storage from ado and leaves inline storage alone. After a null input the storage
	/// is 0, which also differs from the inline address, and free of a null pointer does nothing.
	/// </summary>
	public static unsafe void acb(CW2A* __this)
	{
        if (__this->m_pStorage != unchecked((int) &__this->m_pBuffer))
        {
            free((void*) __this->m_pStorage);
        }
	}

	/// <summary>
	/// Returns the converted narrow string, or null when the input was null.
	/// </summary>
	public static unsafe sbyte* acc(CW2A* __this)
	{
		sbyte* functionReturnValue = default(sbyte*);
        functionReturnValue = (sbyte*) __this->m_pStorage;
		return functionReturnValue;
	}

	/// <summary>
	/// Assignment that copies nothing and returns __this.
	/// </summary>
	public static unsafe u* acd(u* __this, u* __unnamed000)
	{
		return __this;
	}

	/// <summary>
	/// Assignment that copies nothing and returns __this.
	/// </summary>
	public static unsafe w* ace(w* __this, w* __unnamed000)
	{
		return __this;
	}

	/// <summary>
	/// Allocates a normal GCHandle to t and stores its IntPtr value as a 32-bit int in the first
	/// field of __result; ach reads it back and acg releases it. Each call creates a new handle, so
	/// each handle is freed once.
	/// </summary>
	public static unsafe ObjectRoot* acf(ObjectRoot* __result, object t)
	{
		GCHandle handle = default(GCHandle);
		GCHandle h = default(GCHandle);
		h = GCHandle.Alloc(t);
		handle = h;
		IntPtr pp = default(IntPtr);
		pp = (IntPtr) handle;
		*(int*) __result = pp.ToInt32();
		return __result;
	}

	/// <summary>
	/// Rebuilds the GCHandle from the stored int, frees it, and sets the slot to 0 so the struct no
	/// longer refers to the freed handle.
	/// </summary>
	public static unsafe void acg(ObjectRoot* __this)
	{
		GCHandle cp = default(GCHandle);
		GCHandle gc = default(GCHandle);
		IntPtr pp = default(IntPtr);
		pp = new IntPtr(*(int*) __this);
		gc = (GCHandle) pp;
		cp = gc;
		cp.Free();
		*(int*) __this = 0;
	}

	/// <summary>
	/// Reads Target from the stored handle, which gives whatever object the handle was created for,
	/// including null.
	/// </summary>
	public static unsafe object ach(ObjectRoot* __this)
	{
		object functionReturnValue = default(object);
		GCHandle h = default(GCHandle);
		IntPtr pp = default(IntPtr);
		pp = new IntPtr(*(int*) __this);
		h = (GCHandle) pp;
		functionReturnValue = h.Target;
		return functionReturnValue;
	}

	/// <summary>
	/// Allocates a handle to null, so the wrapper starts out holding a valid but empty handle; ack,
	/// acm, aco, acr, act, acw, acz, adc, adg and adj repeat this pattern for their own Root types.
	/// </summary>
	public static unsafe MDMObjectRoot* aci(MDMObjectRoot* __result)
	{
		GCHandle handle = default(GCHandle);
		GCHandle h = default(GCHandle);
		h = GCHandle.Alloc(null);
		handle = h;
		IntPtr pp = default(IntPtr);
		pp = (IntPtr) handle;
		*(int*) __result = pp.ToInt32();
		return __result;
	}

	/// <summary>
	/// Uses the same layout as acf, typed to MDMObject.
	/// </summary>
	public static unsafe MDMObjectRoot* aci(MDMObjectRoot* __result, MDMLib.MDMObject t)
	{
		GCHandle handle = default(GCHandle);
		GCHandle h = default(GCHandle);
		h = GCHandle.Alloc(t);
		handle = h;
		IntPtr pp = default(IntPtr);
		pp = (IntPtr) handle;
		*(int*) __result = pp.ToInt32();
		return __result;
	}

	/// <summary>
	/// Matches acg; acl, acn, acq, acs, acu, acx, ada, ade, adh and adk use this same body for
	/// their own Root types.
	/// </summary>
	public static unsafe void acj(MDMObjectRoot* __this)
	{
		GCHandle cp = default(GCHandle);
		GCHandle gc = default(GCHandle);
		IntPtr pp = default(IntPtr);
		pp = new IntPtr(*(int*) __this);
		gc = (GCHandle) pp;
		cp = gc;
		cp.Free();
		*(int*) __this = 0;
	}

	public static unsafe VariableRoot* ack(VariableRoot* __result)
	{
		GCHandle handle = default(GCHandle);
		GCHandle h = default(GCHandle);
		h = GCHandle.Alloc(null);
		handle = h;
		IntPtr pp = default(IntPtr);
		pp = (IntPtr) handle;
		*(int*) __result = pp.ToInt32();
		return __result;
	}

	public static unsafe void acl(VariableRoot* __this)
	{
		GCHandle cp = default(GCHandle);
		GCHandle gc = default(GCHandle);
		IntPtr pp = default(IntPtr);
		pp = new IntPtr(*(int*) __this);
		gc = (GCHandle) pp;
		cp = gc;
		cp.Free();
		*(int*) __this = 0;
	}

	public static unsafe VariableInstanceRoot* acm(VariableInstanceRoot* __result)
	{
		GCHandle handle = default(GCHandle);
		GCHandle h = default(GCHandle);
		h = GCHandle.Alloc(null);
		handle = h;
		IntPtr pp = default(IntPtr);
		pp = (IntPtr) handle;
		*(int*) __result = pp.ToInt32();
		return __result;
	}

	public static unsafe void acn(VariableInstanceRoot* __this)
	{
		GCHandle cp = default(GCHandle);
		GCHandle gc = default(GCHandle);
		IntPtr pp = default(IntPtr);
		pp = new IntPtr(*(int*) __this);
		gc = (GCHandle) pp;
		cp = gc;
		cp.Free();
		*(int*) __this = 0;
	}

	public static unsafe VariablesRoot* aco(VariablesRoot* __result)
	{
		GCHandle handle = default(GCHandle);
		GCHandle h = default(GCHandle);
		h = GCHandle.Alloc(null);
		handle = h;
		IntPtr pp = default(IntPtr);
		pp = (IntPtr) handle;
		*(int*) __result = pp.ToInt32();
		return __result;
	}

	public static unsafe void acq(VariablesRoot* __this)
	{
		GCHandle cp = default(GCHandle);
		GCHandle gc = default(GCHandle);
		IntPtr pp = default(IntPtr);
		pp = new IntPtr(*(int*) __this);
		gc = (GCHandle) pp;
		cp = gc;
		cp.Free();
		*(int*) __this = 0;
	}

	public static unsafe DocumentRoot* acr(DocumentRoot* __result)
	{
		GCHandle handle = default(GCHandle);
		GCHandle h = default(GCHandle);
		h = GCHandle.Alloc(null);
		handle = h;
		IntPtr pp = default(IntPtr);
		pp = (IntPtr) handle;
		*(int*) __result = pp.ToInt32();
		return __result;
	}

	public static unsafe void acs(DocumentRoot* __this)
	{
		GCHandle cp = default(GCHandle);
		GCHandle gc = default(GCHandle);
		IntPtr pp = default(IntPtr);
		pp = new IntPtr(*(int*) __this);
		gc = (GCHandle) pp;
		cp = gc;
		cp.Free();
		*(int*) __this = 0;
	}

	public static unsafe ColumnRoot* act(ColumnRoot* __result)
	{
		GCHandle handle = default(GCHandle);
		GCHandle h = default(GCHandle);
		h = GCHandle.Alloc(null);
		handle = h;
		IntPtr pp = default(IntPtr);
		pp = (IntPtr) handle;
		*(int*) __result = pp.ToInt32();
		return __result;
	}

	/// <summary>
	/// Typed constructor for a Column handle; acv reads it back with a cast.
	/// </summary>
	public static unsafe ColumnRoot* act(ColumnRoot* __result, CDSCLib.Column t)
	{
		GCHandle handle = default(GCHandle);
		GCHandle h = default(GCHandle);
		h = GCHandle.Alloc(t);
		handle = h;
		IntPtr pp = default(IntPtr);
		pp = (IntPtr) handle;
		*(int*) __result = pp.ToInt32();
		return __result;
	}

	public static unsafe void acu(ColumnRoot* __this)
	{
		GCHandle cp = default(GCHandle);
		GCHandle gc = default(GCHandle);
		IntPtr pp = default(IntPtr);
		pp = new IntPtr(*(int*) __this);
		gc = (GCHandle) pp;
		cp = gc;
		cp.Free();
		*(int*) __this = 0;
	}

	/// <summary>
	/// The cast throws InvalidCastException if the handle holds something other than a Column; a
	/// handle to null yields null.
	/// </summary>
	public static unsafe CDSCLib.Column acv(ColumnRoot* __this)
	{
		CDSCLib.Column functionReturnValue = default(CDSCLib.Column);
		GCHandle h = default(GCHandle);
		IntPtr pp = default(IntPtr);
		pp = new IntPtr(*(int*) __this);
		h = (GCHandle) pp;
		functionReturnValue = (CDSCLib.Column) h.Target;
		return functionReturnValue;
	}

	public static unsafe DataBindingRoot* acw(DataBindingRoot* __result)
	{
		GCHandle handle = default(GCHandle);
		GCHandle h = default(GCHandle);
		h = GCHandle.Alloc(null);
		handle = h;
		IntPtr pp = default(IntPtr);
		pp = (IntPtr) handle;
		*(int*) __result = pp.ToInt32();
		return __result;
	}

	/// <summary>
	/// Typed constructor for a DataBinding handle; acy reads it back.
	/// </summary>
	public static unsafe DataBindingRoot* acw(DataBindingRoot* __result, CDSCLib.DataBinding t)
	{
		GCHandle handle = default(GCHandle);
		GCHandle h = default(GCHandle);
		h = GCHandle.Alloc(t);
		handle = h;
		IntPtr pp = default(IntPtr);
		pp = (IntPtr) handle;
		*(int*) __result = pp.ToInt32();
		return __result;
	}

	public static unsafe void acx(DataBindingRoot* __this)
	{
		GCHandle cp = default(GCHandle);
		GCHandle gc = default(GCHandle);
		IntPtr pp = default(IntPtr);
		pp = new IntPtr(*(int*) __this);
		gc = (GCHandle) pp;
		cp = gc;
		cp.Free();
		*(int*) __this = 0;
	}

	public static unsafe CDSCLib.DataBinding acy(DataBindingRoot* __this)
	{
		CDSCLib.DataBinding functionReturnValue = default(CDSCLib.DataBinding);
		GCHandle h = default(GCHandle);
		IntPtr pp = default(IntPtr);
		pp = new IntPtr(*(int*) __this);
		h = (GCHandle) pp;
		functionReturnValue = (CDSCLib.DataBinding) h.Target;
		return functionReturnValue;
	}

	public static unsafe DataBindingsRoot* acz(DataBindingsRoot* __result)
	{
		GCHandle handle = default(GCHandle);
		GCHandle h = default(GCHandle);
		h = GCHandle.Alloc(null);
		handle = h;
		IntPtr pp = default(IntPtr);
		pp = (IntPtr) handle;
		*(int*) __result = pp.ToInt32();
		return __result;
	}

	/// <summary>
	/// Typed constructor for a DataBindings handle; adb reads it back.
	/// </summary>
	public static unsafe DataBindingsRoot* acz(DataBindingsRoot* __result, CDSCLib.DataBindings t)
	{
		GCHandle handle = default(GCHandle);
		GCHandle h = default(GCHandle);
		h = GCHandle.Alloc(t);
		handle = h;
		IntPtr pp = default(IntPtr);
		pp = (IntPtr) handle;
		*(int*) __result = pp.ToInt32();
		return __result;
	}

	public static unsafe void ada(DataBindingsRoot* __this)
	{
		GCHandle cp = default(GCHandle);
		GCHandle gc = default(GCHandle);
		IntPtr pp = default(IntPtr);
		pp = new IntPtr(*(int*) __this);
		gc = (GCHandle) pp;
		cp = gc;
		cp.Free();
		*(int*) __this = 0;
	}

	public static unsafe CDSCLib.DataBindings adb(DataBindingsRoot* __this)
	{
		CDSCLib.DataBindings functionReturnValue = default(CDSCLib.DataBindings);
		GCHandle h = default(GCHandle);
		IntPtr pp = default(IntPtr);
		pp = new IntPtr(*(int*) __this);
		h = (GCHandle) pp;
		functionReturnValue = (CDSCLib.DataBindings) h.Target;
		return functionReturnValue;
	}

	public static unsafe CommandRoot* adc(CommandRoot* __result)
	{
		GCHandle handle = default(GCHandle);
		GCHandle h = default(GCHandle);
		h = GCHandle.Alloc(null);
		handle = h;
		IntPtr pp = default(IntPtr);
		pp = (IntPtr) handle;
		*(int*) __result = pp.ToInt32();
		return __result;
	}

	/// <summary>
	/// Typed constructor for a Command handle; adf reads it back.
	/// </summary>
	public static unsafe CommandRoot* adc(CommandRoot* __result, CDSCLib.Command t)
	{
		GCHandle handle = default(GCHandle);
		GCHandle h = default(GCHandle);
		h = GCHandle.Alloc(t);
		handle = h;
		IntPtr pp = default(IntPtr);
		pp = (IntPtr) handle;
		*(int*) __result = pp.ToInt32();
		return __result;
	}

	public static unsafe void ade(CommandRoot* __this)
	{
		GCHandle cp = default(GCHandle);
		GCHandle gc = default(GCHandle);
		IntPtr pp = default(IntPtr);
		pp = new IntPtr(*(int*) __this);
		gc = (GCHandle) pp;
		cp = gc;
		cp.Free();
		*(int*) __this = 0;
	}

	public static unsafe CDSCLib.Command adf(CommandRoot* __this)
	{
		CDSCLib.Command functionReturnValue = default(CDSCLib.Command);
		GCHandle h = default(GCHandle);
		IntPtr pp = default(IntPtr);
		pp = new IntPtr(*(int*) __this);
		h = (GCHandle) pp;
		functionReturnValue = (CDSCLib.Command) h.Target;
		return functionReturnValue;
	}

	public static unsafe CommandsRoot* adg(CommandsRoot* __result)
	{
		GCHandle handle = default(GCHandle);
		GCHandle h = default(GCHandle);
		h = GCHandle.Alloc(null);
		handle = h;
		IntPtr pp = default(IntPtr);
		pp = (IntPtr) handle;
		*(int*) __result = pp.ToInt32();
		return __result;
	}

	/// <summary>
	/// Typed constructor for a Commands handle; adi reads it back.
	/// </summary>
	public static unsafe CommandsRoot* adg(CommandsRoot* __result, CDSCLib.Commands t)
	{
		GCHandle handle = default(GCHandle);
		GCHandle h = default(GCHandle);
		h = GCHandle.Alloc(t);
		handle = h;
		IntPtr pp = default(IntPtr);
		pp = (IntPtr) handle;
		*(int*) __result = pp.ToInt32();
		return __result;
	}

	public static unsafe void adh(CommandsRoot* __this)
	{
		GCHandle cp = default(GCHandle);
		GCHandle gc = default(GCHandle);
		IntPtr pp = default(IntPtr);
		pp = new IntPtr(*(int*) __this);
		gc = (GCHandle) pp;
		cp = gc;
		cp.Free();
		*(int*) __this = 0;
	}

	public static unsafe CDSCLib.Commands adi(CommandsRoot* __this)
	{
		CDSCLib.Commands functionReturnValue = default(CDSCLib.Commands);
		GCHandle h = default(GCHandle);
		IntPtr pp = default(IntPtr);
		pp = new IntPtr(*(int*) __this);
		h = (GCHandle) pp;
		functionReturnValue = (CDSCLib.Commands) h.Target;
		return functionReturnValue;
	}

	public static unsafe SourceRoot* adj(SourceRoot* __result)
	{
		GCHandle handle = default(GCHandle);
		GCHandle h = default(GCHandle);
		h = GCHandle.Alloc(null);
		handle = h;
		IntPtr pp = default(IntPtr);
		pp = (IntPtr) handle;
		*(int*) __result = pp.ToInt32();
		return __result;
	}

	public static unsafe void adk(SourceRoot* __this)
	{
		GCHandle cp = default(GCHandle);
		GCHandle gc = default(GCHandle);
		IntPtr pp = default(IntPtr);
		pp = new IntPtr(*(int*) __this);
		gc = (GCHandle) pp;
		cp = gc;
		cp.Free();
		*(int*) __this = 0;
	}

	public static unsafe CDSCLib.Source adl(SourceRoot* __this)
	{
		CDSCLib.Source functionReturnValue = default(CDSCLib.Source);
		GCHandle h = default(GCHandle);
		IntPtr pp = default(IntPtr);
		pp = new IntPtr(*(int*) __this);
		h = (GCHandle) pp;
		functionReturnValue = (CDSCLib.Source) h.Target;
		return functionReturnValue;
	}

	/// <summary>
	/// Chooses storage by size: up to 128 bytes uses the inline m_pBuffer, and larger requests get
	/// a malloc block through adr. For 100 bytes the storage is the inline buffer; for 200 bytes it
	/// is a 200-byte heap block.
	/// </summary>
	public static unsafe sbyte* adm(CTempBuffer* __this, uint nBytes)
	{
		sbyte* functionReturnValue = default(sbyte*);
        if (nBytes > 128)
        {
            adr(__this, nBytes);
        }
        else
        {
            __this->m_pStorage = (int) &__this->m_pBuffer;
        }
        sbyte* storage = default(sbyte*);
        storage = (sbyte*) __this->m_pStorage;
        functionReturnValue = storage;
		return functionReturnValue;
	}

	/// <summary>
	/// Frees heap storage through yr; abx calls it only when the storage is not inline.
	/// </summary>
	public static unsafe void adn(CTempBuffer* __this)
	{
		yr((void*) __this->m_pStorage);
	}

	/// <summary>
	/// Converts a null-terminated UTF-16 string into a multibyte string at __this-&gt;m_pStorage; a
	/// null input leaves the storage at 0 and converts nothing.
	/// </summary>
	public static unsafe void ado(CW2A* __this,
	                              ushort* psz,
	                              uint nCodePage)
	{
        if (psz == null)
        {
            __this->m_pStorage = 0;
        }
        else
        {
            // lstrlenW counts characters without the terminator, so one is added to convert the
            // terminator as well.
            int nLengthIndicated = lstrlenW(psz) + 1;
            // The output size is twice the character count. For "hello", 6 characters give 12
            // bytes, which stay in the inline buffer; 100 characters give 202 bytes and a malloc
            // block.
            int nLength = nLengthIndicated * 2; // sizeof(ushort)
    
            // At or below 128 bytes, the storage that aca set up, the inline buffer, is used as it
            // is.
            if (nLength > 128)
            {
                __this->m_pStorage = (int) malloc(unchecked((uint) nLength));
    
                // A failed allocation raises out-of-memory through yx, which does not return, so
                // the conversion never runs.
                if (__this->m_pStorage == 0)
                {
                    yx(unchecked((int) E_OUTOFMEMORY));
                }
            }
    
            // A zero return means the conversion failed, and yy then raises the thread's last
            // error.
            if (WideCharToMultiByte(nCodePage,
                                    0,
                                    psz,
                                    nLengthIndicated,
                                    __this->m_pStorage,
                                    nLength,
                                    0,
                                    0) == 0)
            {
                yy();
            }
        }
	}

	/// <summary>
	/// Returns MFC's string manager from AfxGetStringManager.
	/// </summary>
	public static unsafe IAtlStringMgr* adp()
	{
		IAtlStringMgr* functionReturnValue = default(IAtlStringMgr*);
		IAtlStringMgr* pMgr = default(IAtlStringMgr*);
		pMgr = AfxGetStringManager();
		functionReturnValue = pMgr;
		return functionReturnValue;
	}

	/// <summary>
	/// Returns the address 8 bytes past the node, where the node's data begins after its header.
	/// </summary>
	public static unsafe void* adq(f.CAtlSafeAllocBufferNode* pNode)
	{
		void* functionReturnValue = default(void*);
        functionReturnValue = (void*) (((byte*) pNode) + 8);
		return functionReturnValue;
	}

	/// <summary>
	/// Allocates nBytes through yq and raises out-of-memory on null, so storage is set only to a
	/// valid block.
	/// </summary>
	public static unsafe void adr(CTempBuffer* __this, uint nBytes)
	{
		sbyte* buffer = default(sbyte*);
        buffer = (sbyte*) yq(nBytes);
        if (buffer == null)
            yx(unchecked((int) E_OUTOFMEMORY));
        __this->m_pStorage = (int) buffer;
	}

	/// <summary>
	/// Placement-style allocator: returns _P unchanged and ignores the size.
	/// </summary>
	public static unsafe void* @new(uint __unnamed000, void* _P)
	{
		void* functionReturnValue = default(void*);
		functionReturnValue = _P;
		return functionReturnValue;
	}

	public static unsafe void delete(void* __unnamed000, void* __unnamed001)
	{
	}

	/// <summary>
	/// Returns the character pointer that bbc gives for the basic_string held 12 bytes into the
	/// logic_error.
	/// </summary>
	public static unsafe sbyte* adv(std.logic_error* __this)
	{
		sbyte* functionReturnValue = default(sbyte*);
		functionReturnValue = (sbyte*) (bbc((basic_string*) (((byte*) __this) + 12)));
		return functionReturnValue;
	}

	/// <summary>
	/// Delegates to ahm, with both wrappers viewed as CMObject.
	/// </summary>
	public static unsafe CMMarshalByRefObject* aea(CMMarshalByRefObject* __result, CMMarshalByRefObject* r)
	{
		ahm((CMObject*) __result, (CMObject*) r);
		return __result;
	}

	/// <summary>
	/// Wraps a managed MarshalByRefObject in a new handle through zp.
	/// </summary>
	public static unsafe CMMarshalByRefObject* zv(CMMarshalByRefObject* __result,
	                                              MarshalByRefObject o)
	{
		zp((CMObject*) __result,
		   (object) o);
		return __result;
	}
}
