/*
 * Implements the low-level parts of growable arrays whose header is three 32-bit words: the first
 * element at offset 0, the end of the live elements at offset 4 and the end of reserved storage at
 * offset 8. cwx and cxf choose a grown capacity, cxb obtains raw storage, and cww or cxe install a
 * new buffer after destroying and freeing the old one. Guard headers record a first and a last
 * constructed element, so a partly built range can be torn down or, once complete, released. Other
 * methods destroy single elements or ranges with each type's own teardown, copy pointer ranges
 * with memmove, or return their argument unchanged.
 */
using std;
using RenderTools;
using MeshTools;
using FileFormats;
using DirectX;
using System;

internal unsafe partial class Module1 
{
internal static std.nq* cwq(std.nq* h)
{
    return h;
}

/// <summary>
/// Makes an empty header by zeroing all three words, so begin, end and capacity end are null and
/// the size and capacity computed from them are both 0.
/// </summary>
internal static std.rc* cwr(std.rc* h)
{
    *(int*)h = 0;
    *(int*)((nint)h + 4) = 0;
    *(int*)((nint)h + 8) = 0;
    return h;
}

internal static std.pq* cws(std.pq* h)
{
    return h;
}

internal static std.oa* cwt(std.oa* h)
{
    return h;
}

/// <summary>
/// Does nothing with either range, and no element state is touched.
/// </summary>
internal static void cwu(std.lc* h, std.gu* A_0, std.gu* A_1)
{
    return;
}

/// <summary>
/// Replaces the buffer of 12-byte elements. If one exists, each live element from begin to end is
/// destroyed with blz and the whole reserved block is freed. The new end and capacity end are
/// stored as byte offsets from _Newvec, so _Newvec must already hold _Newsize built elements and
/// room for _Newcapacity. Example: _Newsize 3 and _Newcapacity 5 give end = _Newvec + 36 and
/// capacity end = _Newvec + 60.
/// </summary>
internal static void cww(std.lc* h, std.gu* _Newvec,
              uint _Newsize, uint _Newcapacity)
{
    std.gu* _I;
    uint _Old_start = (uint)*(int*)h;
    // A null begin means no storage was ever allocated, so there is nothing to destroy or free.
    if (_Old_start != 0)
    {
        std.gu* _Old_finish = (std.gu*)*(int*)((nint)h + 4);
        // The loop stops on pointer equality, so end must lie a whole number of 12-byte steps past
        // begin.
        for (_I = (std.gu*)_Old_start; _I != _Old_finish; _I = (std.gu*)((nint)_I + 12))
            blz(_I);
        // The start is read again after the destroy loop, and the byte count passed to DeallocateBytes is the
        // full reserved capacity, not the live size.
        _Old_start = (uint)*(int*)h;
        DeallocateBytes(_Old_start, (uint)((*(int*)((nint)h + 8) - (int)_Old_start) / 12 * 12));
    }
    *(int*)h = (int)_Newvec;
    *(int*)((nint)h + 4) = (int)((int)_Newsize * 12 + (nint)_Newvec);
    *(int*)((nint)h + 8) = (int)((int)_Newcapacity * 12 + (nint)_Newvec);
}

/// <summary>
/// Picks the capacity for a request of _Newsize elements: the current capacity grown by half, or
/// _Newsize when that is larger. Example: with capacity 10 the growth gives 10 + 5 = 15, so a
/// request for 12 gets 15 and a request for 20 gets 20.
/// </summary>
internal static uint cwx(std.lc* h, uint _Newsize)
{
    uint _Oldcapacity = (uint)((*(int*)((nint)h + 8) - *(int*)h) / 12);
    // 357913941 is the largest count of 12-byte elements whose byte size fits in 32 bits
    // (357913941 * 12 = 4294967292). If adding half the old capacity would pass it, growth is
    // dropped and the exact request is returned.
    if (_Oldcapacity > 357913941u - (_Oldcapacity >> 1))
    {
        return _Newsize;
    }
    uint _Newcapacity = (_Oldcapacity >> 1) + _Oldcapacity;
    return _Newcapacity < _Newsize ? _Newsize : _Newcapacity;
}

internal static void cwy(std.lc* h, std.gu* _First, std.gu* _Last,
              std.gu* _Dest)
{
    czp(_First, _Last, _Dest, (std.pc*)h);
}

/// <summary>
/// Reports the same count limit that cwx and cxb check against.
/// </summary>
internal static uint cwz(std.lc* h)
{
    return 357913941u;
}

/// <summary>
/// Counts live elements as the byte distance from begin to end divided by 12. An empty header gives
/// 0, and 36 bytes gives 3.
/// </summary>
internal static uint cxa(std.lc* h)
{
    return (uint)((*(int*)((nint)h + 4) - *(int*)h) / 12);
}

internal static std.gu* cxb(std.pc* h, uint _Count)
{
    uint _Num_bytes = _Count * 12u;
    void* _Ptr;
    // Past the limit the 32-bit byte count would wrap, so uint.MaxValue bytes are requested
    // instead of the wrapped value.
    if (357913941u < _Count)
    {
        _Num_bytes = uint.MaxValue;
        _Ptr = AllocateManuallyAligned(_Num_bytes);
    }
    else if (_Num_bytes < 4096u)
    {
        // A zero-byte request returns null without allocating, which matches the null begin that
        // cww treats as no storage.
        if (_Num_bytes != 0)
        {
            _Ptr = @new(_Num_bytes);
        }
        else
        {
            _Ptr = null;
        }
    }
    else
    {
        _Ptr = AllocateManuallyAligned(_Num_bytes);
    }
    return (std.gu*)(_Ptr);
}

internal static std.pc* cxc(std.pc* h)
{
    return h;
}

/// <summary>
/// Zeroes the three header words, giving an empty array.
/// </summary>
internal static std.ps* cxd(std.ps* h)
{
    *(int*)h = 0;
    *(int*)((nint)h + 4) = 0;
    *(int*)((nint)h + 8) = 0;
    return h;
}

/// <summary>
/// Does the same buffer swap as cww, but for 76-byte MaterialInfo elements. Each old element has
/// dey run on the TextureInfo at byte offset 4, the whole reserved block is freed, and the three
/// words are rebuilt from _Newvec. Example: _Newsize 2 and _Newcapacity 4 give end = _Newvec + 152
/// and capacity end = _Newvec + 304.
/// </summary>
internal static void cxe(std.my* h, MeshTools.MaterialInfo* _Newvec,
              uint _Newsize, uint _Newcapacity)
{
    MeshTools.MaterialInfo* _I;
    uint _Old_start = (uint)*(int*)h;
    if (_Old_start != 0)
    {
        MeshTools.MaterialInfo* _Old_finish = (MeshTools.MaterialInfo*)*(int*)((nint)h + 4);
        for (_I = (MeshTools.MaterialInfo*)_Old_start; _I != _Old_finish; _I = (MeshTools.MaterialInfo*)((nint)_I + 76))
            dey((MeshTools.TextureInfo*)((nint)_I + 4));
        _Old_start = (uint)*(int*)h;
        DeallocateBytes(_Old_start, (uint)((*(int*)((nint)h + 8) - (int)_Old_start) / 76 * 76));
    }
    *(int*)h = (int)_Newvec;
    *(int*)((nint)h + 4) = (int)((int)_Newsize * 76 + (nint)_Newvec);
    *(int*)((nint)h + 8) = (int)((int)_Newcapacity * 76 + (nint)_Newvec);
}

/// <summary>
/// Applies cwx's growth rule to 76-byte elements. 56512727 is the largest count whose byte size
/// fits in 32 bits (56512727 * 76 = 4294967252). Example: capacity 8 grows to 12, unless the
/// request is larger.
/// </summary>
internal static uint cxf(std.my* h, uint _Newsize)
{
    uint _Oldcapacity = (uint)((*(int*)((nint)h + 8) - *(int*)h) / 76);
    if (_Oldcapacity > 56512727u - (_Oldcapacity >> 1))
    {
        return _Newsize;
    }
    uint _Newcapacity = (_Oldcapacity >> 1) + _Oldcapacity;
    return _Newcapacity < _Newsize ? _Newsize : _Newcapacity;
}

/// <summary>
/// Forwards to czq with the header reinterpreted as its allocator. cxh does the same through czm
/// and returns that call's result.
/// </summary>
internal static void cxg(std.my* h, MeshTools.MaterialInfo* _First, MeshTools.MaterialInfo* _Last,
              MeshTools.MaterialInfo* _Dest)
{
    czq(_First, _Last, _Dest, (std.mz*)h);
}

internal static MeshTools.MaterialInfo* cxh(std.my* h, MeshTools.MaterialInfo* _First, MeshTools.MaterialInfo* _Last,
              MeshTools.MaterialInfo* _Dest)
{
    return czm(_First, _Last, _Dest, (std.mz*)h);
}

/// <summary>
/// Compares _Count UTF-16 code units from the two buffers in order and returns at the first
/// difference. The result is -1 when the first buffer's unit is smaller, 1 when it is larger and 0
/// when all units match. A _Count of 0 returns 0 without reading either buffer. Example: "ab"
/// against "ac" over 2 units stops at the second unit and returns -1.
/// </summary>
internal static int cxi(char* _First1, char* _First2, uint _Count)
{
    char* _Next1;
    char* _Next2;
    uint _UCount = _Count;
    _Next2 = _First2;
    _Next1 = _First1;
    if (0 < _Count)
    {
        do
        {
            if (*(ushort*)_Next1 != *(ushort*)_Next2)
            {
                int _D = -1;
                // Equality has already been ruled out, so negating the starting -1 turns the
                // result into 1 when the first unit is greater.
                if (*(ushort*)_Next1 >= *(ushort*)_Next2)
                {
                    _D = -_D;
                }
                return _D;
            }
            _Next1 = (char*)((nint)_Next1 + 2);
            _Next2 = (char*)((nint)_Next2 + 2);
            _UCount = _UCount - 1;
        }
        while (0 < _UCount);
    }
    return 0;
}

/// <summary>
/// 1073741823 is the largest count of 4-byte elements whose byte size fits in 32 bits (1073741823 *
/// 4 = 4294967292).
/// </summary>
internal static uint cxj(std.nc* A_0)
{
    return 1073741823u;
}

/// <summary>
/// Reinterprets the same address as the other header type, and no data moves.
/// </summary>
internal static std.nc* enk(std.nb* h)
{
    return (std.nc*)(h);
}

internal static uint cxk(std.ne* A_0)
{
    return 1073741823u;
}

internal static std.ne* enn(std.nd* h)
{
    return (std.ne*)(h);
}

/// <summary>
/// Copies the pointer range byte for byte with memmove, so _Dest may overlap [_First, _Last). The
/// byte count is _Last - _First at 4 bytes per pointer, so three pointers move 12 bytes. Unlike
/// czh, nothing is returned.
/// </summary>
internal static void cxl(std.lg* h, RenderTools.MeshRenderableShape** _First, RenderTools.MeshRenderableShape** _Last,
              RenderTools.MeshRenderableShape** _Dest, std.an __unnamed003)
{
    memmove((void*)_Dest, (void*)_First, (uint)(int)((nint)_Last - (nint)_First));
}

internal static uint cxm(std.ng* A_0)
{
    return 1073741823u;
}

internal static std.ng* enq(std.nf* h)
{
    return (std.ng*)(h);
}

internal static void cxn(std.lh* h, MeshTools.Geometry** _First, MeshTools.Geometry** _Last,
              MeshTools.Geometry** _Dest, std.an __unnamed003)
{
    memmove((void*)_Dest, (void*)_First, (uint)(int)((nint)_Last - (nint)_First));
}

/// <summary>
/// Forwards the range to czn with the header reinterpreted as an allocator.
/// </summary>
internal static void cxo(std.ll* h, lm* _First, lm* _Last,
              lm* _Dest, std.gd __unnamed003)
{
    czn(_First, _Last, _Dest, (std.nc*)h);
}

internal static uint cxp(std.pc* A_0)
{
    return 357913941u;
}

/// <summary>
/// Returns the address of the word at byte offset 4 of the header, not the value stored there.
/// </summary>
internal static std.gu** eqc(std.nm* h)
{
    return (std.gu**)((nint)h + 4);
}

internal static std.pc* eqe(std.nm* h)
{
    return (std.pc*)(h);
}

internal static uint cxq(std.np* A_0)
{
    return 1073741823u;
}

internal static std.np* eod(std.no* h)
{
    return (std.np*)(h);
}

internal static void cxr(std.lj* h, mu* _First, mu* _Last,
              mu* _Dest, std.gd __unnamed003)
{
    czo(_First, _Last, _Dest, (std.np*)h);
}

internal static uint cxs(std.nq* A_0)
{
    return 1073741823u;
}

internal static std.nq* eog(std.eh* h)
{
    return (std.nq*)(h);
}

internal static void cxt(std.dt* h, RenderTools.SceneObject** _First, RenderTools.SceneObject** _Last,
              RenderTools.SceneObject** _Dest, std.an __unnamed003)
{
    memmove((void*)_Dest, (void*)_First, (uint)(int)((nint)_Last - (nint)_First));
}

internal static void cxu(std.lc* h, std.gu* _First, std.gu* _Last,
              std.gu* _Dest, std.an __unnamed003)
{
    czp(_First, _Last, _Dest, (std.pc*)h);
}

internal static void cxv(std.my* h, MeshTools.MaterialInfo* _First, MeshTools.MaterialInfo* _Last,
              MeshTools.MaterialInfo* _Dest, std.gd __unnamed003)
{
    czq(_First, _Last, _Dest, (std.mz*)h);
}

internal static std.nc* eok(std.nt* h)
{
    return (std.nc*)(h);
}

internal static std.ne* eoo(std.nv* h)
{
    return (std.ne*)(h);
}

internal static std.ng* eor(std.nx* h)
{
    return (std.ng*)(h);
}

internal static std.pc* erv(std.qs* h)
{
    return (std.pc*)(h);
}

internal static std.np* eqp(std.pn* h)
{
    return (std.np*)(h);
}

internal static std.nq* eqs(std.ey* h)
{
    return (std.nq*)(h);
}

internal static std.lk* cxw(std.lk* _Arg)
{
    return _Arg;
}

/// <summary>
/// Builds an empty header by zeroing its three words. _Val1 is not read.
/// </summary>
internal static std.pt* cxx(std.pt* h, std._One_then_variadic_args_t __unnamed000,
              std.lk* _Val1)
{
    *(int*)h = 0;
    *(int*)((nint)h + 4) = 0;
    *(int*)((nint)h + 8) = 0;
    return h;
}

internal static std.hj* cxy(std.hj* _Arg)
{
    return _Arg;
}

internal static std.ht* cxz(std.ht* h, std._One_then_variadic_args_t __unnamed000, std.hj* _Val1)
{
    *(int*)h = 0;
    *(int*)((nint)h + 4) = 0;
    *(int*)((nint)h + 8) = 0;
    return h;
}

internal static std.mz* cya(std.mz* _Arg)
{
    return _Arg;
}

internal static std.pr* cyb(std.pr* h, std._One_then_variadic_args_t __unnamed000, std.mz* _Val1)
{
    *(int*)h = 0;
    *(int*)((nint)h + 4) = 0;
    *(int*)((nint)h + 8) = 0;
    return h;
}

/// <summary>
/// Destroys each 12-byte element in [_First, _Last) with cfk, front to back. An empty range does
/// nothing. Storage is not freed and _Al is not used.
/// </summary>
internal static void cyc(std.lj* _First, std.lj* _Last, std.lk* _Al,
              std.gd __unnamed003)
{
    if (_First != _Last)
    {
        do
        {
            cfk(_First);
            _First = (std.lj*)((nint)_First + 12);
        }
        while (_First != _Last);
    }
}

/// <summary>
/// Destroys a range of 76-byte MaterialInfo elements by running dey on the TextureInfo at byte
/// offset 4 of each.
/// </summary>
internal static void cyg(MeshTools.MaterialInfo* _First, MeshTools.MaterialInfo* _Last, std.mz* _Al,
              std.gd __unnamed003)
{
    if (_First != _Last)
    {
        do
        {
            dey((MeshTools.TextureInfo*)((nint)_First + 4));
            _First = (MeshTools.MaterialInfo*)((nint)_First + 76);
        }
        while (_First != _Last);
    }
}

/// <summary>
/// The body is empty, so destroying this range of pointers leaves both the pointers and what they
/// point to untouched.
/// </summary>
internal static void cyi(RenderTools.MeshRenderableShape** A_0, RenderTools.MeshRenderableShape** A_1,
              std.ne* A_2, std.an A_3)
{
}

internal static void cyj(MeshTools.Geometry** A_0, MeshTools.Geometry** A_1, std.ng* A_2,
              std.an A_3)
{
}

/// <summary>
/// Runs dcx on each 96-byte ObjectGeometry in the range.
/// </summary>
internal static void cyl(FileFormats.ObjectGeometry* _First, FileFormats.ObjectGeometry* _Last, std.oe* _Al,
              std.gd __unnamed003)
{
    if (_First != _Last)
    {
        do
        {
            dcx(_First);
            _First = (FileFormats.ObjectGeometry*)((nint)_First + 96);
        }
        while (_First != _Last);
    }
}

/// <summary>
/// Another empty range destroy for pointer elements. Nothing the pointers refer to is released
/// here.
/// </summary>
internal static void cyn(std.gu** A_0, std.gu** A_1,
              std.oi* A_2, std.an A_3)
{
}

internal static void cyo(std.mw** A_0, std.mw** A_1, std.ok* A_2,
              std.an A_3)
{
}

internal static void cyp(gv** A_0, gv** A_1, std.om* A_2,
              std.an A_3)
{
}

internal static void cyq(ea** A_0, ea** A_1,
              std.op* A_2, std.an A_3)
{
}

internal static void cyr(gw** A_0, gw** A_1, std.os* A_2, std.an A_3)
{
}

/// <summary>
/// Runs cey on each 12-byte element in the range.
/// </summary>
internal static void cys(std.mc* _First, std.mc* _Last, std.ou* _Al,
              std.gd __unnamed003)
{
    if (_First != _Last)
    {
        do
        {
            cey(_First);
            _First = (std.mc*)((nint)_First + 12);
        }
        while (_First != _Last);
    }
}

/// <summary>
/// Each UsedTextureRecord is 68 bytes, and its teardown is bjn on the C3MFTextureDesc that starts 8
/// bytes in.
/// </summary>
internal static void cyt(FileFormats.C3MFModelXmlWriter.UsedTextureRecord* _First, FileFormats.C3MFModelXmlWriter.UsedTextureRecord* _Last, std.ow* _Al,
              std.gd __unnamed003)
{
    if (_First != _Last)
    {
        do
        {
            bjn((FileFormats.C3MFTextureDesc*)((nint)_First + 8));
            _First = (FileFormats.C3MFModelXmlWriter.UsedTextureRecord*)((nint)_First + 68);
        }
        while (_First != _Last);
    }
}

internal static void cyu(FileFormats.C3MFPartUnknownData** A_0, FileFormats.C3MFPartUnknownData** A_1,
              std.oy* A_2, std.an A_3)
{
}

/// <summary>
/// XMFLOAT4X4 elements get no teardown, so this range destroy is empty.
/// </summary>
internal static void cyv(DirectX.XMFLOAT4X4* A_0, DirectX.XMFLOAT4X4* A_1, std.em* A_2,
              std.an A_3)
{
}

internal static void cyw(FileFormats.C3MFGeometryUnknownData** A_0, FileFormats.C3MFGeometryUnknownData** A_1,
              std.pa* A_2, std.an A_3)
{
}

internal static void cyx(float* A_0, float* A_1, std.pe* A_2, std.an A_3)
{
}

internal static void cyy(FileFormats.GeometryType* A_0, FileFormats.GeometryType* A_1,
              std.pg* A_2, std.an A_3)
{
}

internal static void cyz(uint* A_0, uint* A_1, std.pi* A_2, std.an A_3)
{
}

internal static void czb(RenderTools.RenderableObject** A_0, RenderTools.RenderableObject** A_1,
              std.oc* A_2, std.an A_3)
{
}

internal static void czd(RenderTools.SceneObject** A_0, RenderTools.SceneObject** A_1,
              std.nq* A_2, std.an A_3)
{
}

/// <summary>
/// Each Slice is 32 bytes. The block whose address sits in its first word is released with
/// _aligned_free, so that block must come from the matching aligned allocation.
/// </summary>
internal static void cze(FileFormats.Slice* _First, FileFormats.Slice* _Last, std.pq* _Al,
              std.gd __unnamed003)
{
    if (_First != _Last)
    {
        do
        {
            _aligned_free((void*)*(int*)_First);
            _First = (FileFormats.Slice*)((nint)_First + 32);
        }
        while (_First != _Last);
    }
}

/// <summary>
/// Calls dcu with 0 on each 28-byte C3MFTextureStreamDesc in the range.
/// </summary>
internal static void czf(FileFormats.C3MFTextureStreamDesc* _First, FileFormats.C3MFTextureStreamDesc* _Last, std.oa* _Al,
              std.gd __unnamed003)
{
    if (_First != _Last)
    {
        do
        {
            dcu(_First, 0u);
            _First = (FileFormats.C3MFTextureStreamDesc*)((nint)_First + 28);
        }
        while (_First != _Last);
    }
}

/// <summary>
/// Runs the same loop as cww's destroy step, blz on each 12-byte element, and frees no storage.
/// </summary>
internal static void czg(std.gu* _First, std.gu* _Last, std.pc* _Al,
              std.gd __unnamed003)
{
    if (_First != _Last)
    {
        do
        {
            blz(_First);
            _First = (std.gu*)((nint)_First + 12);
        }
        while (_First != _Last);
    }
}

/// <summary>
/// Moves a pointer range with memmove and returns the end of the written range. Example: 5 pointers
/// are 20 bytes, so the result is _Dest advanced by 5 elements.
/// </summary>
internal static RenderTools.MeshRenderableShape** czh(RenderTools.MeshRenderableShape** _First, RenderTools.MeshRenderableShape** _Last, RenderTools.MeshRenderableShape** _Dest,
              std.ne* _Al)
{
    uint _Count = (uint)(int)((nint)_Last - (nint)_First);
    memmove((void*)_Dest, (void*)_First, _Count);
    return (RenderTools.MeshRenderableShape**)((int)_Count + (nint)_Dest);
}

internal static MeshTools.Geometry** czi(MeshTools.Geometry** _First, MeshTools.Geometry** _Last, MeshTools.Geometry** _Dest,
              std.ng* _Al)
{
    uint _Count = (uint)(int)((nint)_Last - (nint)_First);
    memmove((void*)_Dest, (void*)_First, _Count);
    return (MeshTools.Geometry**)((int)_Count + (nint)_Dest);
}

internal static RenderTools.SceneObject** czl(RenderTools.SceneObject** _First, RenderTools.SceneObject** _Last, RenderTools.SceneObject** _Dest,
              std.nq* _Al)
{
    uint _Count = (uint)(int)((nint)_Last - (nint)_First);
    memmove((void*)_Dest, (void*)_First, _Count);
    return (RenderTools.SceneObject**)((int)_Count + (nint)_Dest);
}

/// <summary>
/// Releases the guard by setting first to last and returning last. After this, czs sees an empty
/// span and destroys nothing, so the elements built so far stay alive for their new owner.
/// </summary>
internal static MeshTools.MaterialInfo* czr(std.rk* h)
{
    MeshTools.MaterialInfo* __result14 = (MeshTools.MaterialInfo*)*(int*)((nint)h + 4);
    *(int*)h = (int)__result14;
    return __result14;
}

/// <summary>
/// Destroys every MaterialInfo the guard built, from first up to last, with dey on the TextureInfo
/// at offset 4. The storage itself is not freed.
/// </summary>
internal static void czs(std.rk* h)
{
    MeshTools.MaterialInfo* _Ptr_container;
    MeshTools.MaterialInfo* _Ptr_last = (MeshTools.MaterialInfo*)*(int*)((nint)h + 4);
    _Ptr_container = (MeshTools.MaterialInfo*)*(int*)h;
    if (_Ptr_container != _Ptr_last)
    {
        do
        {
            dey((MeshTools.TextureInfo*)((nint)_Ptr_container + 4));
            _Ptr_container = (MeshTools.MaterialInfo*)((nint)_Ptr_container + 76);
        }
        while (_Ptr_container != _Ptr_last);
    }
}

/// <summary>
/// Starts a guard at _Dest. First and last both point there, meaning nothing is built yet, and the
/// third word holds the allocator pointer.
/// </summary>
internal static std.rk* czt(std.rk* h, MeshTools.MaterialInfo* _Dest, std.mz* _Al_)
{
    *(int*)h = (int)_Dest;
    *(int*)((nint)h + 4) = (int)_Dest;
    *(int*)((nint)h + 8) = (int)_Al_;
    return h;
}

/// <summary>
/// Does the same release as czr, here for 12-byte elements.
/// </summary>
internal static std.gu* czu(std.rl* h)
{
    std.gu* __result14 = (std.gu*)*(int*)((nint)h + 4);
    *(int*)h = (int)__result14;
    return __result14;
}

internal static void czv(std.rl* h)
{
    std.gu* _Ptr_container;
    std.gu* _Ptr_last = (std.gu*)*(int*)((nint)h + 4);
    _Ptr_container = (std.gu*)*(int*)h;
    if (_Ptr_container != _Ptr_last)
    {
        do
        {
            blz(_Ptr_container);
            _Ptr_container = (std.gu*)((nint)_Ptr_container + 12);
        }
        while (_Ptr_container != _Ptr_last);
    }
}

internal static std.rl* czw(std.rl* h, std.gu* _Dest, std.pc* _Al_)
{
    *(int*)h = (int)_Dest;
    *(int*)((nint)h + 4) = (int)_Dest;
    *(int*)((nint)h + 8) = (int)_Al_;
    return h;
}

internal static std.lj* czx(std.rm* h)
{
    std.lj* __result14 = (std.lj*)*(int*)((nint)h + 4);
    *(int*)h = (int)__result14;
    return __result14;
}

/// <summary>
/// Tears down the rm guard's range by calling cfk on each built 12-byte element.
/// </summary>
internal static void czy(std.rm* h)
{
    std.lj* _Ptr_container;
    std.lj* _Ptr_last = (std.lj*)*(int*)((nint)h + 4);
    _Ptr_container = (std.lj*)*(int*)h;
    if (_Ptr_container != _Ptr_last)
    {
        do
        {
            cfk(_Ptr_container);
            _Ptr_container = (std.lj*)((nint)_Ptr_container + 12);
        }
        while (_Ptr_container != _Ptr_last);
    }
}

internal static std.rm* czz(std.rm* h, std.lj* _Dest, std.lk* _Al_)
{
    *(int*)h = (int)_Dest;
    *(int*)((nint)h + 4) = (int)_Dest;
    *(int*)((nint)h + 8) = (int)_Al_;
    return h;
}

internal static std.nz* daa(std.nz* h)
{
    *(int*)h = 0;
    *(int*)((nint)h + 4) = 0;
    *(int*)((nint)h + 8) = 0;
    return h;
}

internal static std.lj* dab(std.lj* _Ptr)
{
    return _Ptr;
}

internal static std.gu* dac(std.gu* _Ptr)
{
    return _Ptr;
}

/// <summary>
/// Destroys one element through cfk. The allocator argument is ignored.
/// </summary>
internal static void dad(std.lk* __unnamed000, std.lj* _Ptr)
{
    cfk(_Ptr);
}

/// <summary>
/// Builds one element at the guard's last position by zeroing its three words, then advances last
/// by 12 bytes so that a later czy covers it. The slot must be raw storage with room for 12 bytes.
/// </summary>
internal static void dae(std.rm* h)
{
    std.lj* _Ptr_container = (std.lj*)*(int*)((nint)h + 4);
    *(int*)_Ptr_container = 0;
    *(int*)((nint)_Ptr_container + 4) = 0;
    *(int*)((nint)_Ptr_container + 8) = 0;
    *(int*)((nint)h + 4) = *(int*)((nint)h + 4) + 12;
}

/// <summary>
/// Same as dae for the rl guard, whose teardown czv would then run blz on the new slot.
/// </summary>
internal static void dag(std.rl* h)
{
    std.gu* _Ptr_container = (std.gu*)*(int*)((nint)h + 4);
    *(int*)_Ptr_container = 0;
    *(int*)((nint)_Ptr_container + 4) = 0;
    *(int*)((nint)_Ptr_container + 8) = 0;
    *(int*)((nint)h + 4) = *(int*)((nint)h + 4) + 12;
}

internal static void dah(std.mz* __unnamed000, MeshTools.MaterialInfo* _Ptr)
{
    dey((MeshTools.TextureInfo*)((nint)_Ptr + 4));
}

/// <summary>
/// Builds a MaterialInfo at last with cum, then advances last by 76 bytes. Advancing only after cum
/// completes keeps last from covering a slot that was never built.
/// </summary>
internal static void dai(std.rk* h)
{
    cum((MeshTools.MaterialInfo*)*(int*)((nint)h + 4));
    *(int*)((nint)h + 4) = *(int*)((nint)h + 4) + 76;
}

internal static FileFormats.ObjectGeometry* dak(FileFormats.ObjectGeometry* _Ptr)
{
    return _Ptr;
}

internal static void dal(std.oe* __unnamed000, FileFormats.ObjectGeometry* _Ptr)
{
    dcx(_Ptr);
}

internal static std.ha* dam(std.ha* _Ptr)
{
    return _Ptr;
}

internal static std.mc* dao(std.mc* _Ptr)
{
    return _Ptr;
}

internal static void dap(std.ou* __unnamed000, std.mc* _Ptr)
{
    cey(_Ptr);
}

internal static FileFormats.C3MFModelXmlWriter.UsedTextureRecord* daq(FileFormats.C3MFModelXmlWriter.UsedTextureRecord* _Ptr)
{
    return _Ptr;
}

internal static void dar(std.ow* __unnamed000, FileFormats.C3MFModelXmlWriter.UsedTextureRecord* _Ptr)
{
    bjn((FileFormats.C3MFTextureDesc*)((nint)_Ptr + 8));
}

internal static pk* das(pk* _Ptr)
{
    return _Ptr;
}

internal static dr* dau(dr* _Ptr)
{
    return _Ptr;
}

internal static FileFormats.Slice* daw(FileFormats.Slice* _Ptr)
{
    return _Ptr;
}

/// <summary>
/// Frees only the block named in the Slice's first word. The Slice itself stays in place.
/// </summary>
internal static void dax(std.pq* __unnamed000, FileFormats.Slice* _Ptr)
{
    _aligned_free((void*)*(int*)_Ptr);
}

internal static FileFormats.C3MFTextureStreamDesc* day(FileFormats.C3MFTextureStreamDesc* _Ptr)
{
    return _Ptr;
}

internal static void daz(std.oa* __unnamed000, FileFormats.C3MFTextureStreamDesc* _Ptr)
{
    dcu(_Ptr, 0u);
}

internal static void dba(std.pc* __unnamed000, std.gu* _Ptr)
{
    blz(_Ptr);
}

internal static RenderTools.MeshRenderableShape** dbb(RenderTools.MeshRenderableShape** _Src)
{
    return _Src;
}

/// <summary>
/// Returns h unchanged. Neither pointer argument is read.
/// </summary>
internal static std._Really_trivial_ptr_iterator_tag* dbc(std._Really_trivial_ptr_iterator_tag* h, RenderTools.MeshRenderableShape*** A_0,
              RenderTools.MeshRenderableShape*** A_1)
{
    return h;
}

/// <summary>
/// Performs the same copy as czh. The tag and allocator arguments are not read.
/// </summary>
internal static RenderTools.MeshRenderableShape** dbd(RenderTools.MeshRenderableShape** _First, RenderTools.MeshRenderableShape** _Last, RenderTools.MeshRenderableShape** _Dest,
              std.ne* __unnamed003, std._Really_trivial_ptr_iterator_tag __unnamed004, std.an __unnamed005)
{
    uint _Count = (uint)(int)((nint)_Last - (nint)_First);
    memmove((void*)_Dest, (void*)_First, _Count);
    return (RenderTools.MeshRenderableShape**)((int)_Count + (nint)_Dest);
}

/// <summary>
/// Stores _Src through _Dest and returns _Dest.
/// </summary>
internal static RenderTools.MeshRenderableShape*** dbe(RenderTools.MeshRenderableShape*** _Dest, RenderTools.MeshRenderableShape** _Src)
{
    *_Dest = _Src;
    return _Dest;
}

internal static MeshTools.Geometry** dbf(MeshTools.Geometry** _Src)
{
    return _Src;
}

internal static std._Really_trivial_ptr_iterator_tag* dbg(std._Really_trivial_ptr_iterator_tag* h, MeshTools.Geometry*** A_0, MeshTools.Geometry*** A_1)
{
    return h;
}

internal static MeshTools.Geometry** dbh(MeshTools.Geometry** _First, MeshTools.Geometry** _Last, MeshTools.Geometry** _Dest,
              std.ng* __unnamed003, std._Really_trivial_ptr_iterator_tag __unnamed004, std.an __unnamed005)
{
    uint _Count = (uint)(int)((nint)_Last - (nint)_First);
    memmove((void*)_Dest, (void*)_First, _Count);
    return (MeshTools.Geometry**)((int)_Count + (nint)_Dest);
}

internal static MeshTools.Geometry*** dbi(MeshTools.Geometry*** _Dest, MeshTools.Geometry** _Src)
{
    *_Dest = _Src;
    return _Dest;
}

internal static lm* dbj(lm* _Src)
{
    return _Src;
}

internal static lm** dbm(lm** _Dest, lm* _Src)
{
    *_Dest = _Src;
    return _Dest;
}

internal static mu* dbn(mu* _Src)
{
    return _Src;
}

internal static mu** dbq(mu** _Dest, mu* _Src)
{
    *_Dest = _Src;
    return _Dest;
}

internal static RenderTools.SceneObject** dbr(RenderTools.SceneObject** _Src)
{
    return _Src;
}

internal static std._Really_trivial_ptr_iterator_tag* dbs(std._Really_trivial_ptr_iterator_tag* h, RenderTools.SceneObject*** A_0,
              RenderTools.SceneObject*** A_1)
{
    return h;
}

internal static RenderTools.SceneObject** dbt(RenderTools.SceneObject** _First, RenderTools.SceneObject** _Last, RenderTools.SceneObject** _Dest,
              std.nq* __unnamed003, std._Really_trivial_ptr_iterator_tag __unnamed004, std.an __unnamed005)
{
    uint _Count = (uint)(int)((nint)_Last - (nint)_First);
    memmove((void*)_Dest, (void*)_First, _Count);
    return (RenderTools.SceneObject**)((int)_Count + (nint)_Dest);
}

internal static RenderTools.SceneObject*** dbu(RenderTools.SceneObject*** _Dest, RenderTools.SceneObject** _Src)
{
    *_Dest = _Src;
    return _Dest;
}

internal static MeshTools.MaterialInfo* dbv(MeshTools.MaterialInfo* _Src)
{
    return _Src;
}

internal static MeshTools.MaterialInfo** dby(MeshTools.MaterialInfo** _Dest, MeshTools.MaterialInfo* _Src)
{
    *_Dest = _Src;
    return _Dest;
}

internal static std.gu* dcd(std.gu* _Src)
{
    return _Src;
}

internal static std.gu** dcg(std.gu** _Dest, std.gu* _Src)
{
    *_Dest = _Src;
    return _Dest;
}

/// <summary>
/// Destroys the element with cfk, then frees its 12 bytes only when bit 0 of A_0 is set. Example:
/// A_0 = 1 destroys and frees, while 0 or 2 only destroys. The address is returned either way, so
/// after a free it must not be dereferenced.
/// </summary>
internal static void* dcj(std.lj* h, uint A_0)
{
    cfk(h);
    if ((A_0 & 1) != 0)
    {
        delete((void*)h, 12u);
    }
    return (void*)h;
}

/// <summary>
/// Follows the same pattern for a 76-byte MaterialInfo: dey on the TextureInfo at offset 4, then a
/// 76-byte free when bit 0 of A_0 is set.
/// </summary>
internal static void* dcl(MeshTools.MaterialInfo* h, uint A_0)
{
    dey((MeshTools.TextureInfo*)((nint)h + 4));
    if ((A_0 & 1) != 0)
    {
        delete((void*)h, 76u);
    }
    return (void*)h;
}

/// <summary>
/// Runs dcx, then frees 96 bytes when bit 0 of A_0 is set.
/// </summary>
internal static void* dcn(FileFormats.ObjectGeometry* h, uint A_0)
{
    dcx(h);
    if ((A_0 & 1) != 0)
    {
        delete((void*)h, 96u);
    }
    return (void*)h;
}

internal static void* dcp(std.mc* h, uint A_0)
{
    cey(h);
    if ((A_0 & 1) != 0)
    {
        delete((void*)h, 12u);
    }
    return (void*)h;
}

/// <summary>
/// Runs bjn on the descriptor at offset 8, then frees 68 bytes when bit 0 is set.
/// </summary>
internal static void* dcq(FileFormats.C3MFModelXmlWriter.UsedTextureRecord* h, uint A_0)
{
    bjn((FileFormats.C3MFTextureDesc*)((nint)h + 8));
    if ((A_0 & 1) != 0)
    {
        delete((void*)h, 68u);
    }
    return (void*)h;
}

/// <summary>
/// The aligned block named in the first word is freed before the optional 32-byte free, because
/// that word cannot be read once the Slice itself is released.
/// </summary>
internal static void* dct(FileFormats.Slice* h, uint A_0)
{
    _aligned_free((void*)*(int*)h);
    if ((A_0 & 1) != 0)
    {
        delete((void*)h, 32u);
    }
    return (void*)h;
}

internal static void* dcv(std.gu* h, uint A_0)
{
    blz(h);
    if ((A_0 & 1) != 0)
    {
        delete((void*)h, 12u);
    }
    return (void*)h;
}

/// <summary>
/// Tears down a MaterialInfo in place without freeing its own storage.
/// </summary>
internal static void dcw(MeshTools.MaterialInfo* h)
{
    dey((MeshTools.TextureInfo*)((nint)h + 4));
}

internal static void dcy(FileFormats.C3MFModelXmlWriter.UsedTextureRecord* h)
{
    bjn((FileFormats.C3MFTextureDesc*)((nint)h + 8));
}

internal static void dcz(FileFormats.Slice* h)
{
    _aligned_free((void*)*(int*)h);
}

/// <summary>
/// Releases the rv guard the same way as czr: first takes the value of last, which is also
/// returned.
/// </summary>
internal static mu* ddb(std.rv* h)
{
    mu* __result2 = (mu*)*(int*)((nint)h + 4);
    *(int*)h = (int)__result2;
    return __result2;
}

/// <summary>
/// Starts an rv guard with first and last at _Dest and the allocator pointer in the third word.
/// </summary>
internal static std.rv* ddd(std.rv* h, mu* _Dest, std.np* _Al_)
{
    *(int*)h = (int)_Dest;
    *(int*)((nint)h + 4) = (int)_Dest;
    *(int*)((nint)h + 8) = (int)_Al_;
    return h;
}

internal static lm* dde(std.rw* h)
{
    lm* __result2 = (lm*)*(int*)((nint)h + 4);
    *(int*)h = (int)__result2;
    return __result2;
}

internal static std.rw* ddg(std.rw* h, lm* _Dest, std.nc* _Al_)
{
    *(int*)h = (int)_Dest;
    *(int*)((nint)h + 4) = (int)_Dest;
    *(int*)((nint)h + 8) = (int)_Al_;
    return h;
}

/// <summary>
/// Releases the aligned block whose address sits in the first word of h.
/// </summary>
internal static void ddi(rx* h)
{
    _aligned_free((void*)*(int*)h);
}

internal static lm* ddj(lm* _Arg)
{
    return _Arg;
}

internal static mu* ddk(mu* _Arg)
{
    return _Arg;
}

internal static MeshTools.MaterialInfo* ddl(MeshTools.MaterialInfo* _Arg)
{
    return _Arg;
}

internal static std.gu* ddm(std.gu* _Arg)
{
    return _Arg;
}

/// <summary>
/// Builds an element in place as three zero words. The allocator argument is not read.
/// </summary>
internal static void ddn(std.lk* __unnamed000, std.lj* _Ptr)
{
    *(int*)_Ptr = 0;
    *(int*)((nint)_Ptr + 4) = 0;
    *(int*)((nint)_Ptr + 8) = 0;
}

internal static void ddo(std.pc* __unnamed000, std.gu* _Ptr)
{
    *(int*)_Ptr = 0;
    *(int*)((nint)_Ptr + 4) = 0;
    *(int*)((nint)_Ptr + 8) = 0;
}

/// <summary>
/// Builds a MaterialInfo in place through cum.
/// </summary>
internal static void ddp(std.mz* __unnamed000, MeshTools.MaterialInfo* _Ptr)
{
    cum(_Ptr);
}

/// <summary>
/// Copies a pointer range with memmove and returns _Dest advanced by the bytes copied. An empty
/// range copies nothing and returns _Dest.
/// </summary>
internal static RenderTools.MeshRenderableShape** ddq(RenderTools.MeshRenderableShape** _First, RenderTools.MeshRenderableShape** _Last, RenderTools.MeshRenderableShape** _Dest)
{
    uint _Count = (uint)(int)((nint)_Last - (nint)_First);
    memmove((void*)_Dest, (void*)_First, _Count);
    return (RenderTools.MeshRenderableShape**)((int)_Count + (nint)_Dest);
}

}
