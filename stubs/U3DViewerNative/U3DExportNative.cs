// Stand-in for the native PRC and U3D exporters (CKExportPRC, CKExportU3D) and the 3D export SDK
// loader, which are not in the tree. The exporters cannot re-encode a model: an export writes the
// 3D stream the viewer was loaded from to the file, at once, and leaves the exporter finished
// (100 percent, not running) with its status, 0 or FileError.
using System;
using System.IO;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal static unsafe U3DViewer.CKExportPRC* PrcExportCtor(U3DViewer.CKExportPRC* self)
    {
        NativeMemory.Clear(self, 6284u);
        return self;
    }

    internal static unsafe void PrcExportDtor(U3DViewer.CKExportPRC* self)
    {
        if (Module1.g_pcsPrcThis == self)
        {
            Module1.g_pcsPrcThis = null;
        }
    }

    internal static unsafe int PrcExportStart(U3DViewer.CKExportPRC* self, CPDF3DViewer* viewer, void* param, char* path, int nSaveFormat, int nWriteMode)
    {
        Module1.g_pcsPrcThis = self;
        return Module1.ExportModelStream((byte*)self, viewer, param, path, 6256);
    }

    internal static unsafe U3DViewer.CKExportU3D* U3DExportCtor(U3DViewer.CKExportU3D* self)
    {
        NativeMemory.Clear(self, 6284u);
        return self;
    }

    internal static unsafe void U3DExportDtor(U3DViewer.CKExportU3D* self)
    {
        if (Module1.g_pcsThis == self)
        {
            Module1.g_pcsThis = null;
        }
    }

    internal static unsafe int U3DExportStart(U3DViewer.CKExportU3D* self, CPDF3DViewer* viewer, void* param, char* path, int nSaveFormat, int nWriteMode)
    {
        Module1.g_pcsThis = self;
        return Module1.ExportModelStream((byte*)self, viewer, param, path, 6264);
    }

    private static unsafe int ExportModelStream(byte* exporter, CPDF3DViewer* viewer, void* param, char* path, int statusOffset)
    {
        *(int*)(exporter + 6248) = (int)param;
        int status = 0;
        try
        {
            File.WriteAllBytes(new string(path), new ReadOnlySpan<byte>(*(byte**)((byte*)viewer + 8), *(int*)((byte*)viewer + 16)));
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
        {
            status = (int)U3DViewer.ETGlobalErrorNumWrap.FileError;
        }
        *(int*)(exporter + statusOffset) = status;
        *(int*)(exporter + 6268) = 100;
        exporter[6272] = 0;
        return status;
    }

    // Loads a 3D file into the export SDK; the stand-in's SDK instance keeps the file's name.
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aum(CK3DExportSDK* self, char* i_wsz3DFilePath, [MarshalAs(UnmanagedType.U1)] bool bFlag)
    {
        if (!Module1.FileExists(i_wsz3DFilePath))
        {
            return Module1.ExportSdkFail(self);
        }
        Module1.ExportSdkRelease(self);
        uint size = (Module1.WCharLength(i_wsz3DFilePath) + 1u) * 2u;
        void* instance = Module1.@new(size);
        Buffer.MemoryCopy(i_wsz3DFilePath, instance, size, size);
        *(int*)self = (int)instance;
        return true;
    }
}
