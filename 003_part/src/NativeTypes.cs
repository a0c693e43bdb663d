// Native types of the 3D print engine (its STL and ATL instances, BralaTec core, 3MF/OBJ/STL file
// formats, render and mesh tools, DirectXMath, D3D11/DXGI/XPS/OPC/IFX/Win32 types) as Module1 sees
// them: reached only through pointers and byte offsets, so most are empty; fields are declared
// where Module1.MeshAndPrinting reads them by name (field_0xN, at its x86 offsets), sizes where objects are
// allocated here.
using System.Runtime.InteropServices;

namespace std
{
    struct an { } struct _Container_base0 { } struct _Container_base12 { }
    struct de { } struct di { } struct dq { } struct dt { }
    struct ed { } struct eg { } struct eh { } struct ej { }
    struct em { } struct ep { } struct eq { } struct es { }
    struct et { } struct eu { } struct ex { } struct exception_ptr { }
    struct ey { } struct fp { } struct gd { } struct gh { }
    struct ha { } struct hi { } struct hj { } struct hp { }
    struct hs { } struct ht { } struct hu { } struct il { }
    struct im { } struct io { } struct ir { } struct it { }
    struct _Iterator_base12 { } struct lc { } struct lg { } struct lh { }
    struct li { } struct lj { } struct lk { } struct ll { }
    struct ln { } struct lo { } struct lq { } struct lr { }
    struct ls { } struct lt { } struct lu { } struct lv { }
    struct lw { } struct lx { } struct ly { } struct lz { }
    struct ma { } struct mb { } struct mc { } struct mr { }
    struct mw { } struct mx { } struct my { } struct mz { }
    struct nb { } struct nc { } struct nd { } struct ne { }
    struct nf { } struct ng { } struct nh { } struct ni { }
    struct nj { } struct nk { } struct nl { } struct nm { }
    struct nn { } struct no { } struct np { } struct nq { }
    struct nr { } struct ns { } struct nt { } struct nu { }
    struct nv { } struct nw { } struct nx { } struct ny { }
    struct nz { } struct oa { } struct ob { } struct oc { }
    struct od { } struct oe { } struct of { } struct oh { }
    struct oi { } struct oj { } struct ok { } struct ol { }
    struct om { } struct _One_then_variadic_args_t { } struct oo { }
    struct op { } struct oq { } struct os { } struct ot { }
    struct ou { } struct ov { } struct ow { } struct ox { }
    struct oy { } struct oz { } struct pa { } struct pb { }
    struct pc { } struct pd { } struct pe { } struct pf { }
    struct pg { } struct ph { } struct pi { } struct pj { }
    struct pm { } struct pn { } struct po { } struct pq { }
    struct pr { } struct ps { } struct pt { } struct pv { }
    struct pw { } struct py { } struct qa { } struct qb { }
    struct qc { } struct qd { } struct qe { } struct qf { }
    struct qg { } struct qh { } struct qi { } struct qj { }
    struct qk { } struct ql { } struct qm { } struct qn { }
    struct qo { } struct qp { } struct qq { } struct qr { }
    struct qs { } struct qt { } struct qu { } struct qv { }
    struct qw { } struct qx { } struct qy { } struct qz { }
    struct ra { } struct rb { } struct rc { }
    struct _Really_trivial_ptr_iterator_tag { } struct rk { } struct rm { }
    struct rv { } struct rw { } struct td { } struct tf { }
    struct th { } struct _Zero_then_variadic_args_t { }
    unsafe struct dh { internal BralaTec.CKPrinterInfo* field_0x0, field_0x4, field_0x8; }
    unsafe struct ec { internal BralaTec.CKPrinterInfo* field_0x0, field_0x4, field_0x8; }
    unsafe struct gu { internal const int SizeOf = 12; internal gu* field_0x0, field_0x4, field_0x8; }
    [StructLayout(LayoutKind.Explicit)] unsafe struct hb {
        [FieldOffset(0)] internal sbyte* field_0x0;
        [FieldOffset(0x10)] internal int field_0x10;
        [FieldOffset(0x14)] internal int field_0x14;
    }
    unsafe struct ho { internal byte* field_0x0, field_0x4, field_0x8; }
    unsafe struct hx { internal byte* field_0x0, field_0x4, field_0x8; }
    struct jl { internal struct _Bxty { } }
    [StructLayout(LayoutKind.Explicit)] unsafe struct jn {
        [FieldOffset(0)] internal sbyte* field_0x0;
        [FieldOffset(0x10)] internal int field_0x10;
        [FieldOffset(0x14)] internal int field_0x14;
        internal struct _Bxty { }
    }
    unsafe struct rl { internal gu* field_0x0, field_0x4, field_0x8; }
    struct z { internal struct __l2 { internal struct kq { } } }
}

