#pragma warning disable CS8981 // the native type names are lower case
using System.Runtime.InteropServices;

// Native types that Module1 and CU3DViewerWrap reach only through pointers and byte offsets.
// Sizes are those of the 32-bit native build the offsets in the code are written for.

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct bh { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct bl { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct bm { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct bn
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _Bxty { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct bk { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ca { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct cg { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct bw
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _Bxty { }
    }
    // vector<int>, vector<wstring*>, vector<SKMaterialDesc>, vector<SKFLOAT2>, vector<SKFLOAT3>,
    // vector<wstring>, vector<uint> and their pair/value parts: first, last, end.
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct bi { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct bj { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct hb { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct hc { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct hd { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct hw { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ic { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct bq { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct bs { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct cb { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct cd { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ce { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct cf { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct jq { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct js { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ju { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct jw { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct jy { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct kg { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct kh { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ki { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct kj { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct kk { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct kl { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct km { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ko { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct kp { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ku { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct lk { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ll { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct lm { }
    // Allocators and tags carry no data.
    internal struct bp { }
    internal struct ke { }
    internal struct br { }
    internal struct bt { }
    internal struct jr { }
    internal struct jt { }
    internal struct jv { }
    internal struct jz { }
    internal struct kn { }
    internal struct ag { }
    internal struct fm { }
    internal struct _Zero_then_variadic_args_t { }
    internal struct _Really_trivial_ptr_iterator_tag { }
    internal struct _Unused_parameter { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ga { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Container_base0 { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Container_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Iterator_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct exception_ptr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Locinfo { }
}

namespace EVRETO
{
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SKFLOAT2 { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct SKFLOAT3 { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct SKFLOAT4 { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct SKCOLOR4 { }
    // SKTextureDesc sits at +4 of the 128-byte SKMaterialDesc.
    [StructLayout(LayoutKind.Sequential, Size = 128)] internal struct SKMaterialDesc { }
    [StructLayout(LayoutKind.Sequential, Size = 124)] internal struct SKTextureDesc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CKAbstractFormat { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CKFormatOBJ { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CKFormatSTL { }
}

namespace vcg
{
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ig { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct fx { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct jx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ie { }
}

namespace U3DViewer
{
    // Both exporters keep their state at +6244 ... +6280: the parameter block at +6248, status
    // at +6256 (PRC) or +6264 (U3D), percent +6268, running +6272, CKJob* +6276, cancel +6280.
    [StructLayout(LayoutKind.Sequential, Size = 6284)] internal struct CKExportPRC { }
    [StructLayout(LayoutKind.Sequential, Size = 6284)] internal struct CKExportU3D { }
    // vector<int> of models at +0, vector<int> at +12, step counter at +24.
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct CKExportParam { }
}

[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IFXVector2 { }
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct IFXVector3 { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct IFXVector4 { }
[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct IFXMatrix4x4 { }
// Narrow text pointer at +4.
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IFXString { }
// Reference count +0, valid flag +4, next node +20.
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct IFXListNode { }
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct IFXListContext { }
// Code +4, IFXString description +8.
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct IFXException { }
[StructLayout(LayoutKind.Sequential, Size = 68)] internal struct CKJob { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CKMutex { }
[StructLayout(LayoutKind.Sequential, Size = 48)] internal struct CClippingPlane { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CPDF3DView { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CPDF3DNode { }
// Pickable flag +152, bounding radius +300, last error +340.
[StructLayout(LayoutKind.Sequential, Size = 344)] public struct CPDF3DViewer { }
[StructLayout(LayoutKind.Sequential, Size = 504)] internal struct CPRCWin32Viewer { }
[StructLayout(LayoutKind.Sequential, Size = 672)] internal struct CU3DWin32Viewer2 { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct CK3DExportSDK { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct gz { }
internal enum ETCrossSectionPlaneType { }

[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _SECURITY_ATTRIBUTES { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct _iobuf { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct _RTL_CRITICAL_SECTION { }
[StructLayout(LayoutKind.Sequential, Size = 44)] internal struct _Cvtvec { }
internal struct HINSTANCE__ { }
internal struct HWND__ { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct __std_exception_data { }
[StructLayout(LayoutKind.Sequential, Size = 556)] internal struct tagPROCESSENTRY32W { }
[StructLayout(LayoutKind.Sequential, Size = 592)] internal struct _WIN32_FIND_DATAW { }
[StructLayout(LayoutKind.Sequential, Size = 320)] internal struct _WIN32_FIND_DATAA { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _s__ThrowInfo { }
[StructLayout(LayoutKind.Sequential, Size = 68)] internal struct _STARTUPINFOW { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _PROCESS_INFORMATION { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Mbstatet { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _EXCEPTION_POINTERS { }
