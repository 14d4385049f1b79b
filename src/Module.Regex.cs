/*
 * Connects native object layouts, reached through raw pointers, to .NET regular expressions, COM
 * helpers and a small stream format. Each CM wrapper is built in caller memory by giving its
 * managed object to zp; later ach reads it back and it is cast to the expected Regex type, and any
 * result is wrapped again into a caller-supplied __result slot. Construction and teardown climb
 * the wrapper chain, such as CMMatch to CMGroup to CMCapture, before reaching zp or zs. String and
 * int arrays come back as vectors built by asg and ash. Requests and responses start with a
 * four-byte type id that readers check.
 */
using System.Text.RegularExpressions;

namespace Anonymous {
    internal partial class Module {
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe ErrorString* ajy(ErrorString* @this, ErrorString* other) {
            // Copies other into @this through baz, with both viewed as std.basic_string, and
            // returns @this so assignments can be chained.
            Anonymous.Module.baz((std.basic_string*)@this, (std.basic_string*)other);
            return @this;
        }
        
        public static unsafe ErrorString* ajz(ErrorText* @this, ErrorString* what) {
            // Arguments are reversed here: the caller's what is the destination and @this is the
            // source, so the text ends up in what, which is returned.
            Anonymous.Module.ajy(what, (ErrorString*)@this);
            return what;
        }
        
        public static unsafe int aka(ErrorText* @this) {
            // Reads one signed byte at byte offset 28 and widens it to int with its sign, so a
            // stored 0xFF comes back as -1, not 255.
            sbyte result = *(sbyte*)((nint)@this + 28L);
            return result;
        }
        
        public static unsafe void akb(ErrorString* @this) {
            // Tears down the string by handing it to bay as a std.basic_string.
            Anonymous.Module.bay((std.basic_string*)@this);
        }
        
        public static unsafe void akc(CObject* @this)
            { }
        
        public static unsafe void akd(CObject* @this, CArchive* ar)
            { }
        
        public static unsafe void ake(void* p)
            { delete(p); }
        
        public static unsafe void akf(CObject* @this)
            { }
        
        public static unsafe void akg(CObject* @this, CDumpContext* dc)
            { }
        
