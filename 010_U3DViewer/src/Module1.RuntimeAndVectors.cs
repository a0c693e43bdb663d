using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    // The exporter that is running, for the static model filter callbacks.
    internal static unsafe void* g_pcsPrcThis;

    internal static unsafe void* g_pcsThis;

    internal static unsafe partial void* @new(uint p0)
    {
        return NativeMemory.Alloc(p0);
    }

    internal static unsafe partial void* NewArray(uint p0)
    {
        return NativeMemory.Alloc(p0);
    }

    internal static unsafe partial void delete(void* p0, uint p1)
    {
        NativeMemory.Free(p0);
    }

    internal static unsafe partial void delete(void* p0)
    {
        NativeMemory.Free(p0);
    }

    internal static unsafe partial void DeleteArray(void* p0, uint p1)
    {
        NativeMemory.Free(p0);
    }

    // C runtime start-up hooks of the mixed-mode module; a managed assembly has nothing to set up.
    internal static partial void __security_init_cookie()
    {
    }

    internal static unsafe partial void* _getFiberPtrId()
    {
        return null;
    }

    internal static unsafe void VectorOutOfRange()
    {
        fixed (byte* message = "invalid vector<T> subscript"u8)
        {
            Module1.XOutOfRange((sbyte*)message);
        }
    }

    internal static void StringPtrVectorOutOfRange()
    {
        Module1.VectorOutOfRange();
    }

    internal static void MaterialVectorOutOfRange()
    {
        Module1.VectorOutOfRange();
    }

    internal static unsafe void VectorTooLong()
    {
        fixed (byte* message = "vector<T> too long"u8)
        {
            Module1.XLengthError((sbyte*)message);
        }
    }

    // push_back: the value goes into spare capacity, or into a block grown by half again, into
    // which the old elements are moved before the old block is freed.
    internal static unsafe void IntVectorEmplaceBack(std.bi* self, int* _Val)
    {
        int* last = (int*)(*(int*)((byte*)self + 4));
        if (*(int*)((byte*)self + 8) != (int)last)
        {
            *last = *_Val;
            *(int*)((byte*)self + 4) = (int)(last + 1);
            return;
        }
        uint size = Module1.IntVectorSize(self);
        if (size == Module1.IntVectorMaxSize(self))
        {
            Module1.VectorTooLong();
        }
        uint capacity = Module1.IntVectorCalculateGrowth(self, size + 1u);
        int* newvec = Module1.IntAllocatorAllocate((std.br*)self, capacity);
        newvec[size] = *_Val;
        Module1.IntVectorUmoveIfNoexcept(self, (int*)(*(int*)self), last, newvec);
        Module1.IntVectorChangeArray(self, newvec, size + 1u, capacity);
    }

    internal static unsafe void StringPtrVectorEmplaceBack(std.bj* self, std.bh** _Val)
    {
        std.bh** last = (std.bh**)(*(int*)((byte*)self + 4));
        if (*(int*)((byte*)self + 8) != (int)last)
        {
            *(int*)last = *(int*)_Val;
            *(int*)((byte*)self + 4) = (int)((byte*)last + 4);
            return;
        }
        uint size = Module1.StringPtrVectorSize(self);
        if (size == Module1.StringPtrVectorMaxSize(self))
        {
            Module1.VectorTooLong();
        }
        uint capacity = Module1.StringPtrVectorCalculateGrowth(self, size + 1u);
        std.bh** newvec = Module1.StringPtrAllocatorAllocate((std.bt*)self, capacity);
        *(int*)((byte*)newvec + size * 4u) = *(int*)_Val;
        Module1.StringPtrVectorUmoveIfNoexcept(self, (std.bh**)(*(int*)self), last, newvec);
        Module1.StringPtrVectorChangeArray(self, newvec, size + 1u, capacity);
    }

    internal static unsafe void Float2VectorEmplaceBack(std.hc* self, EVRETO.SKFLOAT2* _Val)
    {
        EVRETO.SKFLOAT2* last = (EVRETO.SKFLOAT2*)(*(int*)((byte*)self + 4));
        if (*(int*)((byte*)self + 8) != (int)last)
        {
            *last = *_Val;
            *(int*)((byte*)self + 4) = (int)(last + 1);
            return;
        }
        uint size = Module1.Float2VectorSize(self);
        if (size == Module1.Float2VectorMaxSize(self))
        {
            Module1.VectorTooLong();
        }
        uint capacity = Module1.Float2VectorCalculateGrowth(self, size + 1u);
        EVRETO.SKFLOAT2* newvec = Module1.Float2AllocatorAllocate((std.jt*)self, capacity);
        newvec[size] = *_Val;
        Module1.Float2VectorUmoveIfNoexcept(self, (EVRETO.SKFLOAT2*)(*(int*)self), last, newvec);
        Module1.Float2VectorChangeArray(self, newvec, size + 1u, capacity);
    }

    internal static unsafe void Float3VectorEmplaceBack(std.hd* self, EVRETO.SKFLOAT3* _Val)
    {
        EVRETO.SKFLOAT3* last = (EVRETO.SKFLOAT3*)(*(int*)((byte*)self + 4));
        if (*(int*)((byte*)self + 8) != (int)last)
        {
            *last = *_Val;
            *(int*)((byte*)self + 4) = (int)(last + 1);
            return;
        }
        uint size = Module1.Float3VectorSize(self);
        if (size == Module1.Float3VectorMaxSize(self))
        {
            Module1.VectorTooLong();
        }
        uint capacity = Module1.Float3VectorCalculateGrowth(self, size + 1u);
        EVRETO.SKFLOAT3* newvec = Module1.Float3AllocatorAllocate((std.jv*)self, capacity);
        newvec[size] = *_Val;
        Module1.Float3VectorUmoveIfNoexcept(self, (EVRETO.SKFLOAT3*)(*(int*)self), last, newvec);
        Module1.Float3VectorChangeArray(self, newvec, size + 1u, capacity);
    }

    internal static unsafe void UIntVectorEmplaceBack(std.ic* self, uint* _Val)
    {
        uint* last = (uint*)(*(int*)((byte*)self + 4));
        if (*(int*)((byte*)self + 8) != (int)last)
        {
            *last = *_Val;
            *(int*)((byte*)self + 4) = (int)(last + 1);
            return;
        }
        uint size = Module1.UIntVectorSize(self);
        if (size == Module1.UIntVectorMaxSize(self))
        {
            Module1.VectorTooLong();
        }
        uint capacity = Module1.UIntVectorCalculateGrowth(self, size + 1u);
        uint* newvec = Module1.UIntAllocatorAllocate((std.jz*)self, capacity);
        newvec[size] = *_Val;
        Module1.UIntVectorUmoveIfNoexcept(self, (uint*)(*(int*)self), last, newvec);
        Module1.UIntVectorChangeArray(self, newvec, size + 1u, capacity);
    }

    internal static unsafe void UIntVectorEmplaceBackRvalue(std.ic* self, uint* _Val)
    {
        Module1.UIntVectorEmplaceBack(self, _Val);
    }

    internal static unsafe void MaterialVectorEmplaceReallocate(std.hb* self, EVRETO.SKMaterialDesc* _Whereptr, EVRETO.SKMaterialDesc* value)
    {
        uint size = Module1.MaterialVectorSize(self);
        if (size == Module1.MaterialVectorMaxSize(self))
        {
            Module1.VectorTooLong();
        }
        uint capacity = Module1.MaterialVectorCalculateGrowth(self, size + 1u);
        EVRETO.SKMaterialDesc* newvec = Module1.MaterialAllocatorAllocate((std.jr*)self, capacity);
        Module1.MaterialDescCopyCtor(newvec + size, value);
        Module1.MaterialVectorUmoveIfNoexcept(self, (EVRETO.SKMaterialDesc*)(*(int*)self), _Whereptr, newvec);
        Module1.MaterialVectorChangeArray(self, newvec, size + 1u, capacity);
    }

    internal static unsafe EVRETO.SKMaterialDesc* MaterialUninitializedMove(EVRETO.SKMaterialDesc* _First, EVRETO.SKMaterialDesc* _Last, EVRETO.SKMaterialDesc* _Dest, std.jr* _Al)
    {
        for (; _First != _Last; _First++, _Dest++)
        {
            Module1.MaterialDescCopyCtor(_Dest, _First);
        }
        return _Dest;
    }

    internal static unsafe EVRETO.SKFLOAT2* Float2UninitializedMove(EVRETO.SKFLOAT2* _First, EVRETO.SKFLOAT2* _Last, EVRETO.SKFLOAT2* _Dest, std.jt* _Al)
    {
        uint size = (uint)((byte*)_Last - (byte*)_First);
        Module1.memmove(_Dest, _First, size);
        return (EVRETO.SKFLOAT2*)((byte*)_Dest + size);
    }

    internal static unsafe EVRETO.SKFLOAT3* Float3UninitializedMove(EVRETO.SKFLOAT3* _First, EVRETO.SKFLOAT3* _Last, EVRETO.SKFLOAT3* _Dest, std.jv* _Al)
    {
        uint size = (uint)((byte*)_Last - (byte*)_First);
        Module1.memmove(_Dest, _First, size);
        return (EVRETO.SKFLOAT3*)((byte*)_Dest + size);
    }

    internal static unsafe void WStringVectorTidy(std.hw* self)
    {
        byte* first = (byte*)(*(int*)self);
        if (first != null)
        {
            for (byte* current = first; current != (byte*)(*(int*)((byte*)self + 4)); current += 24)
            {
                Module1.WStringTidyDeallocate((std.bh*)current);
            }
            Module1.WStringAllocatorDeallocate((std.kn*)self, (std.bh*)first, Module1.WStringVectorCapacity(self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    // Moves the current node on past nodes that are no longer valid.
    internal static unsafe void ListContextSkipInvalid(IFXListContext* self)
    {
        IFXListNode* node = (IFXListNode*)(*(int*)((byte*)self + 4));
        if (node != null && !Module1.ListNodeIsValid(node))
        {
            while (node != null && !Module1.ListNodeIsValid(node))
            {
                node = Module1.ListNodeGetNext(node);
            }
            Module1.ListContextSetCurrent(self, node);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PathExists(char* lpszFileName, int nMode)
    {
        return Module1.GetFileAttributesW(lpszFileName) != uint.MaxValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PathExists(sbyte* lpszFileName, int nMode)
    {
        return Module1.GetFileAttributesA(lpszFileName) != uint.MaxValue;
    }

    internal static unsafe void CopyToArray(byte[] destination, int startIndex, byte* source, int length)
    {
        Marshal.Copy((IntPtr)source, destination, startIndex, length);
    }

    /// <summary>
    /// A malloc'd copy of the string, which the caller releases with free; null for null.
    /// </summary>
    internal static unsafe char* StringToMallocChars(string str)
    {
        if (str == null)
        {
            return null;
        }
        char* result = (char*)Module1.malloc((uint)(str.Length + 1) * 2u);
        Module1.CopyToNativeString(result, str);
        return result;
    }

    internal static unsafe void TraceLogMessage(char* log_msg)
    {
        System.Diagnostics.Trace.WriteLine(new string(log_msg));
    }

    internal static unsafe U3DViewer.CKExportParam* ExportParamCtor(U3DViewer.CKExportParam* self)
    {
        Module1.IntVectorCtor((std.bi*)self);
        Module1.IntVectorCtor((std.bi*)((byte*)self + 12));
        Module1.ExportParamResetProgress(self);
        return self;
    }

    internal static unsafe void ExportParamDtor(U3DViewer.CKExportParam* self)
    {
        Module1.IntVectorDtor((std.bi*)((byte*)self + 12));
        Module1.IntVectorDtor((std.bi*)self);
    }

    /// <summary>
    /// Every registered model counts at +12, the total the progress is measured against; only the
    /// models registered with bStart are listed at +0 for export.
    /// </summary>
    internal static unsafe void ExportParamRegisterModel(U3DViewer.CKExportParam* self, int nModelID, [MarshalAs(UnmanagedType.U1)] bool bStart)
    {
        if (bStart)
        {
            Module1.IntVectorPushBack((std.bi*)self, &nModelID);
        }
        Module1.IntVectorPushBack((std.bi*)((byte*)self + 12), &nModelID);
    }

    /// <summary>
    /// Whether the model is to be exported; with no models registered every model is.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ExportParamIncludesModel(U3DViewer.CKExportParam* self, int nModelID)
    {
        if (self == null)
        {
            return true;
        }
        for (uint i = 0u; i < Module1.IntVectorSize((std.bi*)self); i++)
        {
            if (*Module1.IntVectorAt((std.bi*)self, i) == nModelID)
            {
                return true;
            }
        }
        return false;
    }
}