namespace ATL
{
    struct abc { } struct abe { } struct abg { } struct abi { }
    struct abk { } struct abm { } struct abo { } struct abq { }
    struct abt { } struct abv { } struct abx { } struct abz { }
    struct acb { } struct acd { } struct acf { } struct ach { }
    struct acj { } struct acl { } struct acn { } struct acp { }
    struct acr { } struct act { } struct acv { } struct _ATL_WIN_MODULE70 { }
    struct CAtlBaseModule { } struct CAtlException { }
    struct CAtlReleaseManagedClassFactories { } struct CAtlTransactionManager { }
    struct CComBSTR { } struct CComCriticalSection { } struct CComVariant { }
    struct CHandle { } struct CRegKey { } struct dj { } struct kt { }
    struct ku { } struct kv { } struct kw { } struct kx { }
    struct ky { } struct kz { } struct la { } struct lb { }
    struct mj { } struct mk { } struct ml { } struct mm { }
    struct mn { } struct mo { } struct mp { } struct mq { }
    struct so { } struct sr { } struct st { } struct sv { }
    struct sx { } struct sz { } struct ti { } struct tj { }
    struct tk { } struct tl { } struct tn { } struct to { }
    struct tp { } struct tq { } struct tr { } struct ts { }
    struct tt { } struct tu { } struct tw { } struct tx { }
    struct ty { } struct ua { } struct ub { } struct uc { }
    struct ud { } struct ue { } struct uf { } struct zx { }
    struct sf { internal int field_0x0; } struct sg { internal int field_0x0; } struct sh { internal int field_0x0; }
    struct si { internal int field_0x0; } struct sj { internal int field_0x0; } struct sk { internal int field_0x0; }
    struct sl { internal int field_0x0; } struct sm { internal int field_0x0; } struct sn { internal int field_0x0; }
    struct sp { internal int field_0x0; } struct sq { internal int field_0x0; } struct ss { internal int field_0x0; }
    struct su { internal int field_0x0; } struct sw { internal int field_0x0; } struct sy { internal int field_0x0; }
    struct ta { internal int field_0x0; }
}

namespace BralaTec
{
    struct BralaTecProc { } struct CKCameraController { } struct CKCameraTool { }
    struct CKImportPRC { } struct CKImportU3D { } struct CKPanController { }
    struct CKPrintDataMng { } struct CKRotateTool { } struct CKScaleTool { }
    struct CKSphericalController { } struct CKZoomController { } struct DirectXBase { }
    struct ICommonControl { } struct Renderer { }
    [StructLayout(LayoutKind.Sequential, Size = 1248)] struct CKCoreDataMng { }
    struct CKMoveTool { internal int field_0x0, field_0x4, field_0x8; }
    unsafe struct CKPrinterInfo { internal const int SizeOf = 16; internal sbyte* field_0x0; internal int field_0x4, field_0x8, field_0xc; }
    [StructLayout(LayoutKind.Sequential, Size = 20)] struct IWorkStateBox { }
}

