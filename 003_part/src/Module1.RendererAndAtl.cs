internal partial class Module1 {
    /// <summary>
    /// Zeroes the single 4-byte field at the start of the wrapper so it holds no interface pointer,
    /// then returns the same address so calls can be chained. The same pattern recurs in every
    /// one-field initializer of this kind that follows.
    /// </summary>
    internal static unsafe ATL.tr* drl(ATL.tr* self) {
        *(int*)self = 0;
        return self;
    }
    
    internal static unsafe ATL.tt* drm(ATL.tt* self) {
        *(int*)self = 0;
        return self;
    }
    
    internal static unsafe ATL.tw* drn(ATL.tw* self) {
        *(int*)self = 0;
        return self;
    }
    
    internal static unsafe ATL.ty* dro(ATL.ty* self) {
        *(int*)self = 0;
        return self;
    }
    
    internal static unsafe ATL.ub* drp(ATL.ub* self) {
        *(int*)self = 0;
        return self;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool drq(ATL.mp* self, IDXGISwapChain* pT) {
        return (byte)(*(int*)self==(nint)pT? 1 : 0) != 0;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool drr(ATL.tp* self, ID3D11Texture2D* pT) {
        return (byte)(*(int*)self==(nint)pT? 1 : 0) != 0;
    }
    
    /// <summary>
    /// Returns the address of the interface slot unchanged, only reinterpreted as void**. Nothing
    /// is read or released, so any pointer already in the slot stays as it was.
    /// </summary>
    internal static unsafe void** drs(ID3D11Device1** pp) {
        return ((void**)(pp));
    }
    
    internal static unsafe void** drt(ID3D11DeviceContext1** pp) {
        return ((void**)(pp));
    }
    
    internal static unsafe void** dru(IDXGIDevice1** pp) {
        return ((void**)(pp));
    }
    
    internal static unsafe void** drv(IDXGIFactory2** pp) {
        return ((void**)(pp));
    }
    
    internal static unsafe void** drw(ID3D11Texture2D** pp) {
        return ((void**)(pp));
    }
    
    /// <summary>
    /// Subresources are numbered array slice by array slice, each slice holding MipLevels entries.
    /// For example, MipSlice 2, ArraySlice 1, MipLevels 5 gives 1*5+2 = 7.
    /// </summary>
    internal static uint D3D11CalcSubresource(uint MipSlice, uint ArraySlice, uint MipLevels) {
        return (ArraySlice * MipLevels + MipSlice);
    }
    
    /// <summary>
    /// Values that are zero or negative as a signed int pass through unchanged, so success codes
    /// and existing HRESULTs are kept. Positive codes keep their low 16 bits and get 0x80070000
    /// ORed in. For example, 5 becomes 0x80070005, a negative HRESULT.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x) {
        uint result;
        if ((int)x <= 0) {
            result=x;
        }
        else {
            result=(x & 65535u) | 2147942400u;
        }
        return (int)result;
    }
    
    internal static unsafe void drx(CD3D11_VIEWPORT* self) {
    }
    
    /// <summary>
    /// Writes the six floats back to back at offsets 0 to 20, in the same order as the parameters,
    /// and returns self.
    /// </summary>
    internal static unsafe CD3D11_VIEWPORT* dry(CD3D11_VIEWPORT* self, float topLeftX, float topLeftY, float width, float height, float minDepth, float maxDepth) {
        *((float*)(self)) = topLeftX;
        *((float*)((nint)self + 4)) = topLeftY;
        *((float*)((nint)self + 8)) = width;
        *((float*)((nint)self + 12)) = height;
        *((float*)((nint)self + 16)) = minDepth;
        *((float*)((nint)self + 20)) = maxDepth;
        return self;
    }
    
    /// <summary>
    /// Masks one flag bit out of the int at offset 16. The result is 8 or 0, not 1 or 0, so callers
    /// should test it for nonzero.
    /// </summary>
    internal static unsafe int dsa(RenderTools.RenderableObject* self) {
        return *((int*)((nint)self + 16)) & 8;
    }
    
    internal static unsafe ID3D11ShaderResourceView* dsc(RenderTools.Texture* self) {
        return *((ID3D11ShaderResourceView**)((nint)self + 4));
    }
    
    /// <summary>
    /// Reads the mesh pointer stored at byte offset 372 of the shape. The accessors that follow
    /// read counts and buffer pointers from fixed offsets 388 to 424 of the same object, and they
    /// must stay in step with its layout.
    /// </summary>
    internal static unsafe MeshTools.Mesh* dsd(RenderTools.MeshRenderableShape* self) {
        return *((MeshTools.Mesh**)((nint)self + 372));
    }
    
    internal static unsafe uint dse(RenderTools.MeshRenderableShape* self) {
        return (uint)(*((int*)((nint)self + 388)));
    }
    
    internal static unsafe uint dsf(RenderTools.MeshRenderableShape* self) {
        return (uint)(*((int*)((nint)self + 392)));
    }
    
    internal static unsafe ID3D11Buffer* dsg(RenderTools.MeshRenderableShape* self) {
        return *((ID3D11Buffer**)((nint)self + 396));
    }
    
    internal static unsafe ID3D11Buffer* dsh(RenderTools.MeshRenderableShape* self) {
        return *((ID3D11Buffer**)((nint)self + 400));
    }
    
    internal static unsafe ID3D11Buffer* dsi(RenderTools.MeshRenderableShape* self) {
        return *((ID3D11Buffer**)((nint)self + 404));
    }
    
    internal static unsafe ID3D11Buffer* dsj(RenderTools.MeshRenderableShape* self) {
        return *((ID3D11Buffer**)((nint)self + 408));
    }
    
    internal static unsafe uint dsk(RenderTools.MeshRenderableShape* self) {
        return (uint)(*((int*)((nint)self + 424)));
    }
    
    /// <summary>
    /// Same fixed-offset pattern for the slice shape: a count at 376 and two buffer pointers at 380
    /// and 384.
    /// </summary>
    internal static unsafe uint dsn(RenderTools.SliceRenderableShape* self) {
        return (uint)(*((int*)((nint)self + 376)));
    }
    
    internal static unsafe ID3D11Buffer* dso(RenderTools.SliceRenderableShape* self) {
        return *((ID3D11Buffer**)((nint)self + 380));
    }
    
    internal static unsafe ID3D11Buffer* dsp(RenderTools.SliceRenderableShape* self) {
        return *((ID3D11Buffer**)((nint)self + 384));
    }
    
    /// <summary>
    /// Unpacks a 32-bit color with the red byte in the low 8 bits and alpha in the top 8. Each byte
    /// is divided by 255 into the 0 to 1 range. For example, 0xFF0080FF gives R 1.0, G about 0.502,
    /// B 0, A 1.0.
    /// </summary>
    internal static DirectX.__vector4 LoadRGBA(uint color) {
        return XMVectorSet(((float)((double)(color & 255u) / 255L)), ((float)((double)((color >> 8) & 255u) / 255L)), ((float)((double)((color >> 16) & 255u) / 255L)), ((float)((double)(color >> 24) / 255L)));
    }
    
    /// <summary>
    /// Runs five setup steps in a fixed order and stops at the first negative HRESULT. Later steps
    /// are skipped after a failure, and that failure code is returned. The base DirectX setup in
    /// dpi comes first because the renderer-specific steps run only after it succeeds.
    /// </summary>
    internal static unsafe int InitializeRenderer(BralaTec.Renderer* self) {
        int hr = dpi(((BralaTec.DirectXBase*)(self)));
        if (hr >= 0) {
            hr=dte(self);
            if (hr >= 0) {
                hr=dsz(self);
                if (hr >= 0) {
                    hr=dtb(self);
                    if (hr >= 0) {
                        hr=dta(self);
                    }
                }
            }
        }
        return hr;
    }
    
    internal static unsafe int dst(BralaTec.Renderer* self) {
        return dpl(((BralaTec.DirectXBase*)(self)));
    }
    
    internal static unsafe void SetBuildPlate(BralaTec.Renderer* self, float width, float depth, float height, float gridSize, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool metricRuler) {
        // Compares all five plate settings against the stored ones. The ruler flag is compared as
        // 0 or 1 against the stored byte.
        if (width != *((float*)((nint)self + 564)) || depth != *((float*)((nint)self + 568)) || height != *((float*)((nint)self + 572)) || gridSize != *((float*)((nint)self + 560)) || (metricRuler ? 1 : 0) != *((byte*)((nint)self + 576))) {
            *((float*)((nint)self + 564)) = width;
            *((float*)((nint)self + 568)) = depth;
            *((float*)((nint)self + 572)) = height;
            *((float*)((nint)self + 560)) = gridSize;
            *((bool*)((nint)self + 576)) = metricRuler;
            *((sbyte*)((nint)self + 504)) = 1;
        }
    }
    
    /// <summary>
    /// Indexes the element buffer by 2-byte elements, reading the base pointer from offset 0. There
    /// is no bounds check against the count at offset 8, and the pointer is treated as 32-bit.
    /// </summary>
    internal static unsafe ushort* dtq(uj* self, uint i) {
        return ((ushort*)(((i * 2) + *((int*)(self)))));
    }
    
    internal static unsafe ushort* dtr(uj* self) {
        return *((ushort**)(self));
    }
    
    /// <summary>
    /// Frees the aligned block at offset 0 but leaves the pointer, count and capacity fields as
    /// they were.
    /// </summary>
    internal static unsafe void dts(uj* self) {
        _aligned_free(*((void**)(self)));
    }
    
    /// <summary>
    /// Layout of this buffer: data pointer at 0, alignment at 4, element count at 8, capacity at
    /// 12. The pointer and capacity are cleared before allocating, so the first _aligned_realloc in
    /// dwm starts from null.
    /// </summary>
    internal static unsafe uj* dtt(uj* self, uint elementCount, uint alignment) {
        *((int*)(self)) = 0;
        *((uint*)((nint)self + 4)) = alignment;
        *((int*)((nint)self + 12)) = 0;
        // A zero count skips allocation, and the count becomes 0. If dwm fails, it has already
        // zeroed count and capacity, so the count is not overwritten here. The constructor itself
        // never reports the failure.
        if ((elementCount <= 0u || (dwm(self, elementCount) >= 0))) {
            *((uint*)((nint)self + 8)) = elementCount;
        }
        return self;
    }
    
    /// <summary>
    /// Same as dtq but with 16-byte vertex elements. For example, index 3 is 48 bytes past the
    /// base.
    /// </summary>
    internal static unsafe RenderTools.VertexPosColor* dtu(uk* self, uint i) {
        return ((RenderTools.VertexPosColor*)(((i * 16) + *((int*)(self)))));
    }
    
    internal static unsafe RenderTools.VertexPosColor* dtv(uk* self) {
        return *((RenderTools.VertexPosColor**)(self));
    }
    
    internal static unsafe void dtw(uk* self) {
        _aligned_free(*((void**)(self)));
    }
    
    /// <summary>
    /// Same construction as dtt, for the 16-byte vertex buffer grown by dwn.
    /// </summary>
    internal static unsafe uk* dtx(uk* self, uint elementCount, uint alignment) {
        *((int*)(self)) = 0;
        *((uint*)((nint)self + 4)) = alignment;
        *((int*)((nint)self + 12)) = 0;
        if ((elementCount <= 0u || (dwn(self, elementCount) >= 0))) {
            *((uint*)((nint)self + 8)) = elementCount;
        }
        return self;
    }
    
    /// <summary>
    /// The element count is (end - begin) &gt;&gt; 2, because each element is 4 bytes. An index
    /// equal to or past that count calls dvz before the address is computed.
    /// </summary>
    internal static unsafe mu* dty(std.lj* self, uint _Pos) {
        int first = *((int*)(self));
        if ((uint)((*((int*)((nint)self + 4)) - first) >> 2) <= _Pos) {
            dvz();
        }
        return (mu*)(((_Pos * 4) + ((uint)(first))));
    }
    
    internal static unsafe ID3D11Buffer** dua(ds* self) {
        return ((ID3D11Buffer**)(self));
    }
    
    internal static unsafe ID3D11Buffer* dub(ds* self) {
        return *((ID3D11Buffer**)(self));
    }
    
    internal static unsafe ID3D11Buffer* duc(ds* self) {
        return *((ID3D11Buffer**)(self));
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dud(ds* self, ID3D11Buffer* pT) {
        int differs;
        if ((uint)(*((int*)(self))) != (nint)pT) {
            differs=1;
        }
        else {
            differs=0;
        }
        return ((byte)(differs)) != 0;
    }
    
    internal static unsafe ds* due(ds* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ID3D11RasterizerState** duf(md* self) {
        return ((ID3D11RasterizerState**)(self));
    }
    
    internal static unsafe ID3D11RasterizerState* dug(md* self) {
        return *((ID3D11RasterizerState**)(self));
    }
    
    internal static unsafe md* duh(md* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ID3D11DepthStencilView** dui(me* self) {
        return ((ID3D11DepthStencilView**)(self));
    }
    
    internal static unsafe ID3D11DepthStencilView* duj(me* self) {
        return *((ID3D11DepthStencilView**)(self));
    }
    
    internal static unsafe me* duk(me* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ID3D11Texture2D** dul(mv* self) {
        return ((ID3D11Texture2D**)(self));
    }
    
    internal static unsafe ID3D11Texture2D* dum(mv* self) {
        return *((ID3D11Texture2D**)(self));
    }
    
    internal static unsafe mv* dun(mv* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ID3D11SamplerState** duo(mf* self) {
        return ((ID3D11SamplerState**)(self));
    }
    
    internal static unsafe mf* dup(mf* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ID3D11ShaderResourceView** duq(du* self) {
        return ((ID3D11ShaderResourceView**)(self));
    }
    
    internal static unsafe ID3D11ShaderResourceView* dur(du* self) {
        return *((ID3D11ShaderResourceView**)(self));
    }
    
    internal static unsafe du* dus(du* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ID3D11PixelShader** dut(mg* self) {
        return ((ID3D11PixelShader**)(self));
    }
    
    internal static unsafe ID3D11PixelShader* duu(mg* self) {
        return *((ID3D11PixelShader**)(self));
    }
    
    internal static unsafe mg* duv(mg* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ID3D11VertexShader** duw(mh* self) {
        return ((ID3D11VertexShader**)(self));
    }
    
    internal static unsafe ID3D11VertexShader* dux(mh* self) {
        return *((ID3D11VertexShader**)(self));
    }
    
    internal static unsafe mh* duy(mh* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ID3D11InputLayout** duz(mi* self) {
        return ((ID3D11InputLayout**)(self));
    }
    
    internal static unsafe ID3D11InputLayout* dva(mi* self) {
        return *((ID3D11InputLayout**)(self));
    }
    
    internal static unsafe mi* dvb(mi* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ID3D11Buffer** dvc(ATL.mj* self) {
        return ((ID3D11Buffer**)(self));
    }
    
    internal static unsafe ID3D11Buffer* dvd(ATL.mj* self) {
        return *((ID3D11Buffer**)(self));
    }
    
    internal static unsafe ATL.kw* dve(ATL.kw* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ID3D11BlendState** dvf(ATL.mk* self) {
        return ((ID3D11BlendState**)(self));
    }
    
    internal static unsafe ID3D11BlendState* dvg(ATL.mk* self) {
        return *((ID3D11BlendState**)(self));
    }
    
    internal static unsafe ATL.kv* dvh(ATL.kv* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ID3D11DepthStencilState** dvi(ATL.ml* self) {
        return ((ID3D11DepthStencilState**)(self));
    }
    
    internal static unsafe ID3D11DepthStencilState* dvj(ATL.ml* self) {
        return *((ID3D11DepthStencilState**)(self));
    }
    
    internal static unsafe ATL.ku* dvk(ATL.ku* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ID3D11RasterizerState** dvl(ATL.mm* self) {
        return ((ID3D11RasterizerState**)(self));
    }
    
    internal static unsafe ID3D11RasterizerState* dvm(ATL.mm* self) {
        return *((ID3D11RasterizerState**)(self));
    }
    
    internal static unsafe ATL.kt* dvn(ATL.kt* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    /// <summary>
    /// Bounds-checked element address, computed the same way as dty. An out-of-range index calls
    /// dwe.
    /// </summary>
    internal static unsafe RenderTools.RenderableObject** dvo(std.fp* self, uint _Pos) {
        int first = *((int*)(self));
        if ((uint)((*((int*)((nint)self + 4)) - first) >> 2) <= _Pos) {
            dwe();
        }
        return (RenderTools.RenderableObject**)((_Pos * 4) + ((uint)(first)));
    }
    
    internal static unsafe ID3D11DepthStencilView* dvp(ATL.mn* self) {
        return *((ID3D11DepthStencilView**)(self));
    }
    
    internal static unsafe ATL.lb* dvq(ATL.lb* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ID3D11RenderTargetView* dvr(ATL.mo* self) {
        return *((ID3D11RenderTargetView**)(self));
    }
    
    internal static unsafe ATL.la* dvs(ATL.la* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ATL.kz* dvt(ATL.kz* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ID3D11DeviceContext1* dvu(ATL.mq* self) {
        return *((ID3D11DeviceContext1**)(self));
    }
    
    internal static unsafe ATL.ky* dvv(ATL.ky* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ATL.kx* dvw(ATL.kx* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    /// <summary>
    /// Indexes 4-byte elements from the base pointer at offset 0, with no bounds check.
    /// </summary>
    internal static unsafe uint* emn(ea* self, uint i) {
        return ((uint*)(((i * 4) + *((int*)(self)))));
    }
    
    /// <summary>
    /// Resize: storage is reallocated only when the new count exceeds the capacity at offset 12, so
    /// shrinking never frees memory. The count at offset 8 is updated only when no reallocation was
    /// needed or the reallocation succeeded.
    /// </summary>
    internal static unsafe int dvx(uj* self, uint elementCount) {
        int hr = 0;
        if (elementCount > *((uint*)((nint)self + 12))) {
            hr=dwm(self, elementCount);
            if (hr < 0) {
                return hr;
            }
        }
        *((uint*)((nint)self + 8)) = elementCount;
        return hr;
    }
    
    /// <summary>
    /// Same resize rule as dvx, for the 16-byte vertex buffer.
    /// </summary>
    internal static unsafe int dvy(uk* self, uint elementCount) {
        int hr = 0;
        if (elementCount > *((uint*)((nint)self + 12))) {
            hr=dwn(self, elementCount);
            if (hr < 0) {
                return hr;
            }
        }
        *((uint*)((nint)self + 8)) = elementCount;
        return hr;
    }
    
    internal static unsafe ATL.mj* dwa(ATL.mj* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ATL.mk* dwb(ATL.mk* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ATL.ml* dwc(ATL.ml* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ATL.mm* dwd(ATL.mm* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ATL.mn* dwf(ATL.mn* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ATL.mo* dwg(ATL.mo* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ATL.mp* dwh(ATL.mp* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ATL.mq* dwi(ATL.mq* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    internal static unsafe ATL.dj* dwj(ATL.dj* self) {
        *((int*)(self)) = 0;
        return self;
    }
    
    /// <summary>
    /// Reserve only: capacity may grow, but the element count at offset 8 is never changed.
    /// </summary>
    internal static unsafe int dwk(uj* self, uint elementCount) {
        int hr = 0;
        if (elementCount > *((uint*)((nint)self + 12))) {
            hr=dwm(self, elementCount);
        }
        return hr;
    }
    
    internal static unsafe int dwl(uk* self, uint elementCount) {
        int hr = 0;
        if (elementCount > *((uint*)((nint)self + 12))) {
            hr=dwn(self, elementCount);
        }
        return hr;
    }
    
    /// <summary>
    /// Reallocates the buffer to exactly elementCount 2-byte elements, keeping the alignment stored
    /// at offset 4.
    /// </summary>
    internal static unsafe int dwm(uj* self, uint elementCount) {
        void* block = default;
        ulong requestedBytes;
        checked  {
            requestedBytes=((ulong)(elementCount)) * 2uL;
        }
        // A byte total that does not fit in 32 bits calls bqn before the truncating cast below.
        if (requestedBytes > 4294967295L) {
            bqn();
        }
        uint byteCount = (uint)requestedBytes;
        block=_aligned_realloc(((void*)(*((ushort**)(self)))), byteCount, ((uint)(*((uint*)((nint)self + 4)))));
        *((void**)(self)) = block;
        // On a null result, both capacity and count are cleared so the object describes an empty
        // buffer, and a negative HRESULT is returned. On success, only the capacity is updated and
        // the caller sets the count.
        if (block == null) {
            *((int*)((nint)self + 12)) = 0;
            *((int*)((nint)self + 8)) = 0;
            return unchecked((int)(2147024882u));
        }
        *((uint*)((nint)self + 12)) = elementCount;
        return 0;
    }
    
    /// <summary>
    /// Same reallocation as dwm with 16 bytes per element. For example, 1000 vertices request 16000
    /// bytes.
    /// </summary>
    internal static unsafe int dwn(uk* self, uint elementCount) {
        void* block = default;
        ulong requestedBytes;
        checked  {
            requestedBytes=((ulong)(elementCount)) * 16uL;
        }
        if (requestedBytes > 4294967295L) {
            bqn();
        }
        uint byteCount = (uint)requestedBytes;
        block=_aligned_realloc(*((RenderTools.VertexPosColor**)(self)), byteCount, ((uint)(*((uint*)((nint)self + 4)))));
        *((void**)(self)) = block;
        if (block == null) {
            *((int*)((nint)self + 12)) = 0;
            *((int*)((nint)self + 8)) = 0;
            return unchecked((int)(2147024882u));
        }
        *((uint*)((nint)self + 12)) = elementCount;
        return 0;
    }
    
    /// <summary>
    /// Returns the address of a field embedded at offset 92 of the mesh, not a pointer loaded from
    /// there, so it is valid only as long as the mesh is.
    /// </summary>
    internal static unsafe ea* dwp(MeshTools.Mesh* self) {
        return ((ea*)((nint)self + 92));
    }
    
    /// <summary>
    /// Rounds up through double-precision Math.Ceiling and narrows back to float.
    /// </summary>
    internal static float ceilf(float _X) {
        return ((float)(global::System.Math.Ceiling(_X)));
    }
    
    /// <summary>
    /// Builds a matrix with X and Y scaled by 2/size, no translation in X or Y, and depth mapped
    /// through 1/(NearZ - FarZ) with a W of 1. For example, width 800 gives 0.005. Near 0.1 and far
    /// 100 give a scale of about -0.01001 at offset 40 and about -0.001 at offset 56. NearZ equal
    /// to FarZ divides by zero.
    /// </summary>
    internal static unsafe DirectX.XMMATRIX* dwq(DirectX.XMMATRIX* self, float ViewWidth, float ViewHeight, float NearZ, float FarZ) {
        float depthScale = (float)(1f / (((double)NearZ) - FarZ));
        *((float*)(self)) = ((float)(2f / ViewWidth));
        *((int*)((nint)self + 4)) = 0;
        *((int*)((nint)self + 8)) = 0;
        *((int*)((nint)self + 12)) = 0;
        *((int*)((nint)self + 16)) = 0;
        *((float*)((nint)self + 20)) = ((float)(2f / ViewHeight));
        *((int*)((nint)self + 24)) = 0;
        *((int*)((nint)self + 28)) = 0;
        *((int*)((nint)self + 32)) = 0;
        *((int*)((nint)self + 36)) = 0;
        *((float*)((nint)self + 40)) = depthScale;
        *((int*)((nint)self + 44)) = 0;
        *((int*)((nint)self + 48)) = 0;
        *((int*)((nint)self + 52)) = 0;
        *((float*)((nint)self + 56)) = unchecked((float)(((double)depthScale) * ((double)NearZ)));
        *((float*)((nint)self + 60)) = 1f;
        return self;
    }
    
    internal static unsafe void dwr(float* pSin, float* pCos, float Value) {
        // Multiplies by 1/(2π) and rounds half away from zero to find how many full turns to
        // remove. The 2π subtraction below then leaves an angle in roughly [-π, π].
        float quotient = (float)(Value * 0.15915494f);
        if (Value >= 0f) {
            quotient=((float)((int)(quotient + 0.5)));
        }
        else {
            quotient=((float)((int)(quotient - 0.5)));
        }
        float angle = (float)(Value - (quotient * 6.2831854820251465));
        float sign;
        // Angles beyond ±π/2 are mirrored about ±π, which keeps the sine and flips the cosine's
        // sign. This is why sign applies only to the cosine. For example, 4.0 reduces to -2.2832,
        // then folds to -0.8584 with sign -1.
        if (angle > 1.5707963705062866) {
            angle=((float)(3.1415927410125732 - angle));
            sign = -1f;
        }
        else if (angle < -1.5707963705062866) {
            angle=((float)(-3.1415927410125732 - angle));
            sign = -1f;
        }
        else {
            sign = 1f;
        }
        // Both results are polynomials in the squared angle, valid on the folded range. For the
        // example, sin gives about -0.7568 and cos about 0.6536, negated to -0.6536, which match
        // sin(4) and cos(4).
        float angleSquared = (float)((double)angle * angle);
        *pSin = (float)((((((2.7525561563379597E-06 - angleSquared * 2.388985897994189E-08) * angleSquared - 0.00019840874301735312) * angleSquared + 0.008333330973982811) * angleSquared - 0.1666666716337204) * angleSquared + 1d) * angle);
        float cosine = (float)(((((2.47604948526714E-05 - angleSquared * 2.605161455448979E-07) * angleSquared - 0.0013888378161936998) * angleSquared + 0.04166663810610771) * angleSquared - 0.5) * angleSquared + 1d);
        *pCos = (float)((double)cosine * sign);
    }
    
    internal static unsafe void dwz(std.exception_ptr* self) {
        __ExceptionPtrDestroy(self);
    }
    
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.exception_ptr* dxa(std.exception_ptr* self, std.exception_ptr* _Rhs) {
        __ExceptionPtrCopy(self, _Rhs);
        return self;
    }
    
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std._Container_base12* dxb(std._Container_base12* self, std._Container_base12* A_0) {
        *((int*)(self)) = 0;
        return self;
    }
    
    /// <summary>
    /// Copies the parent's first field into the iterator. A null parent leaves the iterator
    /// unchanged rather than clearing it.
    /// </summary>
    internal static unsafe void dxe(std._Iterator_base12* self, std._Container_base12* _Parent) {
        if (_Parent != null) {
            *((int*)(self)) = *((int*)(_Parent));
        }
    }
    
    /// <summary>
    /// Raises an exception with no arguments. RaiseException does not return unless the flags allow
    /// the exception to be continued.
    /// </summary>
    internal static unsafe void dxu(uint dwExceptionCode, uint dwExceptionFlags) {
        RaiseException(dwExceptionCode, dwExceptionFlags, 0u, null);
    }
    
    internal static unsafe ATL.CAtlException* dxv(ATL.CAtlException* self, int hr) {
        *((int*)(self)) = hr;
        return self;
    }
    
    internal static unsafe void dxy(ATL.CComCriticalSection* self) {
    }
    
    /// <summary>
    /// InitializeCriticalSectionEx reports failure as 0. The last error is then converted with the
    /// same rule as HRESULT_FROM_WIN32, so 0 is returned on success and a negative HRESULT on
    /// failure.
    /// </summary>
    internal static unsafe int dxz(ATL.CComCriticalSection* self) {
        uint error;
        int hr = 0;
        if (InitializeCriticalSectionEx(((_RTL_CRITICAL_SECTION*)(self)), 0u, 0u) == 0) {
            error=GetLastError();
            uint code;
            if ((int)error <= 0) {
                code=error;
            }
            else {
                code=(error & 65535u) | 2147942400u;
            }
            hr=((int)(code));
        }
        return hr;
    }
    
    internal static unsafe int dya(ATL.CComCriticalSection* self) {
        DeleteCriticalSection(((_RTL_CRITICAL_SECTION*)(self)));
        return 0;
    }
    
    internal static unsafe HINSTANCE__* dyb(ATL.CAtlBaseModule* self) {
        return *((HINSTANCE__**)((nint)self + 4));
    }
    
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CComBSTR* dyf(ATL.CComBSTR* self, ATL.CComBSTR* src) {
        char* copy = dyg(src);
        *((char**)(self)) = copy;
        if ((((((uint)((uint)(*((char**)(src)))))) != 0))) {
            if ((((((uint)((uint)(copy)))) == 0))) {
                AtlThrow(unchecked((int)(2147024882u)));
            }
        }
        return self;
    }
    
    /// <summary>
    /// Copies by byte length rather than by looking for a terminating null, so the copy has the
    /// same byte length as the source. A null source yields null without allocating.
    /// </summary>
    internal static unsafe char* dyg(ATL.CComBSTR* self) {
        uint pb = (uint)(*((char**)(self)));
        if (pb == 0) {
            return null;
        }
        return SysAllocStringByteLen(*((char**)(self)), SysStringByteLen(pb));
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dyh(ATL.CComBSTR* self) {
        return *((char**)(self)) == null;
    }
    
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CComVariant* dzo(ATL.CComVariant* self, ATL.CComVariant* varSrc) {
        *((short*)(self)) = 0;
        int hr = VariantCopy(((tagVARIANT*)(self)), ((tagVARIANT*)(varSrc)));
        // On failure, self is left with type 10 and the HRESULT at offset 8, so it holds a defined
        // value before AtlThrow.
        if (hr < 0) {
            *((short*)(self)) = 10;
            *((int*)((nint)self + 8)) = hr;
            AtlThrow(hr);
        }
        return self;
    }
    
    /// <summary>
    /// Unlike dzo and dzq, this copies without first setting the type field and returns the HRESULT
    /// instead of throwing.
    /// </summary>
    internal static unsafe int dzp(ATL.CComVariant* self, tagVARIANT* pSrc) {
        return (int)(VariantCopy(((tagVARIANT*)(self)), pSrc));
    }
    
    internal static unsafe void dzq(ATL.CComVariant* self, tagVARIANT* pSrc) {
        int hr = VariantCopy(((tagVARIANT*)(self)), pSrc);
        if (hr < 0) {
            *((short*)(self)) = 10;
            *((int*)((nint)self + 8)) = hr;
            AtlThrow(hr);
        }
    }
    
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CHandle* dzr(ATL.CHandle* self, ATL.CHandle* source) {
        void* handle = *((void**)(source));
        *((void**)(source)) = null;
        *((void**)(self)) = handle;
        return self;
    }
    
    /// <summary>
    /// Overwrites the stored handle without closing any handle already held.
    /// </summary>
    internal static unsafe void dzs(ATL.CHandle* self, void* handle) {
        *((void**)(self)) = handle;
    }
    
    /// <summary>
    /// Detach: hands the handle to the caller and clears the wrapper, so the wrapper no longer owns
    /// it.
    /// </summary>
    internal static unsafe void* dzt(ATL.CHandle* self) {
        void* handle = *((void**)(self));
        *((void**)(self)) = null;
        return handle;
    }
    
    internal static unsafe ATL.CAtlReleaseManagedClassFactories* ead(ATL.CAtlReleaseManagedClassFactories* self) {
        return self;
    }
    
    /// <summary>
    /// Registers eag with _atexit_m so it runs at exit.
    /// </summary>
    internal static unsafe void eaf() {
        _atexit_m(&eag);
    }
    
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CRegKey* eah(ATL.CRegKey* self, ATL.CRegKey* key) {
        HKEY__* hKey = *((HKEY__**)(key));
        uint samWOW64 = (uint)(*((int*)((nint)key + 4)));
        ATL.CAtlTransactionManager* transactionManager = *((ATL.CAtlTransactionManager**)((nint)key + 8));
        *((HKEY__**)(key)) = null;
        *((int*)((nint)key + 4)) = 0;
        *((void**)((nint)key + 8)) = null;
        *((HKEY__**)(self)) = hKey;
        *((uint*)((nint)self + 4)) = samWOW64;
        *((ATL.CAtlTransactionManager**)((nint)self + 8)) = transactionManager;
        return self;
    }
    
    /// <summary>
    /// Detach: returns the key handle and clears all three fields, leaving the caller responsible
    /// for the handle.
    /// </summary>
    internal static unsafe HKEY__* eai(ATL.CRegKey* self) {
        HKEY__* hKey = *((HKEY__**)(self));
        *((HKEY__**)(self)) = null;
        *((int*)((nint)self + 4)) = 0;
        *((void**)((nint)self + 8)) = null;
        return hKey;
    }
    
    /// <summary>
    /// Attach: stores hKey and resets the flags and transaction manager rather than keeping the old
    /// ones.
    /// </summary>
    internal static unsafe void eaj(ATL.CRegKey* self, HKEY__* hKey) {
        *((HKEY__**)(self)) = hKey;
        *((int*)((nint)self + 4)) = 0;
        *((void**)((nint)self + 8)) = null;
    }
    
    internal static unsafe int eal(ATL._ATL_WIN_MODULE70* pWinModule) {
        // The pointer must be non-null and its first field must equal 44. Otherwise a negative
        // HRESULT is returned before anything is written.
        if (((((uint)((uint)(pWinModule)))) == 0) || (((*((uint*)(pWinModule)))) != 44)) {
            return unchecked((int)(2147024809u));
        }
        *((int*)((nint)pWinModule + 28)) = 0;
        // Clears the field at offset 28, then initializes the critical section embedded at offset
        // 4 and returns its result.
        return dxz(((ATL.CComCriticalSection*)((nint)pWinModule + 4)));
    }
    
    internal static void eam(int hr) {
        if (hr < 0) {
            _com_issue_error(hr);
        }
    }
    
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe _variant_t* eaq(_variant_t* self, _variant_t* varSrc) {
        // VariantInit leaves self empty before the copy, so VariantCopy's clearing of the
        // destination is harmless. A failure is passed to _com_issue_error.
        VariantInit(((tagVARIANT*)(self)));
        int hr = VariantCopy(((tagVARIANT*)(self)), ((tagVARIANT*)(varSrc)));
        if (hr < 0) {
            _com_issue_error(hr);
        }
        return self;
    }
    
    internal static unsafe ushort* ear(ATL.zx* self, int nIndex) {
        // Valid indexes are 0 up to, but not including, the count at offset 4. For example, with a
        // count of 3, index 3 raises an exception through dxu with flag 1, and null is returned
        // only if that call returns.
        if ((((nIndex >= 0)) && ((nIndex < *((int*)((nint)self + 4)))))) {
            return *((ushort**)(self)) + nIndex;
        }
        dxu(3221225612u, 1u);
        return null;
    }
    
    /// <summary>
    /// Frees the block only when the pointer is nonzero, then zeroes the fields at 4 and 8. Calling
    /// it twice is harmless.
    /// </summary>
    internal static unsafe void eas(ATL.zx* self) {
        uint pb = (uint)(*((uint*)(self)));
        if ((((int)(pb)) != 0)) {
            free(pb);
            *((int*)(self)) = 0;
        }
        *((int*)((nint)self + 4)) = 0;
        *((int*)((nint)self + 8)) = 0;
    }
    
    internal static unsafe int eat(ATL.zx* self) {
        return *((int*)((nint)self + 4));
    }
    
    internal static unsafe ATL.zx* eau(ATL.zx* self) {
        *((int*)(self)) = 0;
        *((int*)((nint)self + 4)) = 0;
        *((int*)((nint)self + 8)) = 0;
        return self;
    }
    
    internal static unsafe sbyte* esx(std.jn* self) {
        sbyte* text = ((sbyte*)(self));
        int usesHeap;
        // A capacity at offset 20 below 16 means the characters sit inside the object itself.
        // Otherwise the first 4 bytes hold a pointer to them, and that pointer is loaded and
        // returned.
        if (*((uint*)((nint)self + 20)) < 16u) {
            usesHeap=0;
        }
        else {
            usesHeap=1;
        }
        if (usesHeap != 0) {
            text=((sbyte*)(*((uint*)(self))));
        }
        return text;
    }
    
    internal static unsafe std.il* eba(std.il* self, std.il* _Al) {
        return self;
    }
    
    internal static unsafe ATL.abc* ebc(ATL.abc* self, char* pszCategoryName) {
        // These constructors ignore pszCategoryName and only return self. Every one in this run
        // has the same body.
        return self;
    }
    
    internal static unsafe ATL.abe* ebd(ATL.abe* self, char* pszCategoryName) {
        return self;
    }
    
    internal static unsafe ATL.abg* ebe(ATL.abg* self, char* pszCategoryName) {
        return self;
    }
    
    internal static unsafe ATL.abi* ebf(ATL.abi* self, char* pszCategoryName) {
        return self;
    }
    
    internal static unsafe ATL.abk* ebg(ATL.abk* self, char* pszCategoryName) {
        return self;
    }
    
    internal static unsafe ATL.abm* ebh(ATL.abm* self, char* pszCategoryName) {
        return self;
    }
    
    internal static unsafe ATL.abo* ebi(ATL.abo* self, char* pszCategoryName) {
        return self;
    }
    
    internal static unsafe ATL.abq* ebj(ATL.abq* self, char* pszCategoryName) {
        return self;
    }
    
    internal static unsafe ATL.abt* ebk(ATL.abt* self, char* pszCategoryName) {
        return self;
    }
    
    internal static unsafe ATL.abv* ebl(ATL.abv* self, char* pszCategoryName) {
        return self;
    }
    
    internal static unsafe ATL.abx* ebm(ATL.abx* self, char* pszCategoryName) {
        return self;
    }
    
    internal static unsafe ATL.abz* ebn(ATL.abz* self, char* pszCategoryName) {
        return self;
    }
    
    internal static unsafe ATL.acb* ebo(ATL.acb* self, char* pszCategoryName) {
        return self;
    }
    
    internal static unsafe ATL.acd* ebp(ATL.acd* self, char* pszCategoryName) {
        return self;
    }
    
    internal static unsafe ATL.acf* ebq(ATL.acf* self, char* pszCategoryName) {
        return self;
    }
    
    internal static unsafe ATL.ach* ebr(ATL.ach* self, char* pszCategoryName) {
        return self;
    }
    
    internal static unsafe ATL.acj* ebs(ATL.acj* self, char* pszCategoryName) {
        return self;
    }
    
    internal static unsafe ATL.acl* ebt(ATL.acl* self, char* pszCategoryName) {
        return self;
    }
    
    internal static unsafe ATL.acn* ebu(ATL.acn* self, char* pszCategoryName) {
        return self;
    }
    
    internal static unsafe ATL.acp* ebv(ATL.acp* self, char* pszCategoryName) {
        return self;
    }
    
    internal static unsafe ATL.acr* ebw(ATL.acr* self, char* pszCategoryName) {
        return self;
    }
    
    internal static unsafe ATL.act* ebx(ATL.act* self, char* pszCategoryName) {
        return self;
    }
    
    internal static unsafe ATL.acv* eby(ATL.acv* self, char* pszCategoryName) {
        return self;
    }
    
    internal static unsafe void ebz(ATL.zx* self) {
        eas(self);
    }
    
    internal static unsafe std.il* ecc(std.il* _Arg) {
        return _Arg;
    }
    
    /// <summary>
    /// The five 4-byte fields are zeroed before JobReset, so it starts from a known empty state.
    /// </summary>
    internal static unsafe CKJob* JobCtor(CKJob* self) {
        *((int*)(self)) = 0;
        *((int*)((nint)self + 4)) = 0;
        *((int*)((nint)self + 8)) = 0;
        *((int*)((nint)self + 12)) = 0;
        *((int*)((nint)self + 16)) = 0;
        JobReset(self);
        return self;
    }
    
    internal static unsafe void JobDtor(CKJob* self) {
        JobTerminate(self);
    }
    
    internal static unsafe void JobSignal(CKJob* self) {
        // The first field is used as an event handle. JobSignal sets it, and JobResetSignal clears
        // it so the next JobWaitSignal blocks again.
        SetEvent(*((void**)(self)));
    }
    
    internal static unsafe void JobResetSignal(CKJob* self) {
        ResetEvent(*((void**)(self)));
    }
    
    internal static unsafe int JobWaitSignal(CKJob* self) {
        int signaled;
        // Waits with no timeout (0xFFFFFFFF). Only a result of 0, meaning the event was signaled,
        // counts as success. Any other result, such as a failed wait, returns 0.
        if (WaitForSingleObject(*((void**)(self)), 4294967295u) == 0) {
            signaled=1;
        }
        else {
            signaled=0;
        }
        return signaled;
    }
}
