// Stand-in for the STL instances of the 3D print agent's native module (vector growth, element
// construction and destruction, uninitialized moves, the aligned array reserve, string assign).
// Vectors are the module's x86 layout: begin at 0, end at 4, capacity end at 8. Elements are moved
// as bytes; element members this module does not describe are not released.
using System;

internal unsafe partial class Module1
{
    static void* VectorAllocate(uint bytes) => dgn(null, bytes);

    static void VectorFree(void* v)
    {
        uint first = *(uint*)v;
        if (first != 0)
        {
            DeallocateBytes(first, *(uint*)((byte*)v + 8) - first);
        }
        *(int*)v = 0;
        *(int*)((byte*)v + 4) = 0;
        *(int*)((byte*)v + 8) = 0;
    }

    static byte* Relocate(void* first, void* last, void* dest)
    {
        uint bytes = (uint)((byte*)last - (byte*)first);
        Buffer.MemoryCopy(first, dest, bytes, bytes);
        return (byte*)dest + bytes;
    }

    static byte* ZeroFill(void* dest, uint count, uint size)
    {
        new Span<byte>(dest, (int)(count * size)).Clear();
        return (byte*)dest + count * size;
    }

    // Inserts one element at where into a full vector: 1.5 times the capacity (at least one more).
    static void VectorGrowInsert(void* v, uint where, void* val, uint size)
    {
        byte* first = *(byte**)v;
        byte* last = (byte*)*(uint*)((byte*)v + 4);
        uint count = (uint)(last - first) / size;
        uint capacity = (uint)((byte*)*(uint*)((byte*)v + 8) - first) / size;
        uint newCapacity = Math.Max(count + 1, capacity + (capacity >> 1));
        byte* block = (byte*)VectorAllocate(newCapacity * size);
        byte* slot = Relocate(first, (byte*)where, block);
        Buffer.MemoryCopy(val, slot, size, size);
        Relocate((byte*)where, last, slot + size);
        if (first != null)
        {
            DeallocateBytes(first, capacity * size);
        }
        *(int*)v = (int)block;
        *(int*)((byte*)v + 4) = (int)(block + (count + 1) * size);
        *(int*)((byte*)v + 8) = (int)(block + newCapacity * size);
    }

    static void VectorPushBack(void* v, void* val, uint size)
    {
        uint last = *(uint*)((byte*)v + 4);
        if (last == *(uint*)((byte*)v + 8))
        {
            VectorGrowInsert(v, last, val, size);
            return;
        }
        Buffer.MemoryCopy(val, (void*)last, size, size);
        *(int*)((byte*)v + 4) = (int)(last + size);
    }

    // Construct one element at where.
    internal static void blj(uint where, gi* val) => Buffer.MemoryCopy(val, (void*)where, 4, 4);
    internal static void bjk(uint where, FileFormats.C3MFMaterialDesc* val) => Buffer.MemoryCopy(val, (void*)where, 84, 84);
    internal static void caw(uint where, mu* val) => Buffer.MemoryCopy(val, (void*)where, 4, 4);
    internal static void cum(uint where, MeshTools.MaterialInfo* val) => Buffer.MemoryCopy(val, (void*)where, 76, 76);

    internal static void bxx(std.ll* v, lm* item)
    {
        uint last = *(uint*)((byte*)v + 4);
        Buffer.MemoryCopy(item, (void*)last, 4, 4);
        *(int*)((byte*)v + 4) = (int)(last + 4);
    }

    // Insert into a full vector.
    internal static void bnj(std.gh* v, uint where, gi* val) => VectorGrowInsert(v, where, val, 4);
    internal static void crx(std.gh* v, uint where, gi* val) => VectorGrowInsert(v, where, val, 4);
    internal static void bnn(std.gu* v, uint where, FileFormats.C3MFMaterialDesc* val) => VectorGrowInsert(v, where, val, 84);
    internal static void cru(std.ll* v, uint where, lm* val) => VectorGrowInsert(v, where, val, 4);
    internal static void csd(std.lj* v, uint where, mu* val) => VectorGrowInsert(v, where, val, 4);
    internal static void csq(std.my* v, uint where, MeshTools.MaterialInfo* val) => VectorGrowInsert(v, where, val, 76);

    // push_back / emplace_back
    internal static void bxf(std.lg* v, RenderTools.MeshRenderableShape** val) => VectorPushBack(v, val, 4);
    internal static void bxm(std.lh* v, MeshTools.Geometry** val) => VectorPushBack(v, val, 4);
    internal static void cbb(std.dt* v, RenderTools.SceneObject** val) => VectorPushBack(v, val, 4);
    internal static void cbd(std.dt* v, RenderTools.SceneObject** val) => VectorPushBack(v, val, 4);
    internal static void dkt(std.dh* v, BralaTec.CKPrinterInfo* val) => VectorPushBack(v, val, 16);
    internal static void dnl(std.di* v, DirectX.XMFLOAT4X4* val) => VectorPushBack(v, val, 64);

    // Element destructors.
    internal static void bjn(FileFormats.C3MFTextureDesc* p) { }
    internal static void dcu(FileFormats.C3MFTextureStreamDesc* p, uint flags) { }
    internal static void dcx(FileFormats.ObjectGeometry* p) { }
    internal static void dey(MeshTools.TextureInfo* p) { }
    internal static void cum(MeshTools.MaterialInfo* p) => dey((MeshTools.TextureInfo*)((byte*)p + 4));