namespace FileFormats
{
    // Unit order of the 3MF core specification; IsOtherUnit counts 3 and 4 (inch, foot) as known.
    internal enum ModelUnit { MODEL_UNIT_MICROMETERS, MODEL_UNIT_MILLIMETERS, MODEL_UNIT_CENTIMETERS, MODEL_UNIT_INCHES, MODEL_UNIT_FEET, MODEL_UNIT_METERS }
    internal enum GeometryType { }
    struct C3MFGeometryUnknownData { } struct C3MFMaterialDesc { } struct C3MFPackager { }
    struct C3MFPartUnknownData { } struct C3MFTextureDesc { }
    struct C3MFTextureStreamDesc { } struct MtlParser { } struct ObjectGeometry { }
    struct ObjMaterialDesc { } struct OBJParser { } struct Slice { }
    struct STLParser { }
    struct C3MFModelXmlWriter { internal struct UsedTextureRecord { } }
}

namespace RenderTools
{
    struct Camera { } struct ISelectionContainer { } struct MeshRenderableShape { }
    struct RenderableObject { } struct SceneContainer { } struct SceneObject { }
    struct SliceRenderableShape { } struct Texture { } struct VertexPosColor { }
}

namespace MeshTools
{
    struct MaterialInfo { } struct SliceGeometry { } struct TextureInfo { }
    struct BoundingBox { internal float field_0x0, field_0x4, field_0x8, field_0xc, field_0x10, field_0x14; }
    [StructLayout(LayoutKind.Explicit)] struct Geometry { [FieldOffset(4)] internal byte field_0x4; }
    [StructLayout(LayoutKind.Explicit)] struct Mesh {
        [FieldOffset(0x2c)] internal byte field_0x2c;
        [FieldOffset(0x4c)] internal byte field_0x4c;
        [FieldOffset(0x6c)] internal byte field_0x6c;
        [FieldOffset(0x8c)] internal byte field_0x8c;
        [FieldOffset(0x9c)] internal byte field_0x9c;
        [FieldOffset(0xcc)] internal byte field_0xcc;
    }
}

namespace DirectX
{
    struct XMFLOAT2 { } struct XMFLOAT4 { } struct XMFLOAT4X4 { }
    struct __vector4 { internal float field_0x0, field_0x4, field_0x8, field_0xc; }
    struct XMFLOAT3 { internal float field_0x0, field_0x4, field_0x8; }
    struct XMMATRIX { internal float field_0x0, field_0x4, field_0x8, field_0xc, field_0x10, field_0x14, field_0x18, field_0x1c,
            field_0x20, field_0x24, field_0x28, field_0x2c, field_0x30, field_0x34, field_0x38, field_0x3c; }
}

struct CD3D11_VIEWPORT { } struct CKJob { } struct ds { } struct du { }
struct dv { } struct dw { } struct ea { } struct gi { } struct gt { }
struct gv { } struct gw { } struct HINSTANCE__ { } struct HKEY__ { }
struct HWND__ { } struct ID3D11BlendState { } struct ID3D11Buffer { }
struct ID3D11DepthStencilState { } struct ID3D11DepthStencilView { }
struct ID3D11Device { } struct ID3D11Device1 { } struct ID3D11DeviceContext { }
struct ID3D11DeviceContext1 { } struct ID3D11InputLayout { } struct ID3D11PixelShader { }
struct ID3D11RasterizerState { } struct ID3D11RenderTargetView { }
struct ID3D11SamplerState { } struct ID3D11ShaderResourceView { }
struct ID3D11Texture2D { } struct ID3D11VertexShader { } struct IDXGIAdapter { }
struct IDXGIDevice1 { } struct IDXGIFactory2 { } struct IDXGISwapChain { }
struct IFXException { } struct IFXListContext { } struct IFXListNode { }
struct IFXMatrix4x4 { } struct IFXString { } struct IFXVector2 { }
struct IFXVector3 { } struct IFXVector4 { } struct IOpcPartUri { }
struct IPrintDocumentPackageTarget { } struct IPrintDocumentPackageTargetFactory { }
struct IStream { } struct IXpsDocumentPackageTarget3D { } struct IXpsOMObjectFactory { }
struct IXpsOMObjectFactory1 { } struct IXpsOMPackageWriter3D { } struct kr { }
struct le { } struct lf { } struct lm { } struct md { } struct me { }
struct mf { } struct mg { } struct mh { } struct mi { } struct ms { }
struct mt { } struct mu { } struct mv { } struct na { } struct pk { }
struct Progress { } struct _RTL_CRITICAL_SECTION { } struct rx { } struct sa { }
struct sb { } struct tagVARIANT { } struct uj { } struct uk { }
struct _variant_t { }
struct dk { internal int field_0x0; }
struct dr { internal int field_0x0; }
struct GeometryVerifier { internal struct IVerifier { } }
struct gx { internal int field_0x0; }

