/*
 * Supplies the low-level storage helpers behind growable arrays in a 32-bit layout, where
 * addresses are treated as 4-byte ints and each container header holds three words: begin at
 * offset 0, end of used elements at 4, and end of capacity at 8. Constructors zero those three
 * words, growth helpers pick a new capacity of about 1.5 times the old one, allocators send small
 * requests to @new and 4096 bytes or more to AllocateManuallyAligned, and relocation copies raw
 * bytes with memmove. After a move, the buffer-replace helpers free the old block and rewrite the
 * header. Destroy helpers walk a range at a fixed element stride, calling each element's cleanup.
 */
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.CompilerServices;
internal unsafe partial class Module1
{
    /// <summary>
    /// Releases a block obtained from the C runtime's aligned allocator; cui uses it to free the
    /// buffer held in the first word of each Slice.
    /// </summary>
    [DllImport("ucrtbase.dll", EntryPoint = "_aligned_free", CallingConvention=CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _aligned_free(void* p0);

    /// <summary>
    /// The C runtime memmove copies correctly even when source and destination overlap, which
    /// matters when elements slide within one buffer.
    /// </summary>
    [DllImport("ucrtbase.dll", EntryPoint = "memmove", CallingConvention=CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* memmove(void* p0, void* p1, uint p2);

    /// <summary>
    /// Returns the address of the header's third word (offset 8, the capacity end), typed as a pk**
    /// slot; nothing is read or written.
    /// </summary>
    internal static pk** eql(std.pj* h)
    {
        return (pk**)((int)h + 8);
    }

    /// <summary>
    /// Returns the header's first word (offset 0, the begin pointer) as a pk** slot, so it pairs
    /// with eql to reach both ends of the same header.
    /// </summary>
    internal static pk** eqm(std.pj* h)
    {
        return (pk**)h;
    }

    /// <summary>
    /// Reinterprets the same address as another type; these one-line cast helpers never move the
    /// pointer or touch memory.
    /// </summary>
    internal static std.ra* cqi(std.pj* h)
    {
        return (std.ra*)h;
    }

    internal static std.ep* cqj(std.ex* h)
    {
        return (std.ep*)h;
    }

    internal static std.ep* esa(std.ex* h)
    {
        return (std.ep*)h;
    }

    internal static std.pm* cqk(std.ex* h)
    {
        return (std.pm*)h;
    }

    /// <summary>
    /// Offset 8 of the header, the capacity-end slot, typed for dr pointers.
    /// </summary>
    internal static dr** eqn(std.eg* h)
    {
        return (dr**)((int)h + 8);
    }

    internal static std.po* cql(std.pn* h)
    {
        return (std.po*)h;
    }

    internal static std.po* esb(std.pn* h)
    {
        return (std.po*)h;
    }

    internal static std.eq* cqm(std.ey* h)
    {
        return (std.eq*)h;
    }

    internal static std.eq* esc(std.ey* h)
    {
        return (std.eq*)h;
    }

    internal static std.pq* cqn(std.rb* h)
    {
        return (std.pq*)h;
    }

    /// <summary>
    /// Capacity-end slot at offset 8 for a Slice array header; eqw below gives the begin slot at
    /// offset 0.
    /// </summary>
    internal static FileFormats.Slice** eqv(std.nr* h)
    {
        return (FileFormats.Slice**)((int)h + 8);
    }

    internal static FileFormats.Slice** eqw(std.nr* h)
    {
        return (FileFormats.Slice**)h;
    }

    internal static std.rc* cqo(std.nr* h)
    {
        return (std.rc*)h;
    }

    internal static std.ps* cqp(std.pr* h)
    {
        return (std.ps*)h;
    }

    internal static std.ps* ese(std.pr* h)
    {
        return (std.ps*)h;
    }

    /// <summary>
    /// Returns the largest element count the 76-byte-element allocator accepts; it is the same
    /// bound cul tests, and 56512727 × 76 = 4294967252 still fits in 32 bits.
    /// </summary>
    internal static uint cqq(std.mz* _0)
    {
        return 56512727;
    }

    internal static std.mz* eoj(std.ns* h)
    {
        return (std.mz*)h;
    }

    internal static std.nu* era(std.nt* h)
    {
        return (std.nu*)h;
    }

    internal static std.nw* erb(std.nv* h)
    {
        return (std.nw*)h;
    }

    internal static std.lk* ere(std.pt* h)
    {
        return (std.lk*)h;
    }

    internal static std.nz* eov(std.nh* h)
    {
        return (std.nz*)h;
    }

    internal static std.pw* cqr(std.pv* h)
    {
        return (std.pw*)h;
    }

    internal static std.pw* erf(std.ni* h)
    {
        return (std.pw*)h;
    }

    internal static std.qb* cqs(std.qa* h)
    {
        return (std.qb*)h;
    }

    internal static std.qb* erj(std.oh* h)
    {
        return (std.qb*)h;
    }

    internal static std.qd* cqt(std.qc* h)
    {
        return (std.qd*)h;
    }

    internal static std.qd* erk(std.oj* h)
    {
        return (std.qd*)h;
    }

    internal static std.qf* cqu(std.qe* h)
    {
        return (std.qf*)h;
    }

    internal static std.qf* erl(std.ol* h)
    {
        return (std.qf*)h;
    }

    internal static std.qh* cqv(std.qg* h)
    {
        return (std.qh*)h;
    }

    internal static std.qh* erm(std.oo* h)
    {
        return (std.qh*)h;
    }

    internal static std.qj* cqw(std.qi* h)
    {
        return (std.qj*)h;
    }

    internal static std.qj* ern(std.oq* h)
    {
        return (std.qj*)h;
    }

    internal static std.ql* cqx(std.qk* h)
    {
        return (std.ql*)h;
    }

    internal static std.ql* ero(std.ot* h)
    {
        return (std.ql*)h;
    }

    internal static std.qn* cqy(std.qm* h)
    {
        return (std.qn*)h;
    }

    internal static std.qn* erp(std.ov* h)
    {
        return (std.qn*)h;
    }

    internal static std.qp* cqz(std.qo* h)
    {
        return (std.qp*)h;
    }

    internal static std.qp* erq(std.ox* h)
    {
        return (std.qp*)h;
    }

    internal static std.eu* cra(std.et* h)
    {
        return (std.eu*)h;
    }

    internal static std.eu* ers(std.ed* h)
    {
        return (std.eu*)h;
    }

    internal static std.qr* crb(std.qq* h)
    {
        return (std.qr*)h;
    }

    internal static std.qr* ert(std.oz* h)
    {
        return (std.qr*)h;
    }

    internal static std.pb* eqd(std.nm* h)
    {
        return (std.pb*)h;
    }

    internal static std.qu* crc(std.qt* h)
    {
        return (std.qu*)h;
    }

    internal static std.qu* erw(std.pd* h)
    {
        return (std.qu*)h;
    }

    internal static std.qw* crd(std.qv* h)
    {
        return (std.qw*)h;
    }

    internal static std.qw* erx(std.pf* h)
    {
        return (std.qw*)h;
    }

    internal static std.qy* cre(std.qx* h)
    {
        return (std.qy*)h;
    }

    internal static std.qy* ery(std.ph* h)
    {
        return (std.qy*)h;
    }

    internal static std.ra* crf(std.qz* h)
    {
        return (std.ra*)h;
    }

    internal static std.ra* erz(std.pj* h)
    {
        return (std.ra*)h;
    }

    internal static std.rc* crg(std.rb* h)
    {
        return (std.rc*)h;
    }

    internal static std.rc* esd(std.nr* h)
    {
        return (std.rc*)h;
    }

    internal static std.mz* eqx(std.pr* h)
    {
        return (std.mz*)h;
    }

    internal static std.nz* erd(std.pt* h)
    {
        return (std.nz*)h;
    }

    internal static std.pw* esf(std.pv* h)
    {
        return (std.pw*)h;
    }

    internal static std.qb* esg(std.qa* h)
    {
        return (std.qb*)h;
    }

    internal static std.qd* esh(std.qc* h)
    {
        return (std.qd*)h;
    }

    internal static std.qf* esi(std.qe* h)
    {
        return (std.qf*)h;
    }

    internal static std.qh* esj(std.qg* h)
    {
        return (std.qh*)h;
    }

    internal static std.qj* esk(std.qi* h)
    {
        return (std.qj*)h;
    }

    internal static std.ql* esl(std.qk* h)
    {
        return (std.ql*)h;
    }

    internal static std.qn* esm(std.qm* h)
    {
        return (std.qn*)h;
    }

    internal static std.qp* esn(std.qo* h)
    {
        return (std.qp*)h;
    }

    internal static std.eu* eso(std.et* h)
    {
        return (std.eu*)h;
    }

    internal static std.qr* esp(std.qq* h)
    {
        return (std.qr*)h;
    }

    internal static std.pb* eru(std.qs* h)
    {
        return (std.pb*)h;
    }

    internal static std.qu* esq(std.qt* h)
    {
        return (std.qu*)h;
    }

    internal static std.qw* esr(std.qv* h)
    {
        return (std.qw*)h;
    }

    internal static std.qy* ess(std.qx* h)
    {
        return (std.qy*)h;
    }

    internal static std.ra* est(std.qz* h)
    {
        return (std.ra*)h;
    }

    internal static std.rc* esu(std.rb* h)
    {
        return (std.rc*)h;
    }

    /// <summary>
    /// Identity helpers: each returns the pointer it was given unchanged, so callers can treat the
    /// element pointer as raw storage.
    /// </summary>
    internal static RenderTools.MeshRenderableShape** crh(RenderTools.MeshRenderableShape** _Arg)
    {
        return _Arg;
    }

    internal static RenderTools.MeshRenderableShape** cri(RenderTools.MeshRenderableShape** _Arg)
    {
        return _Arg;
    }

    internal static RenderTools.MeshRenderableShape** crj(RenderTools.MeshRenderableShape** _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Constructs one element in place by copying the single 4-byte pointer value at h into _Ptr;
    /// the allocator argument is not used.
    /// </summary>
    internal static void crk(std.ne* @__unnamed000, RenderTools.MeshRenderableShape** _Ptr, RenderTools.MeshRenderableShape** h)
    {
        *(int*)_Ptr = *(int*)h;
    }

    internal static MeshTools.Geometry** crm(MeshTools.Geometry** _Arg)
    {
        return _Arg;
    }

    internal static MeshTools.Geometry** crn(MeshTools.Geometry** _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Same 4-byte in-place copy as crk, for Geometry pointer elements.
    /// </summary>
    internal static void cro(std.ng* @__unnamed000, MeshTools.Geometry** _Ptr, MeshTools.Geometry** h)
    {
        *(int*)_Ptr = *(int*)h;
    }

    /// <summary>
    /// Empties a three-word header by zeroing begin, end and capacity end, then returns it; the
    /// allocator argument is ignored, so no memory is taken.
    /// </summary>
    internal static std.nh* crq(std.nh* h, std.lk* _Al)
    {
        std.nh* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        // Returning h lets a caller construct and use the header in one expression.
        result = h;
        return result;
    }

    internal static lm* crr(lm* _Arg)
    {
        return _Arg;
    }

    internal static lm* crs(lm* _Ptr)
    {
        return _Ptr;
    }

    internal static gi* crv(gi* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Zeroes the three header words just like crq and returns the same header.
    /// </summary>
    internal static std.hi* cry(std.hi* h, std.hj* _Al)
    {
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        return h;
    }

    /// <summary>
    /// Forwards a range copy to bow, reinterpreting h as the std.hj allocator it expects, and
    /// returns whatever bow returns.
    /// </summary>
    internal static gi* crz(std.gh* h, gi* _First, gi* _Last, gi* _Dest)
    {
        return bow(_First, _Last, _Dest, (std.hj*)h);
    }

    internal static mu* csa(mu* _Arg)
    {
        return _Arg;
    }

    internal static mu* csb(mu* _Ptr)
    {
        return _Ptr;
    }

    internal static RenderTools.SceneObject** cse(RenderTools.SceneObject** _Arg)
    {
        return _Arg;
    }

    internal static RenderTools.SceneObject** csf(RenderTools.SceneObject** _Arg)
    {
        return _Arg;
    }

    internal static RenderTools.SceneObject** csg(RenderTools.SceneObject** _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Copies one 4-byte SceneObject pointer from h into the slot _Ptr; csk below does the same.
    /// </summary>
    internal static void csh(std.nq* _0, RenderTools.SceneObject** _Ptr, RenderTools.SceneObject** h)
    {
        *(int*)_Ptr = *(int*)h;
    }

    internal static RenderTools.SceneObject** csj(RenderTools.SceneObject** _Arg)
    {
        return _Arg;
    }

    internal static void csk(std.nq* _0, RenderTools.SceneObject** _Ptr, RenderTools.SceneObject** h)
    {
        *(int*)_Ptr = *(int*)h;
    }

    internal static MeshTools.MaterialInfo* csn(MeshTools.MaterialInfo* _Arg)
    {
        return _Arg;
    }

    internal static MeshTools.MaterialInfo* cso(MeshTools.MaterialInfo* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Zeroes begin, end and capacity end of the header; with all three at zero the size and
    /// capacity both read as 0.
    /// </summary>
    internal static std.ns* csr(std.ns* h, std.mz* _Al)
    {
        std.ns* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        result = h;
        return result;
    }

    /// <summary>
    /// The tag argument only selects this constructor form; the body just zeroes the three header
    /// words.
    /// </summary>
    internal static std.nt* cst(std.nt* h, std._Zero_then_variadic_args_t _0)
    {
        std.nt* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        result = h;
        return result;
    }

    internal static std.nv* csu(std.nv* h, std._Zero_then_variadic_args_t _0)
    {
        std.nv* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        result = h;
        return result;
    }

    internal static std.nx* csv(std.nx* h, std._Zero_then_variadic_args_t _0)
    {
        std.nx* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        result = h;
        return result;
    }

    /// <summary>
    /// Runs cfk on every 12-byte element from _First up to _Last. An empty range does nothing. The
    /// loop stops only on exact equality with _Last, so _Last - _First must be a multiple of 12:
    /// for _First = 0x100 and _Last = 0x124 it cleans 0x100, 0x10C and 0x118.
    /// </summary>
    internal static void csw(std.lj* _First, std.lj* _Last, std.lk* _Al)
    {
        std.lj* h = _First;
        if (_First != _Last)
        {
            do
            {
                cfk(h);
                // Advances by the element size in bytes, not by a typed pointer step.
                h = (std.lj*)((int)h + 12);
            } while (h != _Last);
        }
    }

    internal static std.pv* csy(std.pv* h, std._Zero_then_variadic_args_t _0)
    {
        std.pv* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        result = h;
        return result;
    }

    internal static std.ht* csz(std.ht* h, std._Zero_then_variadic_args_t _0)
    {
        std.ht* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        result = h;
        return result;
    }

    internal static std.py* cta(std.py* h, std._Zero_then_variadic_args_t _0)
    {
        std.py* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        result = h;
        return result;
    }

    internal static std.et* ctb(std.et* h, std._Zero_then_variadic_args_t _0)
    {
        std.et* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        result = h;
        return result;
    }

    internal static std.qs* ctc(std.qs* h, std._Zero_then_variadic_args_t _0)
    {
        std.qs* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        result = h;
        return result;
    }

    internal static std.pn* ctd(std.pn* h, std._Zero_then_variadic_args_t _0)
    {
        std.pn* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        result = h;
        return result;
    }

    internal static std.ey* ctf(std.ey* h, std._Zero_then_variadic_args_t _0)
    {
        std.ey* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        result = h;
        return result;
    }

    internal static std.rb* ctg(std.rb* h, std._Zero_then_variadic_args_t _0)
    {
        std.rb* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        result = h;
        return result;
    }

    internal static std.pr* cti(std.pr* h, std._Zero_then_variadic_args_t _0)
    {
        std.pr* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        result = h;
        return result;
    }

    /// <summary>
    /// Destroys each 76-byte MaterialInfo in the range by running dey on the TextureInfo that
    /// starts 4 bytes into it; the distance must be a multiple of 76 or the loop never meets _Last.
    /// </summary>
    internal static void ctj(MeshTools.MaterialInfo* _First, MeshTools.MaterialInfo* _Last, std.mz* _Al)
    {
        MeshTools.MaterialInfo* h = _First;
        if (_First != _Last)
        {
            do
            {
                dey((MeshTools.TextureInfo*)((int)h + 4));
                h = (MeshTools.MaterialInfo*)((int)h + 76);
            } while (h != _Last);
        }
    }

    /// <summary>
    /// Passes a default std.gd tag so that cyh's overload taking that tag is the one called.
    /// </summary>
    internal static MeshTools.MaterialInfo* ctk(MeshTools.MaterialInfo* _First, uint _Count, std.mz* _Al)
    {
        std.gd tag = default(std.gd);
        return cyh(_First, _Count, _Al, tag);
    }

    /// <summary>
    /// No work per element: the pointers in the range are left as they are, and nothing they point
    /// to is released here.
    /// </summary>
    internal static void ctl(RenderTools.MeshRenderableShape** _First, RenderTools.MeshRenderableShape** _Last, std.ne* _Al)
    {
    }

    internal static void ctm(MeshTools.Geometry** _First, MeshTools.Geometry** _Last, std.ng* _Al)
    {
    }

    /// <summary>
    /// Turns an element count into a byte size for 12-byte elements. Up to 357913941 (× 12 =
    /// 4294967292) it multiplies; above that it returns 4294967295 so the product saturates rather
    /// than wrapping. For example, 10 gives 120, and 357913942 gives 4294967295.
    /// </summary>
    internal static uint ctn(uint _Count)
    {
        uint result;
        if (357913941 >= _Count)
        {
            result = _Count * 12;
        }
        else
        {
            result = 4294967295u;
        }
        return result;
    }

    /// <summary>
    /// Runs dcx on each 96-byte ObjectGeometry in the range; the range length must be a multiple of
    /// 96.
    /// </summary>
    internal static void ctp(FileFormats.ObjectGeometry* _First, FileFormats.ObjectGeometry* _Last, std.oe* _Al)
    {
        FileFormats.ObjectGeometry* h = _First;
        if (_First != _Last)
        {
            do
            {
                dcx(h);
                h = (FileFormats.ObjectGeometry*)((int)h + 96);
            } while (h != _Last);
        }
    }

    /// <summary>
    /// Empty destroy for a range of pointers; the pointed-to objects are not touched.
    /// </summary>
    internal static void ctr(std.gu** _First, std.gu** _Last, std.oi* _Al)
    {
    }

    internal static void cts(std.mw** _First, std.mw** _Last, std.ok* _Al)
    {
    }

    internal static void ctt(gv** _First, gv** _Last, std.om* _Al)
    {
    }

    internal static void ctu(ea** _First, ea** _Last, std.op* _Al)
    {
    }

    internal static void ctv(gw** _First, gw** _Last, std.os* _Al)
    {
    }

    /// <summary>
    /// Runs cey on each 12-byte element; the empty range is skipped by the first comparison.
    /// </summary>
    internal static void ctw(std.mc* _First, std.mc* _Last, std.ou* _Al)
    {
        std.mc* h = _First;
        if (_First != _Last)
        {
            do
            {
                cey(h);
                h = (std.mc*)((int)h + 12);
            } while (h != _Last);
        }
    }

    /// <summary>
    /// Destroys each 68-byte UsedTextureRecord by running bjn on the C3MFTextureDesc that starts 8
    /// bytes into the record; the first 8 bytes need no cleanup call.
    /// </summary>
    internal static void ctx(FileFormats.C3MFModelXmlWriter.UsedTextureRecord* _First, FileFormats.C3MFModelXmlWriter.UsedTextureRecord* _Last, std.ow* _Al)
    {
        FileFormats.C3MFModelXmlWriter.UsedTextureRecord* h = _First;
        if (_First != _Last)
        {
            do
            {
                bjn((FileFormats.C3MFTextureDesc*)((int)h + 8));
                h = (FileFormats.C3MFModelXmlWriter.UsedTextureRecord*)((int)h + 68);
            } while (h != _Last);
        }
    }

    internal static void cty(FileFormats.C3MFPartUnknownData** _First, FileFormats.C3MFPartUnknownData** _Last, std.oy* _Al)
    {
    }

    /// <summary>
    /// Matrices and the scalar element types in the following helpers need no cleanup, so their
    /// destroy helpers do nothing.
    /// </summary>
    internal static void ctz(DirectX.XMFLOAT4X4* _First, DirectX.XMFLOAT4X4* _Last, std.em* _Al)
    {
    }

    internal static void cua(FileFormats.C3MFGeometryUnknownData** _First, FileFormats.C3MFGeometryUnknownData** _Last, std.pa* _Al)
    {
    }

    internal static void cub(float* _First, float* _Last, std.pe* _Al)
    {
    }

    internal static void cuc(FileFormats.GeometryType* _First, FileFormats.GeometryType* _Last, std.pg* _Al)
    {
    }

    internal static void cud(uint* _First, uint* _Last, std.pi* _Al)
    {
    }

    internal static void cuf(RenderTools.RenderableObject** _First, RenderTools.RenderableObject** _Last, std.oc* _Al)
    {
    }

    internal static void cuh(RenderTools.SceneObject** _First, RenderTools.SceneObject** _Last, std.nq* _Al)
    {
    }

    /// <summary>
    /// Frees the buffer whose address is stored in the first word of each 32-byte Slice; the other
    /// 28 bytes of each Slice get no cleanup call.
    /// </summary>
    internal static void cui(FileFormats.Slice* _First, FileFormats.Slice* _Last, std.pq* _Al)
    {
        FileFormats.Slice* h = _First;
        if (_First != _Last)
        {
            do
            {
                // The buffer is released with _aligned_free, so it must have come from the
                // matching aligned allocation routine.
                _aligned_free(*(void**)h);
                h = (FileFormats.Slice*)((int)h + 32);
            } while (h != _Last);
        }
    }

    /// <summary>
    /// Runs dcu(h, 0) on each 28-byte C3MFTextureStreamDesc, stepping until _Last.
    /// </summary>
    internal static void cuj(FileFormats.C3MFTextureStreamDesc* _First, FileFormats.C3MFTextureStreamDesc* _Last, std.oa* _Al)
    {
        FileFormats.C3MFTextureStreamDesc* h = _First;
        if (_First != _Last)
        {
            do
            {
                dcu(h, 0u);
                h = (FileFormats.C3MFTextureStreamDesc*)((int)h + 28);
            } while (h != _Last);
        }
    }

    /// <summary>
    /// Runs blz on each 12-byte element in the range.
    /// </summary>
    internal static void cuk(std.gu* _First, std.gu* _Last, std.pc* _Al)
    {
        std.gu* h = _First;
        if (_First != _Last)
        {
            do
            {
                blz(h);
                h = (std.gu*)((int)h + 12);
            } while (h != _Last);
        }
    }

    /// <summary>
    /// Byte size for 76-byte elements, saturating like ctn: 56512727 × 76 = 4294967252 still fits,
    /// while one more would pass 2^32. For example, 3 gives 228, and 56512728 gives 4294967295.
    /// </summary>
    internal static uint cul(uint _Count)
    {
        uint result;
        if (56512727 >= _Count)
        {
            result = _Count * 76;
        }
        else
        {
            result = 4294967295u;
        }
        return result;
    }

    /// <summary>
    /// Zeroes the three header words; unlike the tagged constructors it takes only the header.
    /// </summary>
    internal static std.nu* cuo(std.nu* h)
    {
        std.nu* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        result = h;
        return result;
    }

    internal static std.nw* cup(std.nw* h)
    {
        std.nw* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        result = h;
        return result;
    }

    /// <summary>
    /// Installs a new buffer in the header after the elements have been moved into _Newvec. It must
    /// free the old block first, because that block's address and capacity are read from the header
    /// words it is about to overwrite.
    /// </summary>
    internal static void cur(std.lg* h, RenderTools.MeshRenderableShape** _Newvec, uint _Newsize, uint _Newcapacity)
    {
        uint oldVec = (uint)(*(int*)h);
        if (oldVec != 0)
        {
            // (capacity end − begin) >> 2 << 2 rounds the span down to a whole number of 4-byte
            // slots, giving the old capacity in bytes. A null begin means no block was ever
            // allocated, so nothing is freed.
            DeallocateBytes(oldVec, (*(uint*)((int)h + 8) - oldVec >> 2 << 2));
        }
        *(int*)h = (int)_Newvec;
        *(int*)((int)h + 4) = (int)((int)_Newsize * 4 + (int)_Newvec);
        *(int*)((int)h + 8) = (int)((int)_Newcapacity * 4 + (int)_Newvec);
    }

    /// <summary>
    /// Picks the capacity to allocate when _Newsize elements must fit. It grows the current
    /// capacity by half, falls back to _Newsize when 1.5 times would pass the 1073741823 limit, and
    /// never returns less than _Newsize.
    /// </summary>
    internal static uint cus(std.lg* h, uint _Newsize)
    {
        // The current capacity in elements is (capacity end − begin) / 4.
        uint result = *(uint*)((int)h + 8) - *(uint*)h >> 2;
        uint grown;
        // Tests against limit − cap/2 instead of computing cap + cap/2, so the check itself cannot
        // overflow. For example, cap = 900000000 gives 1350000000, which passes the limit, so
        // _Newsize is used instead.
        if (result <= 1073741823u - (result >> 1))
        {
            grown = result + (result >> 1);
        }
        else
        {
            grown = _Newsize;
        }
        result = grown;
        uint growth;
        // Growth alone may fall short. With cap 0 or 1 the half adds nothing: cap 1 with _Newsize
        // 2 gives 1, so 2 is returned. With cap 4 and _Newsize 5 the result is 6.
        if (result >= _Newsize)
        {
            growth = result;
        }
        else
        {
            growth = _Newsize;
        }
        result = growth;
        return result;
    }

    /// <summary>
    /// Relocates the pointer elements [_First, _Last) to _Dest as raw bytes; plain byte copying is
    /// enough because the elements are bare pointers.
    /// </summary>
    internal static void cut(std.lg* h, RenderTools.MeshRenderableShape** _First, RenderTools.MeshRenderableShape** _Last, RenderTools.MeshRenderableShape** _Dest)
    {
        memmove((void*)_Dest, (void*)_First, (uint)((int)_Last - (int)_First));
    }

    /// <summary>
    /// Same byte move as cut, but returns the end of the destination range. For example, 3 pointers
    /// are 12 bytes, so a _Dest of 0x2000 returns 0x200C.
    /// </summary>
    internal static RenderTools.MeshRenderableShape** cuu(std.lg* h, RenderTools.MeshRenderableShape** _First, RenderTools.MeshRenderableShape** _Last, RenderTools.MeshRenderableShape** _Dest)
    {
        uint byteCount = (uint)((int)_Last - (int)_First);
        memmove((void*)_Dest, (void*)_First, byteCount);
        return (RenderTools.MeshRenderableShape**)((int)byteCount + (int)_Dest);
    }

    /// <summary>
    /// The largest element count for 4-byte elements: 1073741823 × 4 = 4294967292 is the last
    /// product that fits in 32 bits.
    /// </summary>
    internal static uint cuv(std.lg* h)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Current size in elements: (end − begin) / 4.
    /// </summary>
    internal static uint cuw(std.lg* h)
    {
        return *(uint*)((int)h + 4) - *(uint*)h >> 2;
    }

    internal static RenderTools.MeshRenderableShape** cux(std.ne* h, uint _Count)
    {
        RenderTools.MeshRenderableShape** result;
        uint byteCount = _Count << 2;
        // _Count << 2 would wrap for counts above the limit, so the byte count is forced to
        // 4294967295 and sent down the aligned path.
        if (1073741823u < _Count)
        {
            byteCount = 4294967295u;
        }
        else
        {
            if (byteCount < 4096u)
            {
                // Only a zero-byte request reaches here as zero, so an empty vector keeps a null
                // begin, and cur then skips freeing it.
                if (byteCount == 0u)
                {
                    result = null;
                    return result;
                }
                void* block = @new(byteCount);
                result = (RenderTools.MeshRenderableShape**)block;
                return result;
            }
        }
        RenderTools.MeshRenderableShape** alignedBlock = (RenderTools.MeshRenderableShape**)AllocateManuallyAligned(byteCount);
        result = alignedBlock;
        return result;
    }

    /// <summary>
    /// Returns the allocator it was given; the same holds for the other one-line helpers that
    /// return h.
    /// </summary>
    internal static std.ne* cuy(std.ne* h)
    {
        return h;
    }

    /// <summary>
    /// Zeroes the three header words of a fresh, empty container.
    /// </summary>
    internal static std.ny* cuz(std.ny* h)
    {
        std.ny* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        result = h;
        return result;
    }

    /// <summary>
    /// Buffer replacement for Geometry pointers, in the same order as cur: it frees the old block
    /// using its capacity bytes, then writes begin, begin + size × 4 and begin + capacity × 4.
    /// </summary>
    internal static void cvb(std.lh* h, MeshTools.Geometry** _Newvec, uint _Newsize, uint _Newcapacity)
    {
        uint oldVec = (uint)(*(int*)h);
        if (oldVec != 0)
        {
            DeallocateBytes(oldVec, (*(uint*)((int)h + 8) - oldVec >> 2 << 2));
        }
        *(int*)h = (int)_Newvec;
        *(int*)((int)h + 4) = (int)((int)_Newsize * 4 + (int)_Newvec);
        *(int*)((int)h + 8) = (int)((int)_Newcapacity * 4 + (int)_Newvec);
    }

    /// <summary>
    /// Capacity growth for Geometry-pointer vectors, with the same 1.5× rule, overflow fallback and
    /// _Newsize floor as cus.
    /// </summary>
    internal static uint cvc(std.lh* h, uint _Newsize)
    {
        uint result = *(uint*)((int)h + 8) - *(uint*)h >> 2;
        uint grown;
        if (result <= 1073741823u - (result >> 1))
        {
            grown = result + (result >> 1);
        }
        else
        {
            grown = _Newsize;
        }
        result = grown;
        uint growth;
        if (result >= _Newsize)
        {
            growth = result;
        }
        else
        {
            growth = _Newsize;
        }
        result = growth;
        return result;
    }

    /// <summary>
    /// Raw byte relocation of Geometry pointers; overlapping ranges are handled by memmove.
    /// </summary>
    internal static void cvd(std.lh* h, MeshTools.Geometry** _First, MeshTools.Geometry** _Last, MeshTools.Geometry** _Dest)
    {
        memmove((void*)_Dest, (void*)_First, (uint)((int)_Last - (int)_First));
    }

    /// <summary>
    /// Moves the bytes and returns _Dest advanced by the byte count, which is the end of the moved
    /// elements.
    /// </summary>
    internal static MeshTools.Geometry** cve(std.lh* h, MeshTools.Geometry** _First, MeshTools.Geometry** _Last, MeshTools.Geometry** _Dest)
    {
        uint byteCount = (uint)((int)_Last - (int)_First);
        memmove((void*)_Dest, (void*)_First, byteCount);
        return (MeshTools.Geometry**)((int)byteCount + (int)_Dest);
    }

    /// <summary>
    /// Maximum element count for this 4-byte-element container.
    /// </summary>
    internal static uint cvf(std.lh* h)
    {
        return 1073741823u;
    }

    internal static MeshTools.Geometry** cvg(std.ng* h, uint _Count)
    {
        MeshTools.Geometry** result;
        uint byteCount = _Count << 2;
        if (1073741823u < _Count)
        {
            byteCount = 4294967295u;
        }
        else
        {
            if (byteCount < 4096u)
            {
                if (byteCount == 0u)
                {
                    result = null;
                    return result;
                }
                void* block = @new(byteCount);
                result = (MeshTools.Geometry**)block;
                return result;
            }
        }
        MeshTools.Geometry** alignedBlock = (MeshTools.Geometry**)AllocateManuallyAligned(byteCount);
        result = alignedBlock;
        return result;
    }

    internal static std.ng* cvh(std.ng* h)
    {
        return h;
    }

    /// <summary>
    /// Zeroes begin, end and capacity end, and returns the header.
    /// </summary>
    internal static std.pw* cvi(std.pw* h)
    {
        std.pw* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        result = h;
        return result;
    }

    internal static std.hu* cvj(std.hu* h)
    {
        std.hu* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        result = h;
        return result;
    }

    /// <summary>
    /// Growth rule identical to cus, applied to an std.ll header whose elements are counted in
    /// 4-byte units.
    /// </summary>
    internal static uint cvm(std.ll* h, uint _Newsize)
    {
        uint result = *(uint*)((int)h + 8) - *(uint*)h >> 2;
        uint grown;
        if (result <= 1073741823u - (result >> 1))
        {
            grown = result + (result >> 1);
        }
        else
        {
            grown = _Newsize;
        }
        result = grown;
        uint growth;
        if (result >= _Newsize)
        {
            growth = result;
        }
        else
        {
            growth = _Newsize;
        }
        result = growth;
        return result;
    }

    /// <summary>
    /// Relocation here goes through czn with h reinterpreted as the std.nc allocator, rather than a
    /// direct memmove, so the element moves are handled by that helper.
    /// </summary>
    internal static void cvn(std.ll* h, lm* _First, lm* _Last, lm* _Dest)
    {
        czn(_First, _Last, _Dest, (std.nc*)h);
    }

    /// <summary>
    /// Like cvn, but goes through czj and returns that helper's result, which callers use as the
    /// destination end.
    /// </summary>
    internal static lm* cvo(std.ll* h, lm* _First, lm* _Last, lm* _Dest)
    {
        return czj(_First, _Last, _Dest, (std.nc*)h);
    }

    internal static uint cvp(std.ll* h)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Element count of the std.ll container: (end − begin) / 4.
    /// </summary>
    internal static uint cvq(std.ll* h)
    {
        return *(uint*)((int)h + 4) - *(uint*)h >> 2;
    }

    /// <summary>
    /// Allocation for lm elements with the same size rules as cux; each element takes 4 bytes.
    /// </summary>
    internal static lm* cvr(std.nc* h, uint _Count)
    {
        lm* result;
        uint byteCount = _Count << 2;
        if (1073741823u < _Count)
        {
            byteCount = 4294967295u;
        }
        else
        {
            if (byteCount < 4096u)
            {
                if (byteCount == 0u)
                {
                    result = null;
                    return result;
                }
                void* block = @new(byteCount);
                result = (lm*)block;
                return result;
            }
        }
        void* alignedBlock = AllocateManuallyAligned(byteCount);
        result = (lm*)alignedBlock;
        return result;
    }

    internal static std.nc* cvs(std.nc* h)
    {
        return h;
    }

    /// <summary>
    /// Zeroes the three header words and returns them.
    /// </summary>
    internal static std.od* cvt(std.od* h)
    {
        std.od* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        result = h;
        return result;
    }

    internal static std.oe* cvu(std.oe* h)
    {
        return h;
    }

    internal static std.hj* cvv(std.hj* h)
    {
        return h;
    }

    internal static std.eu* cvw(std.eu* h)
    {
        std.eu* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        result = h;
        return result;
    }

    internal static std.em* cvx(std.em* h)
    {
        return h;
    }

    internal static std.pb* cvy(std.pb* h)
    {
        std.pb* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        result = h;
        return result;
    }

    internal static std.po* cvz(std.po* h)
    {
        std.po* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        result = h;
        return result;
    }

    /// <summary>
    /// Growth rule identical to cus, for the std.lj header, measured in 4-byte units.
    /// </summary>
    internal static uint cwc(std.lj* h, uint _Newsize)
    {
        uint result = *(uint*)((int)h + 8) - *(uint*)h >> 2;
        uint grown;
        if (result <= 1073741823u - (result >> 1))
        {
            grown = result + (result >> 1);
        }
        else
        {
            grown = _Newsize;
        }
        result = grown;
        uint growth;
        if (result >= _Newsize)
        {
            growth = result;
        }
        else
        {
            growth = _Newsize;
        }
        result = growth;
        return result;
    }

    /// <summary>
    /// Relocates mu elements through czo, passing h as the std.np allocator.
    /// </summary>
    internal static void cwd(std.lj* h, mu* _First, mu* _Last, mu* _Dest)
    {
        czo(_First, _Last, _Dest, (std.np*)h);
    }

    /// <summary>
    /// Relocates mu elements through czk and returns its result.
    /// </summary>
    internal static mu* cwe(std.lj* h, mu* _First, mu* _Last, mu* _Dest)
    {
        return czk(_First, _Last, _Dest, (std.np*)h);
    }

    internal static uint cwf(std.lj* h)
    {
        return 1073741823u;
    }

    internal static mu* cwg(std.np* h, uint _Count)
    {
        mu* result;
        uint byteCount = _Count << 2;
        if (1073741823u < _Count)
        {
            byteCount = 4294967295u;
        }
        else
        {
            if (byteCount < 4096u)
            {
                if (byteCount == 0u)
                {
                    result = null;
                    return result;
                }
                void* block = @new(byteCount);
                result = (mu*)block;
                return result;
            }
        }
        void* alignedBlock = AllocateManuallyAligned(byteCount);
        result = (mu*)alignedBlock;
        return result;
    }

    internal static std.np* cwh(std.np* h)
    {
        return h;
    }

    internal static std.eq* cwi(std.eq* h)
    {
        std.eq* result;
        *(int*)h = 0;
        *(int*)((int)h + 4) = 0;
        *(int*)((int)h + 8) = 0;
        result = h;
        return result;
    }

    /// <summary>
    /// Buffer replacement for SceneObject pointers. The old block is freed from the header's
    /// current begin and capacity before the three words are rewritten, so elements must already be
    /// in _Newvec.
    /// </summary>
    internal static void cwk(std.dt* h, RenderTools.SceneObject** _Newvec, uint _Newsize, uint _Newcapacity)
    {
        uint oldVec = (uint)(*(int*)h);
        if (oldVec != 0)
        {
            DeallocateBytes(oldVec, (*(uint*)((int)h + 8) - oldVec >> 2 << 2));
        }
        *(int*)h = (int)_Newvec;
        *(int*)((int)h + 4) = (int)((int)_Newsize * 4 + (int)_Newvec);
        *(int*)((int)h + 8) = (int)((int)_Newcapacity * 4 + (int)_Newvec);
    }

    /// <summary>
    /// Capacity growth for SceneObject-pointer vectors, using the same rule as cus: for example,
    /// cap 10 with _Newsize 11 gives 15.
    /// </summary>
    internal static uint cwl(std.dt* h, uint _Newsize)
    {
        uint result = *(uint*)((int)h + 8) - *(uint*)h >> 2;
        uint grown;
        if (result <= 1073741823u - (result >> 1))
        {
            grown = result + (result >> 1);
        }
        else
        {
            grown = _Newsize;
        }
        result = grown;
        uint growth;
        if (result >= _Newsize)
        {
            growth = result;
        }
        else
        {
            growth = _Newsize;
        }
        result = growth;
        return result;
    }

    /// <summary>
    /// Copies the SceneObject pointer bytes from [_First, _Last) to _Dest.
    /// </summary>
    internal static void cwm(std.dt* h, RenderTools.SceneObject** _First, RenderTools.SceneObject** _Last, RenderTools.SceneObject** _Dest)
    {
        memmove((void*)_Dest, (void*)_First, (uint)((int)_Last - (int)_First));
    }

    /// <summary>
    /// Copies the pointer bytes and returns the address just past the last one written.
    /// </summary>
    internal static RenderTools.SceneObject** cwn(std.dt* h, RenderTools.SceneObject** _First, RenderTools.SceneObject** _Last, RenderTools.SceneObject** _Dest)
    {
        uint byteCount = (uint)((int)_Last - (int)_First);
        memmove((void*)_Dest, (void*)_First, byteCount);
        return (RenderTools.SceneObject**)((int)byteCount + (int)_Dest);
    }

    internal static uint cwo(std.dt* h)
    {
        return 1073741823u;
    }

    internal static RenderTools.SceneObject** cwp(std.nq* h, uint _Count)
    {
        RenderTools.SceneObject** result;
        uint byteCount = _Count << 2;
        if (1073741823u < _Count)
        {
            byteCount = 4294967295u;
        }
        else
        {
            if (byteCount < 4096u)
            {
                if (byteCount == 0u)
                {
                    result = null;
                    return result;
                }
                void* block = @new(byteCount);
                result = (RenderTools.SceneObject**)block;
                return result;
            }
        }
        RenderTools.SceneObject** alignedBlock = (RenderTools.SceneObject**)AllocateManuallyAligned(byteCount);
        result = alignedBlock;
        return result;
    }
}