    // Vector destructors.
    internal static void blz(std.gu* v)
    {
        for (byte* p = *(byte**)v; p != (byte*)*(uint*)((byte*)v + 4); p += 84)
        {
            bjl((FileFormats.C3MFMaterialDesc*)p);
        }
        VectorFree(v);
    }

    internal static void cef(std.lo* v)
    {
        for (byte* p = *(byte**)v; p != (byte*)*(uint*)((byte*)v + 4); p += 24)
        {
            TidyString((std.ha*)p);
        }
        VectorFree(v);
    }

    internal static void cfk(std.lj* v) => VectorFree(v);
    internal static void cdw(std.ll* v) => VectorFree(v);
    internal static void ceg(std.gh* v) => VectorFree(v);
    internal static void cez(std.mr* v) => VectorFree(v);
    internal static void cfd(std.dq* v) => VectorFree(v);

    // Allocators.
    internal static gi* bnz(std.hj* al, uint count) => (gi*)VectorAllocate(count * 4);
    internal static MeshTools.MaterialInfo* cop(std.mz* al, uint count) => (MeshTools.MaterialInfo*)VectorAllocate(count * 76);

    // Uninitialized moves of [first, last) to dest; they return the end of dest.
    internal static gi* bow(gi* first, gi* last, gi* dest, std.hj* al) => (gi*)Relocate(first, last, dest);
    internal static lm* czj(lm* first, lm* last, lm* dest, std.nc* al) => (lm*)Relocate(first, last, dest);
    internal static lm* czn(lm* first, lm* last, lm* dest, std.nc* al) => (lm*)Relocate(first, last, dest);
    internal static mu* czk(mu* first, mu* last, mu* dest, std.np* al) => (mu*)Relocate(first, last, dest);
    internal static mu* czo(mu* first, mu* last, mu* dest, std.np* al) => (mu*)Relocate(first, last, dest);
    internal static MeshTools.MaterialInfo* czm(MeshTools.MaterialInfo* first, MeshTools.MaterialInfo* last, MeshTools.MaterialInfo* dest, std.mz* al) => (MeshTools.MaterialInfo*)Relocate(first, last, dest);
    internal static MeshTools.MaterialInfo* czq(MeshTools.MaterialInfo* first, MeshTools.MaterialInfo* last, MeshTools.MaterialInfo* dest, std.mz* al) => (MeshTools.MaterialInfo*)Relocate(first, last, dest);
    internal static std.gu* czp(std.gu* first, std.gu* last, std.gu* dest, std.pc* al) => (std.gu*)Relocate(first, last, dest);
    internal static BralaTec.CKPrinterInfo* dma(BralaTec.CKPrinterInfo* first, BralaTec.CKPrinterInfo* last, BralaTec.CKPrinterInfo* dest, std.td* al) => (BralaTec.CKPrinterInfo*)Relocate(first, last, dest);
    internal static DirectX.XMFLOAT4X4* dod(DirectX.XMFLOAT4X4* first, DirectX.XMFLOAT4X4* last, DirectX.XMFLOAT4X4* dest, std.em* al) => (DirectX.XMFLOAT4X4*)Relocate(first, last, dest);

    // Value-construct count elements at dest; they return the end.
    internal static std.gu* cth(std.gu* dest, uint count, std.pc* al) => (std.gu*)ZeroFill(dest, count, 12);
    internal static std.lj* csx(std.lj* dest, uint count, std.lk* al) => (std.lj*)ZeroFill(dest, count, 12);
    internal static MeshTools.MaterialInfo* cyh(MeshTools.MaterialInfo* dest, uint count, std.mz* al, std.gd tag) => (MeshTools.MaterialInfo*)ZeroFill(dest, count, 76);

    /// <summary>
    /// Reserve of the aligned array of 4-byte entries, as dwm does for 2-byte ones.
    /// </summary>
    internal static int bnd(gt* self, uint elementCount)
    {
        if ((ulong)elementCount * 4uL > uint.MaxValue)
        {
            bqn();
        }
        void* block = _aligned_realloc(*(void**)self, elementCount * 4, *(uint*)((byte*)self + 4));
        *(void**)self = block;
        if (block == null)
        {
            *(int*)((byte*)self + 12) = 0;
            *(int*)((byte*)self + 8) = 0;
            return unchecked((int)2147024882u);
        }
        *(uint*)((byte*)self + 12) = elementCount;
        return 0;
    }

    /// <summary>
    /// Assigns _Count bytes: in place when they fit the capacity, otherwise into a new block of
    /// capacity max(_Count | 15, 1.5 x capacity), freeing the old one after the copy.
    /// </summary>
    internal static std_hb* dgx(std_hb* self, sbyte* _Ptr, uint _Count)
    {
        uint capacity = (uint)self->field_0x14;
        if (_Count <= capacity)
        {
            sbyte* data = 16 > capacity ? (sbyte*)self : self->field_0x0;
            dgd(data, _Ptr, _Count);
            data[_Count] = 0;
            self->field_0x10 = (int)_Count;
            return self;
        }
        uint newCapacity = Math.Max(_Count | 15, capacity + (capacity >> 1));
        sbyte* buffer = dgn(null, newCapacity + 1);
        dgd(buffer, _Ptr, _Count);
        buffer[_Count] = 0;
        if (16 <= capacity)
        {
            DeallocateBytes(self->field_0x0, capacity + 1);
        }
        self->field_0x0 = buffer;
        self->field_0x10 = (int)_Count;
        self->field_0x14 = (int)newCapacity;
        return self;
    }
}
