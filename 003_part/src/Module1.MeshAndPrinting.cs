internal unsafe partial class Module1
{
    /// <summary>
    /// Copies the byte span between _First and _Last to _Dest with memmove, so the two ranges may
    /// overlap. It returns _Dest advanced by the same byte count, which marks the end of the copied
    /// block. An empty range (_First == _Last) copies nothing and returns _Dest unchanged.
    /// </summary>
    internal static MeshTools_Geometry_PtrPtr ddr(MeshTools_Geometry_PtrPtr _First, MeshTools_Geometry_PtrPtr _Last, MeshTools_Geometry_PtrPtr _Dest)
    {
        uint byteCount = (uint)((byte*)(_Last) - (byte*)(_First));
        memmove(_Dest, _First, byteCount);
        return ((MeshTools_Geometry_PtrPtr)((byte*)(_Dest)+byteCount));
    }

    /// <summary>
    /// Works the same way as ddr but on scene-object pointer arrays. The result is _Dest plus
    /// (_Last - _First) bytes, so callers can chain further copies from that point.
    /// </summary>
    internal static RenderTools_SceneObject_PtrPtr ddu(RenderTools_SceneObject_PtrPtr _First, RenderTools_SceneObject_PtrPtr _Last, RenderTools_SceneObject_PtrPtr _Dest)
    {
        uint byteCount = (uint)((byte*)(_Last) - (byte*)(_First));
        memmove(_Dest, _First, byteCount);
        return ((RenderTools_SceneObject_PtrPtr)((byte*)(_Dest)+byteCount));
    }

    /// <summary>
    /// Appends by moving *value into the slot at self-&gt;field_0x4 and then advancing that pointer
    /// by one std_gu. It checks no bounds, so the caller must first make sure field_0x4 is below
    /// the storage end.
    /// </summary>
    internal static void ddy(std_rl* self, std_gu* value)
    {
        // bkn nulls the three pointers of value after copying them. The source therefore gives up
        // its buffer and stays empty.
        bkn((std_gu*)(self->field_0x4), value);
        self->field_0x4 = (std_gu*)((byte*)(self->field_0x4)+std_gu.SizeOf);
    }

    internal static lm* dea(lm* _Arg)
    {
        return _Arg;
    }

    internal static mu* dec(mu* _Arg)
    {
        return _Arg;
    }

    internal static MeshTools_MaterialInfo_* dee(MeshTools_MaterialInfo_* _Arg)
    {
        return _Arg;
    }

    internal static lm* deg(lm* _Arg)
    {
        return _Arg;
    }

    internal static mu* dei(mu* _Arg)
    {
        return _Arg;
    }

    internal static std_gu* dek(std_gu* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The allocator argument is ignored. Construction at _Ptr is a plain move through bkn.
    /// </summary>
    internal static void del(std_pc* allocator, std_gu* _Ptr, std_gu* source)
    {
        bkn(_Ptr, source);
    }

    internal static MeshTools_MaterialInfo_* dem(MeshTools_MaterialInfo_* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Takes over _Right's three pointers and then nulls them in _Right. Afterwards only self
    /// refers to the buffer, and releasing _Right frees nothing. It returns self so the call can be
    /// chained.
    /// </summary>
    internal static std_gu* bkn(std_gu* self, std_gu* _Right)
    {
        self->field_0x0 = _Right->field_0x0;
        self->field_0x4 = _Right->field_0x4;
        self->field_0x8 = _Right->field_0x8;
        _Right->field_0x0 = (std_gu*)(null);
        _Right->field_0x4 = (std_gu*)(null);
        _Right->field_0x8 = (std_gu*)(null);
        return self;
    }

    /// <summary>
    /// Performs the same three-pointer move as bkn; the tag only selects this overload and is
    /// otherwise unused. Unlike bkn it returns nothing.
    /// </summary>
    internal static void deo(std_gu* self, std_gu* _Right, std_an tag)
    {
        self->field_0x0 = _Right->field_0x0;
        self->field_0x4 = _Right->field_0x4;
        self->field_0x8 = _Right->field_0x8;
        _Right->field_0x0 = (std_gu*)(null);
        _Right->field_0x4 = (std_gu*)(null);
        _Right->field_0x8 = (std_gu*)(null);
    }

    internal static void dep(std_ho* self, std_ho* _Right)
    {
    }

    internal static std_hp* deq(std_hp* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Puts the object in its empty state: begin, end and capacity end all null. The _Al argument
    /// is not read.
    /// </summary>
    internal static std_ho* der(std_ho* self, std_hp* _Al)
    {
        self->field_0x0 = (byte*)(null);
        self->field_0x4 = (byte*)(null);
        self->field_0x8 = (byte*)(null);
        return self;
    }

    internal static std_hp* des(std_hp* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Applies the same empty initialisation as der. Neither the tag nor _Val1 affects the result.
    /// </summary>
    internal static std_hx* det(std_hx* self, std__One_then_variadic_args_t tag, std_hp* _Val1)
    {
        self->field_0x0 = (byte*)(null);
        self->field_0x4 = (byte*)(null);
        self->field_0x8 = (byte*)(null);
        return self;
    }

    internal static void deu(std__Container_base0* self, std__Container_base0* other)
    {
    }

    internal static std_hs* dev(std_hs* self)
    {
        return self;
    }

    /// <summary>
    /// Compares _N 16-bit chars in order and stops at the first mismatch. Chars are compared as
    /// unsigned values, so the result is -1 when _S1's char is lower and 1 when it is higher. For
    /// example, 'a' (97) against 'b' (98) gives -1. With _N == 0 it returns 0 without reading
    /// memory.
    /// </summary>
    internal static int wmemcmp(char* _S1, char* _S2, uint _N)
    {
        while (0 < _N)
        {
            if (*_S1 != *_S2)
            {
                int result = -1;
                if ((uint)(*_S1) >= (uint)(*_S2)) result = -result;
                return result;
            }
            _S1 = _S1 + 1;
            _S2 = _S2 + 1;
            _N = _N - 1;
        }
        return 0;
    }

    /// <summary>
    /// Reads a one-byte flag at offset 4, where any nonzero byte counts as true. dfa writes the
    /// same byte as 1 or 0.
    /// </summary>
    internal static bool dez(MeshTools_Geometry* self)
    {
        return (self->field_0x4 != 0);
    }

    internal static void dfa(MeshTools_Geometry* self, bool value)
    {
        self->field_0x4 = (byte)(value ? 1 : 0);
    }

    /// <summary>
    /// Returns the address of an embedded member, not a copy, so writes through the result change
    /// the mesh itself. dfc, dfd, dfe, dfh and dha follow the same pattern at their own offsets.
    /// </summary>
    internal static ea* dfb(MeshTools_Mesh* self)
    {
        return (ea*)(&self->field_0x9c);
    }

    internal static ea* dfc(MeshTools_Mesh* self)
    {
        return (ea*)(&self->field_0x8c);
    }

    internal static gv* dfd(MeshTools_Mesh* self)
    {
        return (gv*)(&self->field_0x4c);
    }

    internal static ea* dfe(MeshTools_Mesh* self)
    {
        return (ea*)(&self->field_0x6c);
    }

    /// <summary>
    /// Stores the product self × M into result through dfl and returns result. The order matters,
    /// because matrix products are not commutative.
    /// </summary>
    internal static DirectX_XMMATRIX* dff(DirectX_XMMATRIX* self, DirectX_XMMATRIX* result, DirectX_XMMATRIX* M)
    {
        dfl(result, (self), (M));
        return result;
    }

    /// <summary>
    /// Builds a translation matrix: identity in the upper 3×3, the offsets in the fourth row
    /// (0x30..0x38) and 1 in the corner. A row vector [x y z 1] multiplied by it becomes [x+OffsetX
    /// y+OffsetY z+OffsetZ 1].
    /// </summary>
    internal static DirectX_XMMATRIX* dfg(DirectX_XMMATRIX* self, float OffsetX, float OffsetY, float OffsetZ)
    {
        self->field_0x0 = 1.0F;
        self->field_0x4 = 0.0F;
        self->field_0x8 = 0.0F;
        self->field_0xc = 0.0F;
        self->field_0x10 = 0.0F;
        self->field_0x14 = 1.0F;
        self->field_0x18 = 0.0F;
        self->field_0x1c = 0.0F;
        self->field_0x20 = 0.0F;
        self->field_0x24 = 0.0F;
        self->field_0x28 = 1.0F;
        self->field_0x2c = 0.0F;
        self->field_0x30 = OffsetX;
        self->field_0x34 = OffsetY;
        self->field_0x38 = OffsetZ;
        self->field_0x3c = 1.0F;
        return self;
    }

    internal static gw* dfh(MeshTools_Mesh* self)
    {
        return (gw*)(&self->field_0x2c);
    }

    /// <summary>
    /// Builds a scale matrix: the three factors on the diagonal, 1 at 0x3c and zeros elsewhere. [x
    /// y z 1] times it gives [x*ScaleX y*ScaleY z*ScaleZ 1].
    /// </summary>
    internal static DirectX_XMMATRIX* dfk(DirectX_XMMATRIX* self, float ScaleX, float ScaleY, float ScaleZ)
    {
        self->field_0x0 = ScaleX;
        self->field_0x4 = 0.0F;
        self->field_0x8 = 0.0F;
        self->field_0xc = 0.0F;
        self->field_0x10 = 0.0F;
        self->field_0x14 = ScaleY;
        self->field_0x18 = 0.0F;
        self->field_0x1c = 0.0F;
        self->field_0x20 = 0.0F;
        self->field_0x24 = 0.0F;
        self->field_0x28 = ScaleZ;
        self->field_0x2c = 0.0F;
        self->field_0x30 = 0.0F;
        self->field_0x34 = 0.0F;
        self->field_0x38 = 0.0F;
        self->field_0x3c = 1.0F;
        return self;
    }

    /// <summary>
    /// Computes the 4×4 product M1 × M2 with row-major storage. Each row of self is that row of M1
    /// times the columns of M2. Each M1 row is loaded into x, y, z and w before that self row is
    /// written, and every M2 element is read before self can overwrite it. Because of this, self
    /// may be the same matrix as M1 or M2.
    /// </summary>
    internal static DirectX_XMMATRIX* dfl(DirectX_XMMATRIX* self, DirectX_XMMATRIX* M1, DirectX_XMMATRIX* M2)
    {
        float x = M1->field_0x0;
        float y = M1->field_0x4;
        float z = M1->field_0x8;
        float w = M1->field_0xc;
        float b10 = M2->field_0x10;
        float b00 = M2->field_0x0;
        float b20 = M2->field_0x20;
        float b30 = M2->field_0x30;
        // Entry [0][0] is the dot product of row 0 of M1 and column 0 of M2. The b-values for
        // column 0 are kept in locals and reused for rows 1–3.
        self->field_0x0 = b00 * x + b10 * y + b20 * z + b30 * w;
        float b11 = M2->field_0x14;
        float b01 = M2->field_0x4;
        float b21 = M2->field_0x24;
        float b31 = M2->field_0x34;
        self->field_0x4 = b01 * x + b11 * y + b21 * z + b31 * w;
        float b12 = M2->field_0x18;
        float b02 = M2->field_0x8;
        float b22 = M2->field_0x28;
        float b32 = M2->field_0x38;
        self->field_0x8 = b02 * x + b12 * y + b22 * z + b32 * w;
        float b13 = M2->field_0x1c;
        float b03 = M2->field_0xc;
        float b23 = M2->field_0x2c;
        float b33 = M2->field_0x3c;
        self->field_0xc = b03 * x + b13 * y + b23 * z + b33 * w;
        x = M1->field_0x10;
        y = M1->field_0x14;
        z = M1->field_0x18;
        w = M1->field_0x1c;
        self->field_0x10 = b00 * x + b10 * y + b20 * z + b30 * w;
        self->field_0x14 = b01 * x + b11 * y + b21 * z + b31 * w;
        self->field_0x18 = b02 * x + b12 * y + b22 * z + b32 * w;
        self->field_0x1c = b03 * x + b13 * y + b23 * z + b33 * w;
        x = M1->field_0x20;
        y = M1->field_0x24;
        z = M1->field_0x28;
        w = M1->field_0x2c;
        self->field_0x20 = b00 * x + b10 * y + b20 * z + b30 * w;
        self->field_0x24 = b01 * x + b11 * y + b21 * z + b31 * w;
        self->field_0x28 = b02 * x + b12 * y + b22 * z + b32 * w;
        self->field_0x2c = b03 * x + b13 * y + b23 * z + b33 * w;
        x = M1->field_0x30;
        y = M1->field_0x34;
        z = M1->field_0x38;
        w = M1->field_0x3c;
        // As an example, let M1 be the dfk scale by 2 and M2 the dfg translation by (1,0,0). The
        // fourth row becomes [0·... + 1·1, 0, 0, 1] = [1 0 0 1]. A point is then scaled first and
        // translated afterwards.
        self->field_0x30 = b00 * x + b10 * y + b20 * z + b30 * w;
        self->field_0x34 = b01 * x + b11 * y + b21 * z + b31 * w;
        self->field_0x38 = b02 * x + b12 * y + b22 * z + b32 * w;
        self->field_0x3c = b03 * x + b13 * y + b23 * z + b33 * w;
        return self;
    }

    internal static void dfn(std_im* self)
    {
    }

    internal static void dfo(std_il* allocator, sbyte* *_Ptr)
    {
    }

    /// <summary>
    /// Releases a string's heap buffer, if it has one, and returns it to the empty inline state. A
    /// capacity of 16 or more means field_0x0 points to capacity+1 bytes on the heap. A lower
    /// capacity means the characters live inside the object and nothing is freed.
    /// </summary>
    internal static void dfp(std_hb* self)
    {
        uint capacity = (uint)(self->field_0x14);
        int isLarge;
        if (16 > capacity) isLarge = 0;
        else isLarge = 1;
        if (isLarge != 0)
        {
            DeallocateBytes((sbyte*)(self->field_0x0), capacity + 1);
        }
        // Resets the length to 0 and the capacity to 15, and writes a terminator into the inline
        // buffer. This puts the string back to the state that dgb and dgc read as inline.
        self->field_0x10 = 0;
        self->field_0x14 = 15;
        *(sbyte*)(self) = 0;
    }

    internal static std_il* dfr(std_il* self)
    {
        return self;
    }

    internal static std_jn__Bxty* dfs(std_jn__Bxty* self)
    {
        return self;
    }

    internal static void dfw(std_jn__Bxty* self)
    {
    }

    internal static void dfx(std_jn* self)
    {
    }

    internal static void dfy(std_ir* self)
    {
    }

    internal static void dfz(std_im* self)
    {
    }

    /// <summary>
    /// Sets the same empty inline state as dfp but frees nothing. A heap buffer still owned by self
    /// would therefore be lost, so this must only run when there is none or it has been handed
    /// elsewhere.
    /// </summary>
    internal static void dga(std_hb* self)
    {
        self->field_0x10 = 0;
        self->field_0x14 = 15;
        *(sbyte*)(self) = 0;
    }

    /// <summary>
    /// Uses the same rule as dfp: a capacity (field_0x14) of 16 or more means the text is on the
    /// heap. For example, capacity 15 gives false and capacity 31 gives true.
    /// </summary>
    internal static bool dgb(std_jn* self)
    {
        int isLarge;
        if (16 > (uint)(self->field_0x14)) isLarge = 0;
        else isLarge = 1;
        return (isLarge != 0);
    }

    /// <summary>
    /// Returns the start of the characters. For capacity 16 or more that is the heap pointer stored
    /// in field_0x0; otherwise it is the object's own first bytes, where the inline text is kept.
    /// </summary>
    internal static sbyte* dgc(std_jn* self)
    {
        sbyte* data = (sbyte*)(self);
        int isLarge;
        if (16 > (uint)(self->field_0x14)) isLarge = 0;
        else isLarge = 1;
        if (isLarge != 0)
        {
            data = (sbyte*)(self->field_0x0);
        }
        return data;
    }

    /// <summary>
    /// Copies through memmove, so source and destination may overlap. It returns _First1.
    /// </summary>
    internal static sbyte* dgd(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        return (sbyte*)(memmove(_First1, _First2, _Count));
    }

    internal static std_jn* dgf(std_ir* self)
    {
        return (std_jn*)(self);
    }

    internal static std_jn* dgg(std_im* self)
    {
        return (std_jn*)(self);
    }

    /// <summary>
    /// Ignores the allocator and returns a fixed limit. dgk does the same with its own constant.
    /// </summary>
    internal static uint dgh(std_il* allocator)
    {
        return uint.MaxValue;
    }

    internal static std_il* dgi(std_ir* self)
    {
        return (std_il*)(self);
    }

    internal static std_il* dgj(std_im* self)
    {
        return (std_il*)(self);
    }

    internal static uint dgk(std_hb* self)
    {
        return 2147483647U;
    }

    internal static std_jn* esy(std_ir* self)
    {
        return (std_jn*)(self);
    }

    internal static std_jn* esz(std_im* self)
    {
        return (std_jn*)(self);
    }

    internal static std_il* eta(std_ir* self)
    {
        return (std_il*)(self);
    }

    internal static std_il* etb(std_im* self)
    {
        return (std_il*)(self);
    }

    internal static uint dgm(uint _Count)
    {
        return _Count;
    }

    /// <summary>
    /// Requests of 4096 bytes or more go through AllocateManuallyAligned and smaller ones through new. A count of 0
    /// returns null without allocating, so callers must accept a null result for empty requests.
    /// </summary>
    internal static sbyte* dgn(std_il* self, uint _Count)
    {
        void* memory;
        if (4096 <= _Count)
        {
            memory = AllocateManuallyAligned(_Count);
        }
        else if (0 != _Count)
        {
            memory = @new(_Count);
        }
        else
        {
            memory = null;
        }
        return (sbyte*)(memory);
    }

    internal static void dgp(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    internal static sbyte* dgr(sbyte* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Frees _Count bytes at _Ptr; the allocator argument is unused. _Count must equal the size the
    /// memory was requested with through dgn.
    /// </summary>
    internal static void dgs(std_il* self, sbyte* _Ptr, uint _Count)
    {
        DeallocateBytes(_Ptr, _Count);
    }

    internal static sbyte* *dgt(sbyte* *_Arg)
    {
        return _Arg;
    }

    internal static void dgu(std_il* allocator, sbyte* *_Ptr, sbyte* *source)
    {
        *_Ptr = *source;
    }

    internal static sbyte* *dgv(sbyte* *_Val)
    {
        return _Val;
    }

    /// <summary>
    /// Counts the bytes before the first zero byte. A string whose first byte is already zero
    /// returns 0 without entering the loop.
    /// </summary>
    internal static uint dgy(sbyte* _First)
    {
        sbyte* end = _First;
        if (0 != *_First)
        {
            do
            {
                end = (sbyte*)((byte*)(end) + 1);
            } while (0 != *end);
        }
        return (uint)((byte*)(end) - (byte*)(_First));
    }

    /// <summary>
    /// Finds the length of the zero-terminated _Ptr in the same way as dgy. It then hands the
    /// pointer and that length to the three-argument dgx overload and returns that overload's
    /// result.
    /// </summary>
    internal static std_hb* dgx(std_hb* self, sbyte* _Ptr)
    {
        sbyte* end = _Ptr;
        if (0 != *_Ptr)
        {
            do
            {
                end = (sbyte*)((byte*)(end) + 1);
            } while (0 != *end);
        }
        int length = (int)((byte*)(end) - (byte*)(_Ptr));
        return dgx(self, _Ptr, (uint)(length));
    }

    internal static std_my* dha(MeshTools_Mesh* self)
    {
        return (std_my*)(&self->field_0xcc);
    }

    internal static gx* bll(gx* self)
    {
        self->field_0x0 = 0;
        return self;
    }

    internal static DirectX___vector4 bii(float S, DirectX___vector4* V)
    {
        return XMVectorScale(V, S);
    }

    /// <summary>
    /// Returns the box's extent along one axis as field_0xc minus field_0x0. dhe and dhf do the
    /// same for the next two field pairs. For example, 1 and 4 give 3. A box whose second corner
    /// lies below its first gives a negative value.
    /// </summary>
    internal static float dhd(MeshTools_BoundingBox* self)
    {
        return (float)(self->field_0xc - self->field_0x0);
    }

    internal static float dhe(MeshTools_BoundingBox* self)
    {
        return (float)(self->field_0x10 - self->field_0x4);
    }

    internal static float dhf(MeshTools_BoundingBox* self)
    {
        return (float)(self->field_0x14 - self->field_0x8);
    }

    /// <summary>
    /// Stores the first three components of V and drops the fourth.
    /// </summary>
    internal static void dhg(DirectX_XMFLOAT3* pDestination, DirectX___vector4* V)
    {
        pDestination->field_0x0 = V->field_0x0;
        pDestination->field_0x4 = V->field_0x4;
        pDestination->field_0x8 = V->field_0x8;
    }

    internal static MeshTools_BoundingBox* dhi(MeshTools_BoundingBox* self)
    {
        dhh(self);
        return self;
    }

    /// <summary>
    /// Remaps the movement (dx, dy) according to which band of width π/4 the angle fOrientXY falls
    /// in, from -π up to π. Each band swaps and/or negates the two values. For example, an angle of
    /// 0.5 with dx=3 and dy=4 gives dx=-4 and dy=-3. An angle outside every band leaves both values
    /// unchanged. The result is always 0.
    /// </summary>
    internal static int dhq(BralaTec_CKMoveTool* self, float fOrientXY, float* dx, float* dy)
    {
        float oldY;
        // The inputs are saved first because several branches swap dx and dy. Without the copies,
        // the second assignment would read a value that was just overwritten.
        float oldX = *dx;
        oldY = *dy;
        if ((0 < fOrientXY) && fOrientXY <= 0.7853981852531433f)
        {
            *dx = oldY * -1.0F;
            *dy = oldX * -1.0F;
        }
        else if ((0.7853981852531433f < fOrientXY) && fOrientXY <= 1.5707963705062866f)
        {
            *dy = oldY * -1.0F;
        }
        else if ((1.5707963705062866f < fOrientXY) && fOrientXY <= 2.3561945f)
        {
            *dy = oldY * -1.0F;
        }
        else if ((2.356194496154785f < fOrientXY) && fOrientXY <= 3.1415927410125732f)
        {
            *dx = oldY * 1.0F;
            *dy = oldX * 1.0F;
        }
        else if ((-0.7853981852531433f < fOrientXY) && fOrientXY <= 0)
        {
            *dx = oldY * -1.0F;
            *dy = oldX * -1.0F;
        }
        else if ((-1.5707963705062866f < fOrientXY) && fOrientXY <= -0.7853981852531433f)
        {
            *dx = oldX * -1.0F;
            *dy = oldY * 1.0F;
        }
        else if ((-2.356194496154785f < fOrientXY) && fOrientXY <= -1.5707963705062866f)
        {
            *dx = oldX * -1.0F;
            *dy = oldY * 1.0F;
        }
        else if ((-3.1415927410125732f < fOrientXY) && fOrientXY <= -2.3561945f)
        {
            *dx = oldY * 1.0F;
            *dy = oldX * 1.0F;
        }
        return 0;
    }

    internal static void SetMoveToolClientSize(BralaTec_CKMoveTool* self, uint clientWidth, uint clientHeight)
    {
        // The uint sizes are cast to int, so a value above int.MaxValue would be stored as a
        // negative number.
        self->field_0x0 = (int)clientWidth;
        self->field_0x4 = (int)clientHeight;
    }

    /// <summary>
    /// Clears field_0x8 and stops timer 1001 on hWnd. dhy performs exactly the same steps, and dhx
    /// does the same for timer 1002. KillTimer's result is not checked.
    /// </summary>
    internal static void dht(BralaTec_CKMoveTool* self, HWND__* hWnd)
    {
        self->field_0x8 = 0;
        KillTimer(hWnd, 1001U);
    }

    internal static void dhx(BralaTec_CKMoveTool* self, HWND__* hWnd)
    {
        self->field_0x8 = 0;
        KillTimer(hWnd, 1002U);
    }

    internal static void dhy(BralaTec_CKMoveTool* self, HWND__* hWnd)
    {
        self->field_0x8 = 0;
        KillTimer(hWnd, 1001U);
    }

    /// <summary>
    /// Returns the address of the holder itself, reinterpreted as a pointer to its stored pointer.
    /// Writing through it replaces field_0x0 without any release.
    /// </summary>
    internal static RenderTools_ISelectionContainer_Ptr* dia(dk* self)
    {
        return (RenderTools_ISelectionContainer_Ptr*)(self);
    }

    internal static sa* dib(dk* self)
    {
        return (sa*)(self->field_0x0);
    }

    /// <summary>
    /// Returns true when the held pointer is zero. djv applies the same test to its own holder
    /// type.
    /// </summary>
    internal static bool dic(dk* self)
    {
        return (self->field_0x0 == 0);
    }

    internal static RenderTools_SceneObject_Ptr* did(dr* self)
    {
        return (RenderTools_SceneObject_Ptr*)(self);
    }

    internal static sb* die(dr* self)
    {
        return (sb*)(self->field_0x0);
    }

    /// <summary>
    /// Zeroes the held pointer and returns self. The ATL_s* helpers below that take and return the
    /// same type (diw, dja, dje, dji, djm, djq, dju, djz and dka through dkh) all do the same. None
    /// of them releases a pointer the holder may already own.
    /// </summary>
    internal static dr* dif(dr* self)
    {
        self->field_0x0 = 0;
        return self;
    }

    internal static BralaTec_CKPrintDataMng* dig(BralaTec_CKPrintDataMng* self)
    {
        return self;
    }

    internal static void dih(BralaTec_CKPrintDataMng* self)
    {
    }

    /// <summary>
    /// Returns field_0x0 reinterpreted as the target type; the holder keeps its value. djb, djf,
    /// djj, djn, djr, djx, dib, die and diy work the same way.
    /// </summary>
    internal static ATL_so* dit(ATL_sn* self)
    {
        return (ATL_so*)(self->field_0x0);
    }

    internal static IXpsOMPackageWriter3D_Ptr* diu(ATL_sn* self)
    {
        return (IXpsOMPackageWriter3D_Ptr*)(self);
    }

    internal static ATL_sm* diw(ATL_sm* self)
    {
        self->field_0x0 = 0;
        return self;
    }

    internal static IOpcPartUri_Ptr* dix(ATL_sp* self)
    {
        return (IOpcPartUri_Ptr*)(self);
    }

    internal static IOpcPartUri* diy(ATL_sp* self)
    {
        return (IOpcPartUri*)(self->field_0x0);
    }

    internal static ATL_sl* dja(ATL_sl* self)
    {
        self->field_0x0 = 0;
        return self;
    }

    internal static ATL_sr* djb(ATL_sq* self)
    {
        return (ATL_sr*)(self->field_0x0);
    }

    internal static IXpsOMObjectFactory1_Ptr* djc(ATL_sq* self)
    {
        return (IXpsOMObjectFactory1_Ptr*)(self);
    }

    internal static ATL_sk* dje(ATL_sk* self)
    {
        self->field_0x0 = 0;
        return self;
    }

    internal static ATL_st* djf(ATL_ss* self)
    {
        return (ATL_st*)(self->field_0x0);
    }

    internal static IXpsOMObjectFactory_Ptr* djg(ATL_ss* self)
    {
        return (IXpsOMObjectFactory_Ptr*)(self);
    }

    internal static ATL_sj* dji(ATL_sj* self)
    {
        self->field_0x0 = 0;
        return self;
    }

    internal static ATL_sv* djj(ATL_su* self)
    {
        return (ATL_sv*)(self->field_0x0);
    }

    internal static IXpsDocumentPackageTarget3D_Ptr* djk(ATL_su* self)
    {
        return (IXpsDocumentPackageTarget3D_Ptr*)(self);
    }

    internal static ATL_si* djm(ATL_si* self)
    {
        self->field_0x0 = 0;
        return self;
    }

    internal static ATL_sx* djn(ATL_sw* self)
    {
        return (ATL_sx*)(self->field_0x0);
    }

    internal static IPrintDocumentPackageTarget_Ptr* djo(ATL_sw* self)
    {
        return (IPrintDocumentPackageTarget_Ptr*)(self);
    }

    internal static ATL_sh* djq(ATL_sh* self)
    {
        self->field_0x0 = 0;
        return self;
    }

    internal static ATL_sz* djr(ATL_sy* self)
    {
        return (ATL_sz*)(self->field_0x0);
    }

    internal static IPrintDocumentPackageTargetFactory_Ptr* djs(ATL_sy* self)
    {
        return (IPrintDocumentPackageTargetFactory_Ptr*)(self);
    }

    internal static ATL_sg* dju(ATL_sg* self)
    {
        self->field_0x0 = 0;
        return self;
    }

    internal static bool djv(ATL_ta* self)
    {
        return (self->field_0x0 == 0);
    }

    internal static IStream_Ptr* djw(ATL_ta* self)
    {
        return (IStream_Ptr*)(self);
    }

    internal static IStream* djx(ATL_ta* self)
    {
        return (IStream*)(self->field_0x0);
    }

    internal static ATL_sf* djz(ATL_sf* self)
    {
        self->field_0x0 = 0;
        return self;
    }

    internal static ATL_sn* dka(ATL_sn* self)
    {
        self->field_0x0 = 0;
        return self;
    }

    internal static ATL_sp* dkb(ATL_sp* self)
    {
        self->field_0x0 = 0;
        return self;
    }

    internal static ATL_sq* dkc(ATL_sq* self)
    {
        self->field_0x0 = 0;
        return self;
    }

    internal static ATL_ss* dkd(ATL_ss* self)
    {
        self->field_0x0 = 0;
        return self;
    }

    internal static ATL_su* dke(ATL_su* self)
    {
        self->field_0x0 = 0;
        return self;
    }

    internal static ATL_sw* dkf(ATL_sw* self)
    {
        self->field_0x0 = 0;
        return self;
    }

    internal static ATL_sy* dkg(ATL_sy* self)
    {
        self->field_0x0 = 0;
        return self;
    }

    internal static ATL_ta* dkh(ATL_ta* self)
    {
        self->field_0x0 = 0;
        return self;
    }

    /// <summary>
    /// Sets the empty state: a null text pointer and three zero integers. dkj, dkk, dkr, dlb and
    /// dlc test that null text pointer before freeing.
    /// </summary>
    internal static BralaTec_CKPrinterInfo* dki(BralaTec_CKPrinterInfo* self)
    {
        self->field_0x0 = (sbyte*)(null);
        self->field_0x4 = 0;
        self->field_0x8 = 0;
        self->field_0xc = 0;
        return self;
    }

    /// <summary>
    /// Frees the text if one is present and then nulls it, so a second call on the same object does
    /// nothing. dkk performs the same steps.
    /// </summary>
    internal static void dkj(BralaTec_CKPrinterInfo* self)
    {
        sbyte* text = self->field_0x0;
        if (null != text)
        {
            delete((void*)(text), 2U);
            self->field_0x0 = (sbyte*)(null);
        }
    }

    internal static void dkk(BralaTec_CKPrinterInfo* self)
    {
        sbyte* text = self->field_0x0;
        if (null != text)
        {
            delete((void*)(text), 2U);
            self->field_0x0 = (sbyte*)(null);
        }
    }

    /// <summary>
    /// Replaces *szDestination with a fresh copy of the zero-terminated wide string source. The old
    /// buffer is freed first, so after a failed allocation the destination holds null and the old
    /// text is gone. The result is 0 on success. It returns one negative code when NewArray yields
    /// null and another when wcsncpy_s reports an error.
    /// </summary>
    internal static int dkl(char* *szDestination, char* source)
    {
        char* copyEnd, lengthEnd, end;
        void* buffer;
        int result = 0;
        short firstChar;
        uint byteCount;
        // The pointer is read as a 32-bit uint, so this relies on pointers being 32 bits wide.
        uint existing = (uint)(*szDestination);
        if (0 != existing)
        {
            DeleteArray(existing);
        }
        end = (char*)(source);
        if (0 != *(short*)source)
        {
            do
            {
                end = (char*)((byte*)(end) + 2);
            } while (0 != *(short*)end);
        }
        uint charCount;
        // Counts the characters, including the terminator. For "abc" the span is 6 bytes, shifted
        // down to 3 and plus 1 to give 4 chars, which is 8 bytes.
        charCount = (uint)((((int)((byte*)(end) - (byte*)(source)) >> 1)) + 1);
        // Counts above 2147483647 would overflow when doubled. Those sizes are therefore clamped
        // to uint.MaxValue instead of wrapping to a small number.
        if (charCount <= 2147483647U)
        {
            byteCount = (uint)(charCount << 1);
        }
        else
        {
            byteCount = uint.MaxValue;
        }
        buffer = NewArray(byteCount);
        *szDestination = (char*)(buffer);
        if (null != buffer)
        {
            lengthEnd = (char*)(source);
            firstChar = *(short*)source;
            if (0 != firstChar)
            {
                do
                {
                    lengthEnd = (char*)((byte*)(lengthEnd) + 2);
                } while (0 != *(short*)lengthEnd);
            }
            uint length = (uint)(((int)((byte*)(lengthEnd) - (byte*)(source))) >> 1);
            copyEnd = (char*)(source);
            if (0 != firstChar)
            {
                do
                {
                    copyEnd = (char*)((byte*)(copyEnd) + 2);
                } while (0 != *(short*)copyEnd);
            }
            // The destination size is length+1 characters, computed the same way as the
            // allocation, and at most length characters are copied. The terminator therefore
            // always fits.
            if (0 != wcsncpy_s((char*)(buffer), (uint)((((int)((byte*)(copyEnd) - (byte*)(source)) >> 1)) + 1), source, length))
            {
                result = -2147467259;
            }
        }
        else
        {
            result = -2147024882;
        }
        return result;
    }

    /// <summary>
    /// Frees the text of each element from begin up to end, then sets end back to begin. The
    /// storage block and its capacity are kept, so later appends can reuse it.
    /// </summary>
    internal static void dkr(std_dh* self)
    {
        BralaTec_CKPrinterInfo* current;
        BralaTec_CKPrinterInfo* last;
        sbyte* text;
        last = self->field_0x4;
        current = self->field_0x0;
        if (current != last)
        {
            do
            {
                text = current->field_0x0;
                if (null != text)
                {
                    delete((void*)(text), 2U);
                    current->field_0x0 = (sbyte*)(null);
                }
                current = (BralaTec_CKPrinterInfo*)((byte*)(current) + BralaTec_CKPrinterInfo.SizeOf);
            } while (current != last);
        }
        self->field_0x4 = self->field_0x0;
    }

    /// <summary>
    /// Forwards the single element to dkt, which does the actual insertion.
    /// </summary>
    internal static void dks(std_dh* self, BralaTec_CKPrinterInfo* _Val)
    {
        dkt(self, _Val);
    }

    /// <summary>
    /// Releases everything through dlb.
    /// </summary>
    internal static void dkv(std_dh* self)
    {
        dlb(self);
    }

    /// <summary>
    /// Sets the container to empty, with all three pointers null. dlb checks for this state with
    /// first == null.
    /// </summary>
    internal static std_dh* dkw(std_dh* self)
    {
        self->field_0x0 = (BralaTec_CKPrinterInfo*)(null);
        self->field_0x4 = (BralaTec_CKPrinterInfo*)(null);
        self->field_0x8 = (BralaTec_CKPrinterInfo*)(null);
        return self;
    }

    /// <summary>
    /// Returns the address of the end pointer (field_0x4). dlf and ete return the address of the
    /// capacity-end pointer (field_0x8).
    /// </summary>
    internal static BralaTec_CKPrinterInfo** emg(std_ec* self)
    {
        return (BralaTec_CKPrinterInfo**)(&self->field_0x4);
    }

    internal static std_td* dkx(std_ec* self)
    {
        return (std_td*)(self);
    }

    internal static void dky(std_ec* self)
    {
    }

    internal static std_ec* dkz(std_ec* self)
    {
        self->field_0x0 = (BralaTec_CKPrinterInfo*)(null);
        self->field_0x4 = (BralaTec_CKPrinterInfo*)(null);
        self->field_0x8 = (BralaTec_CKPrinterInfo*)(null);
        return self;
    }

    internal static void dla(std_dh* self, BralaTec_CKPrinterInfo* first, BralaTec_CKPrinterInfo* last)
    {
    }

    /// <summary>
    /// Does nothing when begin is null. Otherwise it frees each element's text, returns the whole
    /// block and nulls all three pointers so the container can be reused as empty.
    /// </summary>
    internal static void dlb(std_dh* self)
    {
        BralaTec_CKPrinterInfo* current;
        BralaTec_CKPrinterInfo* first = self->field_0x0;
        if (null != first)
        {
            sbyte* text;
            BralaTec_CKPrinterInfo* last = self->field_0x4;
            current = first;
            if (current != last)
            {
                do
                {
                    text = current->field_0x0;
                    if (null != text)
                    {
                        delete((void*)(text), 2U);
                        current->field_0x0 = (sbyte*)(null);
                    }
                    current = (BralaTec_CKPrinterInfo*)((byte*)(current) + BralaTec_CKPrinterInfo.SizeOf);
                } while (current != last);
            }
            first = self->field_0x0;
            // The block size comes from the capacity end, not the end pointer, so the full
            // reserved block is freed. The byte span is shifted by 4 and multiplied by 16, which
            // is the element size. For example, 48 bytes gives 3 elements, which is 48 bytes
            // freed.
            DeallocateBytes((void*)(first), (uint)((((int)((byte*)(self->field_0x8) - (byte*)(first))) >> 4)) * 16U);
            self->field_0x0 = (BralaTec_CKPrinterInfo*)(null);
            self->field_0x4 = (BralaTec_CKPrinterInfo*)(null);
            self->field_0x8 = (BralaTec_CKPrinterInfo*)(null);
        }
    }

    /// <summary>
    /// Destroys the elements in [_First, _Last) by freeing their text. The storage and the
    /// container's pointers are left unchanged.
    /// </summary>
    internal static void dlc(std_dh* self, BralaTec_CKPrinterInfo* _First, BralaTec_CKPrinterInfo* _Last)
    {
        BralaTec_CKPrinterInfo* current = _First;
        if (_First != _Last)
        {
            do
            {
                sbyte* text = current->field_0x0;
                if (null != text)
                {
                    delete((void*)(text), 2U);
                    current->field_0x0 = (sbyte*)(null);
                }
                current = (BralaTec_CKPrinterInfo*)((byte*)(current) + BralaTec_CKPrinterInfo.SizeOf);
            } while (current != _Last);
        }
    }

    /// <summary>
    /// Returns true when end is still below the capacity end, meaning one more element fits without
    /// reallocating.
    /// </summary>
    internal static bool dld(std_dh* self)
    {
        int hasRoom;
        if (self->field_0x8 == self->field_0x4) hasRoom = 0;
        else hasRoom = 1;
        return (hasRoom != 0);
    }

    internal static std_td* dle(std_es* self)
    {
        return (std_td*)(self);
    }

    internal static BralaTec_CKPrinterInfo** dlf(std_ec* self)
    {
        return (BralaTec_CKPrinterInfo**)(&self->field_0x8);
    }

    internal static BralaTec_CKPrinterInfo** ete(std_ec* self)
    {
        return (BralaTec_CKPrinterInfo**)(&self->field_0x8);
    }

    /// <summary>
    /// Returns the capacity as an element count: the bytes reserved from begin to capacity end,
    /// divided by 16 through the shift. An empty container with null pointers gives 0.
    /// </summary>
    internal static uint dlg(std_dh* self)
    {
        return (uint)((((int)((byte*)(self->field_0x8) - (byte*)(self->field_0x0))) >> 4));
    }

    /// <summary>
    /// _Count is an element count, and it is multiplied by 16 to give the byte size. It must match
    /// the capacity the block was allocated with.
    /// </summary>
    internal static void dlh(std_td* self, BralaTec_CKPrinterInfo* _Ptr, uint _Count)
    {
        DeallocateBytes(_Ptr, _Count * 16);
    }

    internal static BralaTec_CKPrinterInfo* dli(BralaTec_CKPrinterInfo* _Arg)
    {
        return _Arg;
    }
}