// dxgiformat.h: the members in their documented order, 0 (UNKNOWN) to 115 (B4G4R4A4_UNORM).
enum DXGI_FORMAT
{
    DXGI_FORMAT_UNKNOWN, DXGI_FORMAT_R32G32B32A32_TYPELESS, DXGI_FORMAT_R32G32B32A32_FLOAT,
    DXGI_FORMAT_R32G32B32A32_UINT, DXGI_FORMAT_R32G32B32A32_SINT, DXGI_FORMAT_R32G32B32_TYPELESS,
    DXGI_FORMAT_R32G32B32_FLOAT, DXGI_FORMAT_R32G32B32_UINT, DXGI_FORMAT_R32G32B32_SINT,
    DXGI_FORMAT_R16G16B16A16_TYPELESS, DXGI_FORMAT_R16G16B16A16_FLOAT, DXGI_FORMAT_R16G16B16A16_UNORM,
    DXGI_FORMAT_R16G16B16A16_UINT, DXGI_FORMAT_R16G16B16A16_SNORM, DXGI_FORMAT_R16G16B16A16_SINT,
    DXGI_FORMAT_R32G32_TYPELESS, DXGI_FORMAT_R32G32_FLOAT, DXGI_FORMAT_R32G32_UINT, DXGI_FORMAT_R32G32_SINT,
    DXGI_FORMAT_R32G8X24_TYPELESS, DXGI_FORMAT_D32_FLOAT_S8X24_UINT, DXGI_FORMAT_R32_FLOAT_X8X24_TYPELESS,
    DXGI_FORMAT_X32_TYPELESS_G8X24_UINT, DXGI_FORMAT_R10G10B10A2_TYPELESS, DXGI_FORMAT_R10G10B10A2_UNORM,
    DXGI_FORMAT_R10G10B10A2_UINT, DXGI_FORMAT_R11G11B10_FLOAT, DXGI_FORMAT_R8G8B8A8_TYPELESS,
    DXGI_FORMAT_R8G8B8A8_UNORM, DXGI_FORMAT_R8G8B8A8_UNORM_SRGB, DXGI_FORMAT_R8G8B8A8_UINT,
    DXGI_FORMAT_R8G8B8A8_SNORM, DXGI_FORMAT_R8G8B8A8_SINT, DXGI_FORMAT_R16G16_TYPELESS,
    DXGI_FORMAT_R16G16_FLOAT, DXGI_FORMAT_R16G16_UNORM, DXGI_FORMAT_R16G16_UINT, DXGI_FORMAT_R16G16_SNORM,
    DXGI_FORMAT_R16G16_SINT, DXGI_FORMAT_R32_TYPELESS, DXGI_FORMAT_D32_FLOAT, DXGI_FORMAT_R32_FLOAT,
    DXGI_FORMAT_R32_UINT, DXGI_FORMAT_R32_SINT, DXGI_FORMAT_R24G8_TYPELESS, DXGI_FORMAT_D24_UNORM_S8_UINT,
    DXGI_FORMAT_R24_UNORM_X8_TYPELESS, DXGI_FORMAT_X24_TYPELESS_G8_UINT, DXGI_FORMAT_R8G8_TYPELESS,
    DXGI_FORMAT_R8G8_UNORM, DXGI_FORMAT_R8G8_UINT, DXGI_FORMAT_R8G8_SNORM, DXGI_FORMAT_R8G8_SINT,
    DXGI_FORMAT_R16_TYPELESS, DXGI_FORMAT_R16_FLOAT, DXGI_FORMAT_D16_UNORM, DXGI_FORMAT_R16_UNORM,
    DXGI_FORMAT_R16_UINT, DXGI_FORMAT_R16_SNORM, DXGI_FORMAT_R16_SINT, DXGI_FORMAT_R8_TYPELESS,
    DXGI_FORMAT_R8_UNORM, DXGI_FORMAT_R8_UINT, DXGI_FORMAT_R8_SNORM, DXGI_FORMAT_R8_SINT,
    DXGI_FORMAT_A8_UNORM, DXGI_FORMAT_R1_UNORM, DXGI_FORMAT_R9G9B9E5_SHAREDEXP, DXGI_FORMAT_R8G8_B8G8_UNORM,
    DXGI_FORMAT_G8R8_G8B8_UNORM, DXGI_FORMAT_BC1_TYPELESS, DXGI_FORMAT_BC1_UNORM, DXGI_FORMAT_BC1_UNORM_SRGB,
    DXGI_FORMAT_BC2_TYPELESS, DXGI_FORMAT_BC2_UNORM, DXGI_FORMAT_BC2_UNORM_SRGB, DXGI_FORMAT_BC3_TYPELESS,
    DXGI_FORMAT_BC3_UNORM, DXGI_FORMAT_BC3_UNORM_SRGB, DXGI_FORMAT_BC4_TYPELESS, DXGI_FORMAT_BC4_UNORM,
    DXGI_FORMAT_BC4_SNORM, DXGI_FORMAT_BC5_TYPELESS, DXGI_FORMAT_BC5_UNORM, DXGI_FORMAT_BC5_SNORM,
    DXGI_FORMAT_B5G6R5_UNORM, DXGI_FORMAT_B5G5R5A1_UNORM, DXGI_FORMAT_B8G8R8A8_UNORM,
    DXGI_FORMAT_B8G8R8X8_UNORM, DXGI_FORMAT_R10G10B10_XR_BIAS_A2_UNORM, DXGI_FORMAT_B8G8R8A8_TYPELESS,
    DXGI_FORMAT_B8G8R8A8_UNORM_SRGB, DXGI_FORMAT_B8G8R8X8_TYPELESS, DXGI_FORMAT_B8G8R8X8_UNORM_SRGB,
    DXGI_FORMAT_BC6H_TYPELESS, DXGI_FORMAT_BC6H_UF16, DXGI_FORMAT_BC6H_SF16, DXGI_FORMAT_BC7_TYPELESS,
    DXGI_FORMAT_BC7_UNORM, DXGI_FORMAT_BC7_UNORM_SRGB, DXGI_FORMAT_AYUV, DXGI_FORMAT_Y410, DXGI_FORMAT_Y416,
    DXGI_FORMAT_NV12, DXGI_FORMAT_P010, DXGI_FORMAT_P016, DXGI_FORMAT_420_OPAQUE, DXGI_FORMAT_YUY2,
    DXGI_FORMAT_Y210, DXGI_FORMAT_Y216, DXGI_FORMAT_NV11, DXGI_FORMAT_AI44, DXGI_FORMAT_IA44, DXGI_FORMAT_P8,
    DXGI_FORMAT_A8P8, DXGI_FORMAT_B4G4R4A4_UNORM
}
