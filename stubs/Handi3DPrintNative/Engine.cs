// Plain stand-in for the 3D print agent's native engine (BralaTec core, U3D/PRC importers and
// OBJ/STL/3MF parsers, scene, camera/rotate/move/scale tools, D3D11 renderer, 3MF writer, XPS 3D
// print, IFX list and string, DirectXMath): the engine is not in the tree. It keeps the core's
// scale, lets an import read its file through with progress and cancel, draws no frame, and
// saves and prints nothing (E_NOTIMPL).
using System;
using System.IO;

internal unsafe partial class Module1
{
    const int E_NOTIMPL = unchecked((int)0x80004001), E_ABORT = unchecked((int)0x80004004), E_INVALIDARG = unchecked((int)0x80070057);

    internal static BralaTec.CKCoreDataMng* CoreDataMngCtor(BralaTec.CKCoreDataMng* self)
    {
        new Span<byte>(self, sizeof(BralaTec.CKCoreDataMng)).Clear();
        ScaleToolSetScale((BralaTec.CKScaleTool*)((byte*)self + 1088), 1.0f);
        return self;
    }

    internal static void CoreDataMngDtor(BralaTec.CKCoreDataMng* self) { }

    /// <summary>
    /// Import of a U3D, PRC, OBJ, STL or 3MF file: sets the type code (1 to 5) and importer at +12
    /// and +8 of the work-state box and the running flag at +17, reads the file through with
    /// progress, and stops with E_ABORT once CancelImport sets the flag at +16.
    /// </summary>
    internal static int CoreDataMngImport(BralaTec.CKCoreDataMng* self, char* path, BralaTec.IWorkStateBox* box)
    {
        string file = new string(path);
        int type = Array.IndexOf(new[] { ".u3d", ".prc", ".obj", ".stl", ".3mf" }, Path.GetExtension(file).ToLowerInvariant()) + 1;
        if (type == 0)
        {
            return E_INVALIDARG;
        }
        void* importer = type <= 2 ? @new(672) : null;
        *(int*)((byte*)box + 8) = (int)importer;
        *(int*)((byte*)box + 12) = type;
        *((byte*)box + 17) = 1;
        int hr = 0;
        try
        {
            using FileStream stream = File.OpenRead(file);
            byte[] buffer = new byte[65536];
            long done = 0;
            for (int read; (read = stream.Read(buffer, 0, buffer.Length)) > 0 && hr == 0; )
            {
                done += read;
                WorkStateBoxSetProgress(box, (int)(done * 100 / stream.Length), 100);
                hr = *((byte*)box + 16) != 0 ? E_ABORT : 0;
            }
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
        {
            hr = e.HResult;
        }
        if (hr == 0)
        {
            WorkStateBoxSetProgress(box, 100, 100);
        }
        *((byte*)box + 17) = 0;
        if (type == 1)
        {
            DeleteU3DImporter((BralaTec.CKImportU3D*)importer, 1);
        }
        else if (type == 2)
        {
            DeletePRCImporter((BralaTec.CKImportPRC*)importer, 1);
        }
        return hr;
    }

    internal static byte* CoreDataMngRender(BralaTec.CKCoreDataMng* self, uint* width, uint* height) => null;

    internal static int CoreDataMngSave(BralaTec.CKCoreDataMng* self, char* path) => E_NOTIMPL;

    internal static int CoreDataMngPrint(BralaTec.CKCoreDataMng* self, HWND__* hWndParent, HINSTANCE__* hInstance) => E_NOTIMPL;

    internal static void CoreDataMngResetCamera(BralaTec.CKCoreDataMng* self) { }

    internal static void CoreDataMngMouseEvent(BralaTec.CKCoreDataMng* self, int message, uint flags, uint position) { }

    internal static bool CoreDataMngKeyEvent(BralaTec.CKCoreDataMng* self, int message, uint virtualKey, uint flags) => false;

    // Importers and parsers: destructors and stop.
    internal static void bst(BralaTec.CKImportU3D* self) { }
    internal static void bjj(BralaTec.CKImportPRC* self) { }
    internal static void bsu(BralaTec.CKImportU3D* self) { }
    internal static void ekj(FileFormats.C3MFPackager* self) { }
    internal static void ekk(FileFormats.STLParser* self) { }
    internal static void ekl(FileFormats.OBJParser* self) { }

    // BralaTecProc runner.
    internal static int bvn(int proc) => 0;
    internal static int bvs(int proc, int param, int mode, int box) => E_NOTIMPL;
    internal static void bvr(int proc, int box) { }
    internal static void bwj(int proc) { }
    internal static void bwv(int proc, bool enable) { }

    // Scene and tools; the scale tool keeps its factor in its first float.
    internal static void ejb(RenderTools.SceneContainer* scene) { }
    internal static void dhl(BralaTec.CKMoveTool* tool, RenderTools.SceneContainer* scene) { }
    internal static void dhm(BralaTec.CKMoveTool* tool, float x, float y, float z) { }
    internal static void dmr(BralaTec.CKRotateTool* tool, RenderTools.SceneContainer* scene) { }
    internal static void dmt(BralaTec.CKRotateTool* tool) { }
    internal static void dot(BralaTec.CKScaleTool* tool, RenderTools.SceneContainer* scene) { }
    internal static void dpc(BralaTec.CKScaleTool* tool) { }
    internal static float ScaleToolGetScale(BralaTec.CKScaleTool* tool) => *(float*)tool;
    internal static void ScaleToolSetScale(BralaTec.CKScaleTool* tool, float value) => *(float*)tool = value;

    // Empty box: min corner at +FLT_MAX, max corner at -FLT_MAX.
    internal static void dhh(MeshTools.BoundingBox* box)
    {
        box->field_0x0 = box->field_0x4 = box->field_0x8 = float.MaxValue;
        box->field_0xc = box->field_0x10 = box->field_0x14 = -float.MaxValue;
    }

    // Camera projection (field of view, aspect, near, far).
    internal static void egw(uint camera, float fov, float aspect, float nearZ, float farZ) { }

    // Renderer: device and resource set-up steps.
    internal static int dpi(BralaTec.DirectXBase* self) => 0;
    internal static int dpl(BralaTec.DirectXBase* self) => 0;
    internal static int dte(BralaTec.Renderer* self) => 0;
    internal static int dsz(BralaTec.Renderer* self) => 0;
    internal static int dtb(BralaTec.Renderer* self) => 0;
    internal static int dta(BralaTec.Renderer* self) => 0;

    // IFX list context check, list node release, string assign.
    internal static void bjc(IFXListContext* self) { }
    internal static void egq(uint node) => *(int*)node -= 1;
    internal static void egt(IFXString* self, IFXString* operand) { }

    // DirectXMath: XMVectorSet, XMVectorSwizzle, XMVectorPermute, XMVectorScale; the two-vector
    // operations behind bgl, bhn, bia and CombineWithSelf are not known and give a zero vector.
    internal static DirectX.__vector4 XMVectorSet(float x, float y, float z, float w) => new DirectX.__vector4 { field_0x0 = x, field_0x4 = y, field_0x8 = z, field_0xc = w };

    internal static DirectX.__vector4 XMVectorSwizzle(DirectX.__vector4* V, uint e0, uint e1, uint e2, uint e3)
    {
        float* v = (float*)V;
        return XMVectorSet(v[e0], v[e1], v[e2], v[e3]);
    }

    internal static DirectX.__vector4 XMVectorPermute(DirectX.__vector4* V1, DirectX.__vector4* V2, uint p0, uint p1, uint p2, uint p3)
    {
        float* a = (float*)V1, b = (float*)V2;
        return XMVectorSet(p0 < 4 ? a[p0] : b[p0 - 4], p1 < 4 ? a[p1] : b[p1 - 4], p2 < 4 ? a[p2] : b[p2 - 4], p3 < 4 ? a[p3] : b[p3 - 4]);
    }

    internal static DirectX.__vector4 XMVectorScale(DirectX.__vector4* V, float S) => XMVectorSet(V->field_0x0 * S, V->field_0x4 * S, V->field_0x8 * S, V->field_0xc * S);

    internal static DirectX.__vector4 egc(DirectX.__vector4* V1, DirectX.__vector4* V2) => default;
    internal static DirectX.__vector4 egg(DirectX.__vector4* V1, DirectX.__vector4* V2) => default;
    internal static DirectX.__vector4 egx(DirectX.__vector4* V1, DirectX.__vector4* V2) => default;
    internal static DirectX.__vector4 efr(DirectX.__vector4* V1, DirectX.__vector4* V2) => default;
}
