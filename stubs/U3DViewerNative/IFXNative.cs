// Stand-in for the IFX runtime pieces the module imports (IFXString, IFXListNode release,
// IFXMatrix4x4 set-up), the gf_ UTF-8 helper and the engine's OBJ and STL writers, which are not
// in the tree. Nothing in this assembly calls the writers; the stand-in writes nothing with them.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    // The narrow text sits at +4, as IFXStringRaw reads it.
    internal static unsafe partial IFXString* IFXStringCtor(IFXString* p0)
    {
        *(int*)p0 = 0;
        *(int*)((byte*)p0 + 4) = 0;
        return p0;
    }

    internal static unsafe partial void IFXStringDtor(IFXString* p0)
    {
        Module1.delete((void*)(*(int*)((byte*)p0 + 4)));
        *(int*)((byte*)p0 + 4) = 0;
    }

    internal static unsafe partial int IFXStringAssign(IFXString* p0, IFXString* p1)
    {
        if (p0 != p1)
        {
            sbyte* text = Module1.IFXStringRaw(p1);
            Module1.IFXStringDtor(p0);
            if (text != null)
            {
                uint size = (uint)MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)text).Length + 1u;
                void* copy = Module1.@new(size);
                Buffer.MemoryCopy(text, copy, size, size);
                *(int*)((byte*)p0 + 4) = (int)copy;
            }
        }
        return 0;
    }

    internal static unsafe partial IFXString* IFXStringCopyCtor(IFXString* p0, IFXString* p1)
    {
        Module1.IFXStringCtor(p0);
        Module1.IFXStringAssign(p0, p1);
        return p0;
    }

    internal static unsafe partial void ListNodeRelease(IFXListNode* p0)
    {
        *(int*)p0 = *(int*)p0 - 1;
        if (*(int*)p0 == 0)
        {
            Module1.delete(p0);
        }
    }

    internal static unsafe partial IFXMatrix4x4* Matrix4x4Init(IFXMatrix4x4* p0)
    {
        for (int i = 0; i < 16; i++)
        {
            ((float*)p0)[i] = i % 5 == 0 ? 1f : 0f;
        }
        return p0;
    }

    internal static unsafe partial ushort* gf_utf8_16(sbyte* p0)
    {
        return (ushort*)Module1.StringToMallocChars(Marshal.PtrToStringUTF8((IntPtr)p0));
    }

    internal static unsafe partial _iobuf* FormatGetFile(EVRETO.CKAbstractFormat* p0)
    {
        return (_iobuf*)(*(int*)p0);
    }

    internal static unsafe partial EVRETO.CKFormatOBJ* ObjFormatCtor(EVRETO.CKFormatOBJ* p0, char* p1)
    {
        *(int*)p0 = 0;
        return p0;
    }

    internal static unsafe partial bool ObjFormatBegin(EVRETO.CKFormatOBJ* p0)
    {
        return false;
    }

    internal static unsafe partial bool ObjFormatEnd(EVRETO.CKFormatOBJ* p0)
    {
        return false;
    }

    internal static unsafe partial bool ObjFormatWriteMesh(EVRETO.CKFormatOBJ* p0, void* p1, void* p2, void* p3, void* p4, void* p5, void* p6, int p7)
    {
        return false;
    }

    internal static unsafe partial bool ObjFormatFinish(EVRETO.CKFormatOBJ* p0)
    {
        return false;
    }

    internal static unsafe partial EVRETO.CKFormatSTL* StlFormatCtor(EVRETO.CKFormatSTL* p0, _iobuf* p1, int p2)
    {
        *(int*)p0 = (int)p1;
        *(int*)((byte*)p0 + 4) = p2;
        return p0;
    }

    internal static unsafe partial bool StlWriteHeader(EVRETO.CKFormatSTL* p0, sbyte* p1, bool p2)
    {
        return false;
    }

    internal static unsafe partial bool StlWriteFacet(EVRETO.CKFormatSTL* p0, EVRETO.SKFLOAT3 p1, EVRETO.SKFLOAT3 p2, EVRETO.SKFLOAT3 p3, EVRETO.SKFLOAT3 p4, bool p5, EVRETO.SKCOLOR4 p6)
    {
        return false;
    }

    internal static unsafe partial bool StlWriteFooter(EVRETO.CKFormatSTL* p0)
    {
        return false;
    }
}