        public static unsafe void akh(CException* @this)
            { Anonymous.Module.akc((CObject*)@this); }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe ATL.ck* akl(ATL.ck* @this, ATL.ck* lp) {
            // Only the first four bytes of lp, read as an int, are passed on to amh; @this is
            // reinterpreted as ATL.ee.
            Anonymous.Module.amh((ATL.ee*)@this, *(int*)lp);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe ATL.cl* akm(ATL.cl* @this, ATL.cl* lp) {
            // Reads the first four bytes of lp as the interface pointer and gives them to amj,
            // which then passes them to amq.
            Anonymous.Module.amj((ATL.cm*)@this, (IUnknown*)*(int*)lp);
            return @this;
        }
        
        public static unsafe void akn(ATL.cm* @this) {
            // Forwards the teardown of this pointer holder to amk, viewing it as ATL.ef.
            Anonymous.Module.amk((ATL.ef*)@this);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe ATL.CComBSTR* ako(ATL.CComBSTR* @this, ATL.CComBSTR* src) {
            *(int*)@this = Anonymous.Module.akp(src);
            // A null result is an error only when the source was non-null, because copying a null
            // BSTR legitimately gives null. In that case yx receives E_OUTOFMEMORY.
            if (!Anonymous.Module.akq(src) && *(int*)@this == 0) {
                Anonymous.Module.yx(unchecked((int)E_OUTOFMEMORY));
            }
            
            return @this;
        }
        
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public static unsafe bool akq(ATL.CComBSTR* @this) {
            // The BSTR is treated as null exactly when its first four bytes are zero, so an empty
            // but allocated string counts as non-null here.
            bool result = *(int*)@this == 0;
            return result;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe ATL.CComVariant* akr(ATL.CComVariant* @this, ATL.CComVariant* varSrc) {
            *(short*)@this = 0;
            Anonymous.Module.akt(@this, (tagVARIANT*)varSrc);
            return @this;
        }
        
        public static unsafe int aks(ATL.CComVariant* @this, tagVARIANT* pSrc) {
            // Returns the HRESULT from VariantCopy unchanged; a negative value means the copy
            // failed.
            int result = Anonymous.Module.VariantCopy((tagVARIANT*)@this, pSrc);
            return result;
        }
        
        public static unsafe void akt(ATL.CComVariant* @this, tagVARIANT* pSrc) {
            int hr = Anonymous.Module.aks(@this, pSrc);
            // When the copy fails, the variant becomes VT_ERROR (vt 10) and the failing HRESULT is
            // stored at offset 8, so the caller finds the error inside the variant and not as an
            // exception.
            if (hr < 0) {
                *(short*)@this = 10;
                *(int*)((nint)@this + 8L) = hr;
            }
            
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe cs* akv(cs* @this, cs* cp) {
            // Copy construction is passed on to aml, which copies the first four bytes and then
            // calls amr.
            Anonymous.Module.aml((ei*)@this, (ei*)cp);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMStringCollection* akw(CMStringCollection* @this, CMStringCollection* o) {
            // Each copy constructor of this kind casts both sides to CMObject and lets zp(dest,
            // src) do the work, so the derived wrapper adds no state of its own.
            Anonymous.Module.zp((CMObject*)@this, (CMObject*)o);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMConnectionString* akx(CMConnectionString* @this, CMConnectionString* o) {
            Anonymous.Module.zp((CMObject*)@this, (CMObject*)o);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMRowset* aky(CMRowset* @this, CMRowset* o) {
            Anonymous.Module.zp((CMObject*)@this, (CMObject*)o);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMDataSource* akz(CMDataSource* @this, CMDataSource* o) {
            Anonymous.Module.zp((CMObject*)@this, (CMObject*)o);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMDataSources* ala(CMDataSources* @this, CMDataSources* o) {
            Anonymous.Module.zp((CMObject*)@this, (CMObject*)o);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMJob* alb(CMJob* @this) {
            // Default construction calls the single-argument zp and gives it only the CMObject
            // base.
            Anonymous.Module.zp((CMObject*)@this);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMJob* alb(CMJob* @this, CMJob* o) {
            Anonymous.Module.zp((CMObject*)@this, (CMObject*)o);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMCapture* alc(CMCapture* @this, CMCapture* o) {
            Anonymous.Module.zp((CMObject*)@this, (CMObject*)o);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMCaptureCollection* ald(CMCaptureCollection* @this, CMCaptureCollection* o) {
            Anonymous.Module.zp((CMObject*)@this, (CMObject*)o);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMGroup* ale(CMGroup* @this, CMGroup* o) {
            // A group is built by way of the CMCapture copy constructor alc, because each group
            // wrapper is constructed as a capture wrapper first.
            Anonymous.Module.alc((CMCapture*)@this, (CMCapture*)o);
            return @this;
        }
        
        public static unsafe void alf(CMCapture* @this)
            { Anonymous.Module.zs((CMObject*)@this); }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMGroupCollection* alg(CMGroupCollection* @this, CMGroupCollection* o) {
            Anonymous.Module.zp((CMObject*)@this, (CMObject*)o);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMMatch* alh(CMMatch* @this, CMMatch* o) {
            // Match copy construction goes CMMatch to ale, then alc, then zp, the same chain that
            // group construction uses.
            Anonymous.Module.ale((CMGroup*)@this, (CMGroup*)o);
            return @this;
        }
        
        public static unsafe void ali(CMGroup* @this)
            { Anonymous.Module.alf((CMCapture*)@this); }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMMatchCollection* alj(CMMatchCollection* @this, CMMatchCollection* o) {
            Anonymous.Module.zp((CMObject*)@this, (CMObject*)o);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMRegex* alk(CMRegex* @this, CMRegex* o) {
            Anonymous.Module.zp((CMObject*)@this, (CMObject*)o);
            return @this;
        }
        
        /// <summary>
        /// Each teardown of this kind passes the object, seen as CMObject, to zs and does nothing
        /// else.
        /// </summary>
        public static unsafe void all(CMJob* @this)
            { Anonymous.Module.zs((CMObject*)@this); }
        
        public static unsafe void alm(CMDataSource* @this)
            { Anonymous.Module.zs((CMObject*)@this); }
        
        public static unsafe void aln(CMDataSources* @this)
            { Anonymous.Module.zs((CMObject*)@this); }
        
        public static unsafe void alo(CMRegex* @this)
            { Anonymous.Module.zs((CMObject*)@this); }
        
        public static unsafe void alp(CMMatch* @this)
            { Anonymous.Module.ali((CMGroup*)@this); }
        
        public static unsafe void alq(CMGroupCollection* @this)
            { Anonymous.Module.zs((CMObject*)@this); }
        
        public static unsafe void alr(CMCaptureCollection* @this)
            { Anonymous.Module.zs((CMObject*)@this); }
        
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public static unsafe bool alu(std.cd.sentry* @this) {
            // Reports the flag byte at offset 4 of the sentry; any nonzero byte counts as true,
            // not only 1.
            byte ok = *(byte*)((nint)@this + 4L);
            return ok != 0;
        }
        
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public static unsafe bool alw(std.cf.sentry* @this) {
            byte ok = *(byte*)((nint)@this + 4L);
            return ok != 0;
        }
        
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public static unsafe bool alz(std.cg.sentry* @this) {
            byte ok = *(byte*)((nint)@this + 4L);
            return ok != 0;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe int amb(ed* @this, ed* other) {
            // Returns 1 when the first int of each side is equal and 0 otherwise, an equality test
            // on the stored handle.
            bool result = ((*(int*)@this) == *(int*)other);
            return result ? 1 : 0;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe int amb(ed* @this, SvrDMItem* other) {
            // Compares the stored int with the item's address, so an ed holding the same address
            // as other gives 1.
            bool result = ((*(int*)@this) == (nint)other);
            return result ? 1 : 0;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe int amc(ed* @this, ed* other) {
            int result;
            // Inverse of amb: 0 when the stored values are equal and 1 when they differ.
            if ((*(int*)@this) == *(int*)other)
                result = 0;
            else
                result = 1;
            return result;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe int amc(ed* @this, SvrDMItem* other) {
            int result;
            // Reads the stored value as unsigned before comparing it to the item's address, so the
            // 32-bit value is not sign-extended.
            if ((nint)(*(uint*)@this) == (nint)other)
                result = 0;
            else
                result = 1;
            return result;
        }
        
        public static unsafe SvrDMItem* amd(ed* @this) {
            SvrDMItem* result;
            // The first int of the ed is returned as the item pointer. The five accessors below
            // read the same field in the same way.
            result = (SvrDMItem*)*(int*)@this;
            return result;
        }
        
        public static unsafe SvrDMItem* bfd(ed* @this) {
            SvrDMItem* result;
            result = (SvrDMItem*)*(int*)@this;
            return result;
        }
        
        public static unsafe SvrDMItem* ame(ed* @this) {
            SvrDMItem* result;
            result = (SvrDMItem*)*(int*)@this;
            return result;
        }
        
        public static unsafe SvrDMItem* bfe(ed* @this) {
            SvrDMItem* result;
            result = (SvrDMItem*)*(int*)@this;
            return result;
        }
        
        public static unsafe SvrDMItem* amf(ed* @this) {
            SvrDMItem* result;
            result = (SvrDMItem*)*(int*)@this;
            return result;
        }
        
        public static unsafe SvrDMItem* bff(ed* @this) {
            SvrDMItem* result;
            result = (SvrDMItem*)*(int*)@this;
            return result;
        }
        
        public static unsafe int amg(ed* @this) {
            int result;
            // Returns 1 whenever the stored handle is nonzero and 0 for a zero handle.
            if ((*(int*)@this) == 0)
                result = 0;
            else
                result = 1;
            return result;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe ATL.cm* amj(ATL.cm* @this, IUnknown* lp) {
            // Assignment from a raw interface pointer is handed to amq, seen as ATL.ef, and @this
            // is returned for chaining.
            Anonymous.Module.amq((ATL.ef*)@this, lp);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe ei* aml(ei* @this, ei* cp) {
            *(int*)@this = *(int*)cp;
            // amr runs after the first four bytes have been copied, so it sees the newly copied
            // value, not the old one.
            Anonymous.Module.amr(@this);
            return @this;
        }
        
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public static unsafe bool amu(std.ce.sentry* @this) {
            byte ok = *(byte*)((nint)@this + 4L);
            return ok != 0;
        }
        
        public static unsafe void anj(ei* @this) {
            // Teardown is passed to amv unchanged.
            Anonymous.Module.amv(@this);
        }
        
        public static unsafe void ann(void* pThis, VStream* stream) {
            // Untyped entry point for reading: pThis is taken as a RemoteODBCRequest and read by
            // bet, which throws if the type id does not match.
            Anonymous.Module.bet((RemoteODBCRequest*)pThis, stream);
        }
        
        public static uint ano() {
            // Type id 2 stands for a request on the stream; anz gives 1 for a response, and the
            // readers compare against these values.
            int tmp = 2;
            return (uint)tmp;
        }
        
        public static unsafe void anq(RemoteODBCRequest* @this, VStream* stream) {
            // Writes by way of ans, so the two write entry points produce the same bytes.
            Anonymous.Module.ans(@this, stream);
        }
        
        public static unsafe void ans(RemoteODBCRequest* @this, VStream* stream) {
            uint typeId = Anonymous.Module.ano();
            // A request is written as just its four-byte type id in host byte order, so the
            // serialized request is 4 bytes long with no further fields.
            stream->Write(&typeId, 4);
        }
        
        /// <summary>
        /// The class name is copied once, at type initialization, into unmanaged ANSI memory, so
        /// native callers can read it as a zero-terminated char pointer.
        /// </summary>
        private static readonly global::System.IntPtr s_requestClassName = global::System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi("RemoteODBCRequest");
        
        private static readonly global::System.IntPtr s_responseClassName = global::System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi("RemoteODBCResponse");
        
        /// <summary>
        /// The class name, as text that lives as long as the module.
        /// </summary>
        public static unsafe sbyte* ant() {
            return (sbyte*)s_requestClassName;
        }
        
        /// <summary>
        /// Reads a request back. A stream written for another type is refused.
        /// </summary>
        public static unsafe void bet(RemoteODBCRequest* @this, VStream* stream) {
            uint typeId;
            // Reads exactly four bytes into typeId before the check, which mirrors the write in
            // ans.
            stream->Read(&typeId, 4);
            // A response stream starts with id 1, not 2, so reading one here throws
            // InvalidDataException rather than misreading the bytes.
            if (typeId != Anonymous.Module.ano())
                throw new global::System.IO.InvalidDataException("The stream does not hold a RemoteODBCRequest.");
        }
        
        public static unsafe sbyte* anr(RemoteODBCRequest* @this) {
            // Returns the shared name pointer from ant, and the same address for every request.
            sbyte* result = (sbyte*)Anonymous.Module.ant();
            return result;
        }
        
        public static unsafe void anx(RemoteODBCResponse* @this, short retCode) {
            *(short*)((nint)@this + 8L) = retCode;
        }
        
        public static unsafe void any(void* pThis, VStream* stream) {
            // Untyped entry point for reading that casts pThis to RemoteODBCResponse and hands the
            // stream to bew.
            Anonymous.Module.bew((RemoteODBCResponse*)pThis, stream);
        }
        
        public static uint anz() {
            int tmp = 1;
            return (uint)tmp;
        }
        
        public static unsafe void aob(RemoteODBCResponse* @this, VStream* stream) {
            Anonymous.Module.aod(@this, stream);
        }
        
        /// <summary>
        /// Writes the type id, then the return code.
        /// </summary>
        public static unsafe void aod(RemoteODBCResponse* @this, VStream* stream) {
            uint typeId = Anonymous.Module.anz();
            // The layout is 4 bytes of type id followed by 2 bytes of return code, 6 bytes in all;
            // for example a response with retCode 0 writes id 1, then a 2-byte zero.
            stream->Write(&typeId, 4);
            stream->Write(&@this->m_retCode, 2);
        }
        
        public static unsafe sbyte* aoe() {
            return (sbyte*)s_responseClassName;
        }
        
        public static unsafe void bew(RemoteODBCResponse* @this, VStream* stream) {
            uint typeId;
            stream->Read(&typeId, 4);
            // The id must equal 1; a request stream (id 2) throws before m_retCode is touched, so
            // the object keeps its earlier return code.
            if (typeId != Anonymous.Module.anz())
                throw new global::System.IO.InvalidDataException("The stream does not hold a RemoteODBCResponse.");
            // Reads the 2-byte return code only after the id check has passed, in the same order
            // that aod writes it.
            stream->Read(&@this->m_retCode, 2);
        }
        
        public static unsafe sbyte* aoc(RemoteODBCResponse* @this) {
            sbyte* result = (sbyte*)Anonymous.Module.aoe();
            return result;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMMarshalByValueComponent* zw(CMMarshalByValueComponent* @this) {
            // Default construction of this component passes its CMObject base to the
            // single-argument zp.
            Anonymous.Module.zp((CMObject*)@this);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMMarshalByValueComponent* aoi(CMMarshalByValueComponent* @this, CMMarshalByValueComponent* r) {
            // Copies through ahm rather than zp, as the CMDataRow and CMDataTable assignments
            // built on this one also do.
            Anonymous.Module.ahm((CMObject*)@this, (CMObject*)r);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMDataRow* aoj(CMDataRow* @this) {
            Anonymous.Module.zp((CMObject*)@this);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMDataRow* aoj(CMDataRow* @this, CMDataRow* o) {
            Anonymous.Module.zp((CMObject*)@this, (CMObject*)o);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMDataRow* aok(CMDataRow* @this, CMDataRow* r) {
            Anonymous.Module.ahm((CMObject*)@this, (CMObject*)r);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMDataRowCollection* aol(CMDataRowCollection* @this, CMDataRowCollection* o) {
            Anonymous.Module.zp((CMObject*)@this, (CMObject*)o);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMDataColumn* aom(CMDataColumn* @this, CMDataColumn* o) {
            Anonymous.Module.zp((CMObject*)@this, (CMObject*)o);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMDataColumnCollection* aon(CMDataColumnCollection* @this, CMDataColumnCollection* o) {
            Anonymous.Module.zp((CMObject*)@this, (CMObject*)o);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMDataTable* aoo(CMDataTable* @this) {
            // Data tables and data sets are built through the marshal-by-value component
            // constructor zw, not directly through zp.
            Anonymous.Module.zw((CMMarshalByValueComponent*)@this);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMDataTable* aoo(CMDataTable* @this, CMDataTable* o) {
            Anonymous.Module.zw((CMMarshalByValueComponent*)@this, (CMMarshalByValueComponent*)o);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMDataTable* aop(CMDataTable* @this, CMDataTable* r) {
            // Assignment moves up the chain through aoi, which calls ahm.
            Anonymous.Module.aoi((CMMarshalByValueComponent*)@this, (CMMarshalByValueComponent*)r);
            return @this;
        }
        
        public static unsafe void aoq(CMMarshalByValueComponent* @this) {
            // Teardown of a marshal-by-value component goes to zs; tables and data sets reach here
            // through apg and api.
            Anonymous.Module.zs((CMObject*)@this);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMDataTableCollection* aor(CMDataTableCollection* @this, CMDataTableCollection* o) {
            Anonymous.Module.zp((CMObject*)@this, (CMObject*)o);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMDataSet* aos(CMDataSet* @this) {
            Anonymous.Module.zw((CMMarshalByValueComponent*)@this);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMDataSet* aos(CMDataSet* @this, CMDataSet* o) {
            Anonymous.Module.zw((CMMarshalByValueComponent*)@this, (CMMarshalByValueComponent*)o);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMDataAdapter* aot(CMDataAdapter* @this, CMDataAdapter* o) {
            // Adapter copy construction ends in zx on the CMComponent base; the OLE DB adapter
            // reaches it through aou and then aot.
            Anonymous.Module.zx((CMComponent*)@this, (CMComponent*)o);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMDbDataAdapter* aou(CMDbDataAdapter* @this, CMDbDataAdapter* o) {
            Anonymous.Module.aot((CMDataAdapter*)@this, (CMDataAdapter*)o);
            return @this;
        }
        
        public static unsafe void aov(CMDataAdapter* @this) {
            // Adapter teardown goes to aej on the component base; the OLE DB and DB adapters reach
            // it through aoz and then aov.
            Anonymous.Module.aej((CMComponent*)@this);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMOleDbConnection* aow(CMOleDbConnection* @this, CMOleDbConnection* o) {
            Anonymous.Module.zx((CMComponent*)@this, (CMComponent*)o);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMOleDbCommand* aox(CMOleDbCommand* @this, CMOleDbCommand* o) {
            Anonymous.Module.zx((CMComponent*)@this, (CMComponent*)o);
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMOleDbDataAdapter* aoy(CMOleDbDataAdapter* @this, CMOleDbDataAdapter* o) {
            Anonymous.Module.aou((CMDbDataAdapter*)@this, (CMDbDataAdapter*)o);
            return @this;
        }
        
        public static unsafe void aoz(CMDbDataAdapter* @this) {
            Anonymous.Module.aov((CMDataAdapter*)@this);
        }
        
        public static unsafe std.basic_string* apd(OleDbAccess* @this, std.basic_string* what) {
            // Copies the string stored at byte offset 4 of the OleDbAccess object into the
            // caller-supplied what, which is then returned.
            Anonymous.Module.baz(what, (std.basic_string*)((nint)@this + 4L));
            return what;
        }
        
        public static unsafe void apg(CMDataTable* @this) {
            Anonymous.Module.aoq((CMMarshalByValueComponent*)@this);
        }
        
        public static unsafe void aph(CMDataRow* @this) {
            Anonymous.Module.zs((CMObject*)@this);
        }
        
        public static unsafe void api(CMDataSet* @this) {
            Anonymous.Module.aoq((CMMarshalByValueComponent*)@this);
        }
        
        public static unsafe void apj(CMOleDbConnection* @this) {
            Anonymous.Module.aej((CMComponent*)@this);
        }
        
        public static unsafe void apk(CMDataRowCollection* @this) {
            Anonymous.Module.zs((CMObject*)@this);
        }
        
        public static unsafe void apl(CMOleDbCommand* @this) {
            Anonymous.Module.aej((CMComponent*)@this);
        }
        
        public static unsafe void apm(CMOleDbDataAdapter* @this) {
            Anonymous.Module.aoz((CMDbDataAdapter*)@this);
        }
        
        public static unsafe void apo(CMDataTableCollection* @this) {
            Anonymous.Module.zs((CMObject*)@this);
        }
        
        public static unsafe void app(CMDataColumnCollection* @this) {
            Anonymous.Module.zs((CMObject*)@this);
        }
        
        public static unsafe void apq(CMDataColumn* @this) {
            Anonymous.Module.zs((CMObject*)@this);
        }
        
        public static unsafe void* apt(CMOleDbConnection* @this, uint __flags) {
            // Teardown always runs first; the memory is freed only when bit 0 of __flags is set.
            Anonymous.Module.apj(@this);
            if ((__flags & 1U) != 0U)
                delete(@this);
            // The same address is returned whether or not it was freed, so after a call with bit 0
            // set the caller must not dereference it.
            return @this;
        }
        
        public static unsafe std._Scalar_ptr_iterator_tag apv(int* _0, int* _1) {
            // Only a tag value is built; neither pointer argument is read.
            std._Scalar_ptr_iterator_tag result = default;
            return result;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMCapture* alc(CMCapture* @this, Capture o) {
            // Stores the Capture as a plain object through zp; apw later casts it back.
            Anonymous.Module.zp((CMObject*)@this, (object)o);
            return @this;
        }
        
        public static unsafe Capture apw(CMCapture* @this) {
            // ach returns the stored object, and the cast throws InvalidCastException if it is not
            // a Capture; a null object stays null.
            object result = Anonymous.Module.ach((ObjectRoot*)@this);
            return (Capture)result;
        }
        
        public static unsafe Capture apx(CMCapture* @this) {
            Capture result = Anonymous.Module.apw(@this);
            // Thin forwarding layer: the Index, Length and Value accessors below all get their
            // Capture through here.
            return result;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMCaptureCollection* ald(CMCaptureCollection* @this, CaptureCollection o) {
            Anonymous.Module.zp((CMObject*)@this, (object)o);
            return @this;
        }
        
        public static unsafe CaptureCollection apy(CMCaptureCollection* @this) {
            // The cast to CaptureCollection throws if the wrapper was filled with some other type.
            object result = Anonymous.Module.ach((ObjectRoot*)@this);
            return (CaptureCollection)result;
        }
        
        public static unsafe CaptureCollection apz(CMCaptureCollection* @this) {
            CaptureCollection result = Anonymous.Module.apy(@this);
            return result;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMGroup* ale(CMGroup* @this, Group o) {
            // A Group is a Capture in .NET, so the group wrapper stores it through the capture
            // constructor alc.
            Anonymous.Module.alc((CMCapture*)@this, (Capture)o);
            return @this;
        }
        
        public static unsafe Group aqa(CMGroup* @this) {
            // Reads back the stored object and casts it to Group, so a wrapper built from a plain
            // Capture fails here.
            object result = Anonymous.Module.ach((ObjectRoot*)@this);
            return (Group)result;
        }
        
        public static unsafe Group aqb(CMGroup* @this) {
            Group result = Anonymous.Module.aqa(@this);
            return result;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMGroupCollection* alg(CMGroupCollection* @this, GroupCollection o) {
            Anonymous.Module.zp((CMObject*)@this, (object)o);
            return @this;
        }
        
        public static unsafe GroupCollection aqc(CMGroupCollection* @this) {
            // Same cast pattern as aqa: the wrapper must have been filled with a GroupCollection.
            object result = Anonymous.Module.ach((ObjectRoot*)@this);
            return (GroupCollection)result;
        }
        
        public static unsafe GroupCollection aqd(CMGroupCollection* @this) {
            GroupCollection result = Anonymous.Module.aqc(@this);
            return result;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMMatch* alh(CMMatch* @this, Match o) {
            // A Match is a Group, so it is stored through ale, then alc, then zp, in the same
            // object slot as its base wrappers.
            Anonymous.Module.ale((CMGroup*)@this, (Group)o);
            return @this;
        }
        
        public static unsafe Match aqe(CMMatch* @this) {
            // Only a Match can pass this cast, even though group and capture wrappers use the same
            // storage.
            object result = Anonymous.Module.ach((ObjectRoot*)@this);
            return (Match)result;
        }
        
        public static unsafe Match aqf(CMMatch* @this) {
            Match result = Anonymous.Module.aqe(@this);
            return result;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMMatchCollection* alj(CMMatchCollection* @this, MatchCollection o) {
            Anonymous.Module.zp((CMObject*)@this, (object)o);
            return @this;
        }
        
        public static unsafe MatchCollection aqg(CMMatchCollection* @this) {
            // The cast requires that alj stored a MatchCollection.
            object result = Anonymous.Module.ach((ObjectRoot*)@this);
            return (MatchCollection)result;
        }
        
        public static unsafe MatchCollection aqh(CMMatchCollection* @this) {
            MatchCollection result = Anonymous.Module.aqg(@this);
            return result;
        }
        
        public static unsafe Regex aqi(CMRegex* @this) {
            // The Regex is stored by alk or ari; the cast throws if the wrapper holds anything
            // else.
            object result = Anonymous.Module.ach((ObjectRoot*)@this);
            return (Regex)result;
        }
        
        public static unsafe Regex aqj(CMRegex* @this) {
            Regex result = Anonymous.Module.aqi(@this);
            return result;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CRegexWrapInit* aqk(CRegexWrapInit* @this)
            { return @this; }
        
        public static unsafe void aql(CRegexWrapInit* @this)
            { }
        
        public static unsafe int aqm(CMCapture* @this) {
            Capture r = Anonymous.Module.apx(@this);
            // Index is the zero-based position of the capture in the input text, for example 2 for
            // "cd" in "abcd".
            int result = r.Index;
            return result;
        }
        
        public static unsafe int aqn(CMCapture* @this) {
            Capture r = Anonymous.Module.apx(@this);
            // Length counts characters in the captured text; an empty match gives 0.
            int result = r.Length;
            return result;
        }
        
        public static unsafe ATL.CString* aqo(CMCapture* @this, ATL.CString* what) {
            // The captured text is converted into the caller's CString by ads, and what is
            // returned.
            Anonymous.Module.ads(what, Anonymous.Module.apx(@this).Value);
            return what;
        }
        
        public static unsafe int aqp(CMCaptureCollection* @this) {
            CaptureCollection r = Anonymous.Module.apz(@this);
            // Reports how many captures the collection holds; a group that did not match has none.
            int result = r.Count;
            return result;
        }
        
        public static unsafe int aqq(CMCaptureCollection* @this) {
            CaptureCollection r = Anonymous.Module.apz(@this);
            // The flag is returned as 1 or 0 so native callers get an int, not a managed bool.
            bool result = r.IsReadOnly;
            return result ? 1 : 0;
        }
        
        public static unsafe int aqr(CMCaptureCollection* @this) {
            CaptureCollection r = Anonymous.Module.apz(@this);
            bool result = r.IsSynchronized;
            return result ? 1 : 0;
        }
        
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public static unsafe bool aqt(CMGroup* @this) {
            Group r = Anonymous.Module.aqb(@this);
            // False when the group did not take part in the match, for example an optional group
            // that was skipped.
            bool result = r.Success;
            return result;
        }
        
        public static unsafe CMCaptureCollection* aqu(CMGroup* @this, CMCaptureCollection* __result) {
            Group r = Anonymous.Module.aqb(@this);
            // Wraps the group's Captures into the caller's __result slot, which the caller owns
            // and must tear down later.
            Anonymous.Module.ald(__result, r.Captures);
            return __result;
        }
        
        public static unsafe int aqv(CMGroupCollection* @this) {
            GroupCollection r = Anonymous.Module.aqd(@this);
            // The count includes group 0, the whole match, so a pattern with one parenthesized
            // group gives 2.
            int result = r.Count;
            return result;
        }
        
        public static unsafe int aqw(CMGroupCollection* @this) {
            GroupCollection r = Anonymous.Module.aqd(@this);
            bool result = r.IsReadOnly;
            return result ? 1 : 0;
        }
        
        public static unsafe int aqx(CMGroupCollection* @this) {
            GroupCollection r = Anonymous.Module.aqd(@this);
            bool result = r.IsSynchronized;
            return result ? 1 : 0;
        }
        
        public static unsafe CMGroup* aqy(CMGroupCollection* @this, CMGroup* __result, int i) {
            GroupCollection r = Anonymous.Module.aqd(@this);
            // An index with no group behind it does not throw; the indexer gives a group whose
            // Success is false.
            Anonymous.Module.ale(__result, r[i]);
            return __result;
        }
        
        public static unsafe CMGroup* aqy(CMGroupCollection* @this, CMGroup* __result, sbyte* name) {
            GroupCollection r = Anonymous.Module.aqd(@this);
            // The name is read from the zero-terminated byte string; an unknown name gives a group
            // whose Success is false.
            Anonymous.Module.ale(__result, r[new string(name)]);
            return __result;
        }
        
        public static unsafe CMMatch* ara(CMMatch* @this, CMMatch* __result) {
            Match r = Anonymous.Module.aqf(@this);
            // NextMatch continues the search from the end of this match, so it can walk through
            // the input one match at a time.
            Anonymous.Module.alh(__result, r.NextMatch());
            return __result;
        }
        
        public static unsafe CMGroupCollection* arc(CMMatch* @this, CMGroupCollection* __result) {
            Match r = Anonymous.Module.aqf(@this);
            // Group 0 of the wrapped collection is the whole match.
            Anonymous.Module.alg(__result, r.Groups);
            return __result;
        }
        
        public static unsafe int ard(CMMatchCollection* @this) {
            MatchCollection r = Anonymous.Module.aqh(@this);
            // MatchCollection is filled lazily, so asking for Count scans the whole input.
            int result = r.Count;
            return result;
        }
        
        public static unsafe int are(CMMatchCollection* @this) {
            MatchCollection r = Anonymous.Module.aqh(@this);
            bool result = r.IsReadOnly;
            return result ? 1 : 0;
        }
        
        public static unsafe int arf(CMMatchCollection* @this) {
            MatchCollection r = Anonymous.Module.aqh(@this);
            bool result = r.IsSynchronized;
            return result ? 1 : 0;
        }
        
        public static unsafe Regex NewRegex(sbyte* s) {
            // The pattern is read up to the first zero byte. An invalid pattern throws
            // ArgumentException here, before alk stores anything.
            return new Regex(new string(s));
        }
        
        public static unsafe Regex arh(sbyte* s, int opt) {
            // opt is cast straight to RegexOptions flags; for example 3 is IgnoreCase | Multiline.
            // A combination the constructor refuses throws.
            return new Regex(new string(s), (RegexOptions)opt);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMRegex* alk(CMRegex* @this, sbyte* s) {
            // The Regex is built first, so a bad pattern throws before zp runs and the wrapper is
            // left unconstructed.
            Anonymous.Module.zp((CMObject*)@this, (object)Anonymous.Module.NewRegex(s));
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe CMRegex* ari(CMRegex* @this, sbyte* s, int opt) {
            // Same as alk, but with options; the constructor's exception also comes before zp.
            Anonymous.Module.zp((CMObject*)@this, (object)Anonymous.Module.arh(s, opt));
            return @this;
        }
        
        public static unsafe CMMatch* arj(CMRegex* @this, CMMatch* __result, sbyte* input) {
            Regex r = Anonymous.Module.aqj(@this);
            // Searches the whole input from its start and wraps the first match, or an
            // unsuccessful one, into __result.
            Anonymous.Module.alh(__result, r.Match(new string(input)));
            return __result;
        }
        
        public static unsafe CMMatch* arj(CMRegex* @this, CMMatch* __result, sbyte* input, int beg) {
            Regex r = Anonymous.Module.aqj(@this);
            // Starts scanning at character index beg; a beg outside the input throws
            // ArgumentOutOfRangeException.
            Anonymous.Module.alh(__result, r.Match(new string(input), beg));
            return __result;
        }
        
        public static unsafe CMMatch* arj(CMRegex* @this, CMMatch* __result, sbyte* input, int beg, int len) {
            Regex r = Anonymous.Module.aqj(@this);
            // Searches only the len characters starting at beg; for example beg 2, len 3 looks at
            // "cde" in "abcdefg".
            Anonymous.Module.alh(__result, r.Match(new string(input), beg, len));
            return __result;
        }
        
        public static unsafe CMMatch* arj(CMMatch* __result, sbyte* input, sbyte* pattern) {
            // Static form that needs no CMRegex wrapper: the pattern is compiled from the byte
            // string on each call.
            Anonymous.Module.alh(__result, global::System.Text.RegularExpressions.Regex.Match(new string(input), new string(pattern)));
            return __result;
        }
        
        public static unsafe CMMatch* ark(CMMatch* __result, sbyte* input, sbyte* pattern, int opt) {
            // Static form with options cast from opt, as in arh.
            Anonymous.Module.alh(__result, global::System.Text.RegularExpressions.Regex.Match(new string(input), new string(pattern), (RegexOptions)opt));
            return __result;
        }
        
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public static unsafe bool arl(CMRegex* @this, sbyte* input) {
            Regex r = Anonymous.Module.aqj(@this);
            // Gives only a yes or no, without building a match wrapper.
            bool result = r.IsMatch(new string(input));
            return result;
        }
        
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public static unsafe bool arl(CMRegex* @this, sbyte* input, int beg) {
            Regex r = Anonymous.Module.aqj(@this);
            // Checks for a match that starts at or after index beg.
            bool result = r.IsMatch(new string(input), beg);
            return result;
        }
        
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public static unsafe bool arl(sbyte* input, sbyte* pattern) {
            // Static form that takes the pattern as a byte string.
            bool result = global::System.Text.RegularExpressions.Regex.IsMatch(new string(input), new string(pattern));
            return result;
        }
        
        public static unsafe CMMatchCollection* arm(CMRegex* @this, CMMatchCollection* __result, sbyte* input) {
            Regex r = Anonymous.Module.aqj(@this);
            // Wraps the lazily filled collection; matching work happens as it is read, for example
            // by ard.
            Anonymous.Module.alj(__result, r.Matches(new string(input)));
            return __result;
        }
        
        public static unsafe void arn(CMMatchCollection* @this) {
            // Collection teardown goes to zs, as it does for the other collection wrappers.
            Anonymous.Module.zs((CMObject*)@this);
        }
        
        public static unsafe CMMatchCollection* arm(CMRegex* @this, CMMatchCollection* __result, sbyte* input, int beg) {
            Regex r = Anonymous.Module.aqj(@this);
            // Collects every match found from index beg onward.
            Anonymous.Module.alj(__result, r.Matches(new string(input), beg));
            return __result;
        }
        
        public static unsafe CMMatchCollection* arm(CMMatchCollection* __result, sbyte* input, sbyte* pattern) {
            // Static form: the pattern comes from a byte string and no CMRegex is needed.
            Anonymous.Module.alj(__result, global::System.Text.RegularExpressions.Regex.Matches(new string(input), new string(pattern)));
            return __result;
        }
        
        public static unsafe std.ey* aro(CMRegex* @this, std.ey* __result, sbyte* input) {
            Regex r = Anonymous.Module.aqj(@this);
            // Splits at each match, for example "a1b2c" with pattern \d gives "a", "b", "c". Text
            // caught by capture groups in the pattern is placed in the array as well.
            Anonymous.Module.asg(__result, r.Split(new string(input)));
            return __result;
        }
        
        public static unsafe std.ey* aro(CMRegex* @this, std.ey* __result, sbyte* input, int n) {
            Regex r = Anonymous.Module.aqj(@this);
            // n limits the number of pieces, for example n 2 on "a1b2c" with \d gives "a" and
            // "b2c"; n 0 means no limit.
            Anonymous.Module.asg(__result, r.Split(new string(input), n));
            return __result;
        }
        
        public static unsafe std.ey* aro(std.ey* __result, sbyte* input, sbyte* pattern) {
            // Static split; the result is copied into the vector by asg.
            Anonymous.Module.asg(__result, global::System.Text.RegularExpressions.Regex.Split(new string(input), new string(pattern)));
            return __result;
        }
        
        public static unsafe std.ey* arp(std.ey* __result, sbyte* input, sbyte* pattern, int opt) {
            // Static split with options cast from opt.
            Anonymous.Module.asg(__result, global::System.Text.RegularExpressions.Regex.Split(new string(input), new string(pattern), (RegexOptions)opt));
            return __result;
        }
        
        public static unsafe ATL.CString* arr(CMRegex* @this, ATL.CString* what, sbyte* input, sbyte* replace) {
            Regex r = Anonymous.Module.aqj(@this);
            // Replaces every match, and replace may refer to groups such as $1; the result is
            // converted into what by ads.
            Anonymous.Module.ads(what, r.Replace(new string(input), new string(replace)));
            return what;
        }
        
        public static unsafe ATL.CString* arr(CMRegex* @this, ATL.CString* what, sbyte* input, sbyte* replace, int n) {
            Regex r = Anonymous.Module.aqj(@this);
            // At most n replacements, from the left: with \d, n 1 turns "a1b2" into "a#b2" when
            // replace is "#". An n of -1 replaces all.
            Anonymous.Module.ads(what, r.Replace(new string(input), new string(replace), n));
            return what;
        }
        
        public static unsafe ATL.CString* arr(ATL.CString* __result, sbyte* input, sbyte* pattern, sbyte* replace) {
            // Static replace; the pattern is compiled from its byte string on each call.
            Anonymous.Module.ads(__result, global::System.Text.RegularExpressions.Regex.Replace(new string(input), new string(pattern), new string(replace)));
            return __result;
        }
        
        public static unsafe ATL.CString* ars(ATL.CString* __result, sbyte* input, sbyte* pattern, sbyte* replace, int opt) {
            // Static replace with options cast from opt.
            Anonymous.Module.ads(__result, global::System.Text.RegularExpressions.Regex.Replace(new string(input), new string(pattern), new string(replace), (RegexOptions)opt));
            return __result;
        }
        
        public static unsafe std.ey* aru(CMRegex* @this, std.ey* __result) {
            Regex r = Anonymous.Module.aqj(@this);
            // Group names include the numbered groups as strings, so a pattern with no groups
            // gives just "0".
            Anonymous.Module.asg(__result, r.GetGroupNames());
            return __result;
        }
        
        public static unsafe std.ez* arv(CMRegex* @this, std.ez* __result) {
            Regex r = Anonymous.Module.aqj(@this);
            // The numbers are copied into an int vector by ash; a pattern with no groups gives
            // just 0.
            Anonymous.Module.ash(__result, r.GetGroupNumbers());
            return __result;
        }
        
        /// <summary>
        /// Constructs the vector in the caller's memory with one CString for each item, in order.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe std.ey* asg(std.ey* @this, string[] items) {
            // Elements are written only when BstrVectorBuy returns true; an empty array passes 0,
            // so the loop has nothing to do.
            if (Anonymous.Module.BstrVectorBuy(@this, (uint)items.Length)) {
                foreach (string item in items) {
                    // The word at offset 8 holds the next free slot, and the loop fills the slot
                    // it points to.
                    ATL.CString* slot = (ATL.CString*)*(int*)((nint)@this + 8L);
                    // bat runs on the raw slot first so that ads writes into a constructed
                    // CString.
                    Anonymous.Module.bat(slot);
                    // Each slot keeps array order; for example {"0","y"} gives a first slot
                    // holding "0" and a second holding "y".
                    Anonymous.Module.ads(slot, item);
                    *(int*)((nint)@this + 8L) += 4;
                }
            }
            
            return @this;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public static unsafe std.ez* ash(std.ez* @this, int[] items) {
            // Same pattern as asg for ints: space is set up by IntVectorBuy, then elements are
            // written through the pointer at offset 8, 4 bytes each.
            if (Anonymous.Module.IntVectorBuy(@this, (uint)items.Length)) {
                foreach (int item in items) {
                    int value = item;
                    // The value goes through a local copy so that IntConstruct gets a stable
                    // address to read from.
                    Anonymous.Module.IntConstruct((int*)*(int*)((nint)@this + 8L), &value);
                    *(int*)((nint)@this + 8L) += 4;
                }
            }
            
            return @this;
        }
        
        public static unsafe ATL.CString* arw(CMRegex* @this, ATL.CString* what, int i) {
            Regex r = Anonymous.Module.aqj(@this);
            // A number that names no group gives an empty string, which is converted into what
            // like any other name.
            Anonymous.Module.ads(what, r.GroupNameFromNumber(i));
            return what;
        }
    }
}
