/*
 * Low-level helpers that read and write fields of native objects through fixed byte offsets,
 * storing pointers as 4-byte values. Most of them share one vector layout: the begin pointer at
 * offset 0, the end at 4 and the end of storage at 8. In that layout a count is (end − begin)
 * divided by the element size, ElementAt adds index × size to begin, InitVector zeroes all three
 * words, and destruction, appends and growth go to external routines. A second layout is a UTF-16
 * string with its length at offset 16 and its capacity at offset 20; a capacity of 8 or more means
 * the characters are on the heap, and the heap pointer is stored at offset 0. The rest set and
 * read renderer, camera and tool-manager fields, keep the model unit and build volume in static
 * fields, and cancel an import by handing the active importer in a state block to its routine.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Writes x, y, z and w into four consecutive 4-byte floats at offsets 0, 4, 8 and 12, then
    /// returns the same pointer so the call can be used as an expression.
    /// </summary>
    internal static unsafe DirectX.XMFLOAT4* InitXMFloat4(DirectX.XMFLOAT4* self, float _x, float _y, float _z, float _w)
    {
        *(float*)self = _x;
        *(float*)((byte*)self + 4) = _y;
        *(float*)((byte*)self + 8) = _z;
        *(float*)((byte*)self + 12) = _w;
        return self;
    }
    /// <summary>
    /// Same pattern as InitXMFloat4, with two floats at offsets 0 and 4.
    /// </summary>
    internal static unsafe DirectX.XMFLOAT2* InitXMFloat2(DirectX.XMFLOAT2* self, float _x, float _y)
    {
        *(float*)self = _x;
        *(float*)((byte*)self + 4) = _y;
        return self;
    }
    /// <summary>
    /// Writes three floats at offsets 0, 4 and 8 and returns self.
    /// </summary>
    internal static unsafe DirectX.XMFLOAT3* InitXMFloat3(DirectX.XMFLOAT3* self, float _x, float _y, float _z)
    {
        *(float*)self = _x;
        *(float*)((byte*)self + 4) = _y;
        *(float*)((byte*)self + 8) = _z;
        return self;
    }
    internal static unsafe void DestroyBuffer(std.jl._Bxty* self)
    {
    }
    internal static unsafe void DestroyStringValue(std.jl* self)
    {
    }
    internal static unsafe void DestroyStringPair(std.it* self)
    {
    }
    internal static unsafe void DestroyStringPair(std.io* self)
    {
    }
    internal static unsafe void DestroyWideStringPair(std.io* self)
    {
    }
    /// <summary>
    /// Reaches the value by reinterpreting the pair pointer itself, so the value must sit at offset
    /// 0 of the pair object; the GetValueConst overloads do the same.
    /// </summary>
    internal static unsafe std.jl* GetValue(std.it* self)
    {
        return (std.jl*)self;
    }
    internal static unsafe std.jl* GetValue(std.io* self)
    {
        return (std.jl*)self;
    }
    /// <summary>
    /// Returns the object's own address as the allocator, so the allocator shares offset 0 with the
    /// value that GetValue returns.
    /// </summary>
    internal static unsafe std.hs* GetAllocator(std.it* self)
    {
        return (std.hs*)self;
    }
    internal static unsafe std.hs* GetAllocator(std.io* self)
    {
        return (std.hs*)self;
    }
    internal static unsafe void DestroyPointer(std.hs* allocator, char** _Ptr)
    {
    }
    internal static unsafe char** PassThrough(char** _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Converts a character count to bytes at two bytes per UTF-16 unit, so 10 characters free 20
    /// bytes. The resulting size decides whether DeallocateBytes takes its 4096-byte path, so it
    /// must match the size used when the buffer was allocated.
    /// </summary>
    internal static unsafe void DeallocateChars(std.hs* self, char* _Ptr, uint _Count)
    {
        DeallocateBytes(_Ptr, _Count << 1);
    }
    /// <summary>
    /// Copies one 16-bit code unit from _Right to _Left.
    /// </summary>
    internal static unsafe void AssignChar(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }
    /// <summary>
    /// Frees any heap buffer, then sets the length to 0, the capacity to 7 and the first character
    /// to 0. Afterwards the first 16 bytes act as an inline buffer of 7 characters plus a
    /// terminator, and IsLargeString reports false.
    /// </summary>
    internal static unsafe void TidyString(std.ha* self)
    {

        // The capacity lives at offset 20 and the length at offset 16; a capacity of 8 or more
        // means offset 0 holds a heap pointer rather than characters.
        uint capacity = (uint)*(int*)((byte*)self + 20);
        byte isLarge;
        if (8 <= capacity)
        {
            isLarge = 1;
        }
        else
        {
            isLarge = 0;
        }
        if (isLarge != 0)
        {
            // Frees capacity + 1 UTF-16 units so the terminator is included; a capacity of 15
            // frees 15 * 2 + 2 = 32 bytes.
            DeallocateBytes((void*)*(int*)self, capacity * 2 + 2);
        }
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 7;
        *(short*)self = 0;
    }
    internal static unsafe void OrphanAll(std._Container_base0* self)
    {
    }
    /// <summary>
    /// Releases _Bytes bytes at _Ptr through delete. For sizes of 4096 or more, the real block
    /// start is read from the 4 bytes just before _Ptr, and that start is what gets deleted.
    /// </summary>
    internal static unsafe void DeallocateBytes(void* _Ptr, uint _Bytes)
    {
        if (4096 <= _Bytes)
        {
            // Adds 35 so that delete receives the size of the whole underlying block rather than
            // only the caller's part; for example, 8192 requested bytes are released as 8227.
            _Bytes = _Bytes + 35;
            uint container = (uint)*(int*)((byte*)_Ptr - 4);
            // Accepts the stored address only when _Ptr lies 4 to 35 bytes past it. Because the
            // subtraction is unsigned, a stored address above _Ptr - 4 wraps to a huge value and
            // fails. For example, a stored 0x1000 with _Ptr at 0x1020 gives 0x1C = 28, which
            // passes.
            if ((uint)((byte*)_Ptr - container - 4) <= 31)
            {
                _Ptr = (void*)container;
            }
            else
            {
                // A stored address outside that range ends in the runtime's invalid-parameter
                // handler, which does not return.
                _invalid_parameter_noinfo_noreturn();
            }
        }
        delete(_Ptr, _Bytes);
    }
    /// <summary>
    /// Uses the same capacity test as TidyString: true when the word at offset 20 is 8 or more.
    /// </summary>
    internal static unsafe bool IsLargeString(std.jl* self)
    {
        byte isLarge;
        if (8 <= (uint)*(int*)((byte*)self + 20))
        {
            isLarge = 1;
        }
        else
        {
            isLarge = 0;
        }
        return isLarge != 0;
    }
    internal static unsafe char* PassThrough(char* _Ptr)
    {
        return _Ptr;
    }
    /// <summary>
    /// Returns the address of the first character: the inline buffer at offset 0 for short strings,
    /// or the heap pointer stored there once the capacity reaches 8.
    /// </summary>
    internal static unsafe char* end(std.jl* self)
    {
        char* result = (char*)self;
        byte isLarge;
        if (8 <= (uint)*(int*)((byte*)self + 20))
        {
            isLarge = 1;
        }
        else
        {
            isLarge = 0;
        }
        if (isLarge != 0)
        {
            result = (char*)*(int*)self;
        }
        return result;
    }
    internal static unsafe std.jl* GetValueConst(std.it* self)
    {
        return (std.jl*)self;
    }
    internal static unsafe std.jl* GetValueConst(std.io* self)
    {
        return (std.jl*)self;
    }
    /// <summary>
    /// Makes the same choice as end for this string type: the inline buffer below capacity 8, the
    /// stored heap pointer otherwise.
    /// </summary>
    internal static unsafe char* GetStringPointer(std.ha* self)
    {
        char* result = (char*)self;
        byte isLarge;
        if (8 <= (uint)*(int*)((byte*)self + 20))
        {
            isLarge = 1;
        }
        else
        {
            isLarge = 0;
        }
        if (isLarge != 0)
        {
            result = (char*)*(int*)self;
        }
        return result;
    }
    /// <summary>
    /// Replaces, in place, every ':', '\', '.', '/', '-' and ',' in the zero-terminated UTF-16
    /// string with '_', and returns true in every case.
    /// </summary>
    internal static unsafe bool FilterNameBySign(char* rawName)
    {
        ushort ch;
        int index;
        // The first pass walks to the terminator to find the length; an empty string gives a
        // length of 0, and the replacement loop is skipped.
        char* cursor = rawName;
        if (*(short*)rawName != 0)
        {
            do
            {
                cursor = (char*)((byte*)cursor + 2);
            } while (*(short*)cursor != 0);
        }
        // The length is the byte distance halved; for example, "a.b" ends 6 bytes after rawName,
        // giving 3.
        int length = (int)((byte*)cursor - (byte*)rawName >> 1);
        index = 0;
        if (0 < length)
        {
            do
            {
                ch = *(ushort*)(unchecked((uint)index * 2) + (byte*)rawName);
                // For example, "C:\x.y" becomes "C__x_y"; every other character is left as it is.
                if (ch == 58 || ch == 92 || ch == 46 || ch == 47 || ch == 45 || ch == 44)
                {
                    *(short*)(unchecked((uint)index * 2) + (byte*)rawName) = 95;
                }
                index = index + 1;
            } while (index < length);
        }
        return true;
    }
    /// <summary>
    /// Forwards the message as a wide string to gf_win_dbg_output_format with the fixed arguments 2
    /// and 3, then returns true.
    /// </summary>
    internal static unsafe bool LFMeshLogCB(void* log_msg)
    {
        gf_win_dbg_output_format(2, 3, (char*)log_msg);
        return true;
    }
    /// <summary>
    /// Stores the client size at offsets 264 and 268 even when no camera is attached, then updates
    /// the camera object held at offset 0 only if that pointer is non-zero.
    /// </summary>
    internal static unsafe void ResizeCamera(BralaTec.CKCameraTool* self, uint clientWidth, uint clientHeight)
    {
        *(int*)((byte*)self + 264) = (int)clientWidth;
        *(int*)((byte*)self + 268) = (int)clientHeight;
        uint camera = (uint)*(int*)self;
        if (camera != 0)
        {
            // The second argument is the aspect ratio, so 1920 by 1080 gives 1.777. A height of 0
            // yields an infinite or NaN ratio, because float division does not throw.
            egw(camera, 0.9f, clientWidth / (float)clientHeight, 0.05f, 50.0f);
        }
    }
    /// <summary>
    /// Clears the byte at offset 248 and kills timer 1001 on hWnd. StopSecondaryTimer clears the
    /// same byte but kills timer 1002, so either call resets that shared state.
    /// </summary>
    internal static unsafe void StopPrimaryTimer(BralaTec.CKCameraTool* self, HWND__* hWnd)
    {
        *(byte*)((byte*)self + 248) = 0;
        KillTimer(hWnd, 1001);
    }
    internal static unsafe void StopSecondaryTimer(BralaTec.CKCameraTool* self, HWND__* hWnd)
    {
        *(byte*)((byte*)self + 248) = 0;
        KillTimer(hWnd, 1002);
    }
    /// <summary>
    /// Returns 0 when the int at offset 4 is zero; otherwise reads the value through bhz from the
    /// controller embedded at offset 8.
    /// </summary>
    internal static unsafe float GetSphericalValue(BralaTec.CKCameraTool* self)
    {
        if (*(int*)((byte*)self + 4) == 0)
        {
            return 0;
        }
        return bhz((BralaTec.CKSphericalController*)((byte*)self + 8));
    }
    /// <summary>
    /// Both fabsf and abs defer to Math.Abs, so -2.5 gives 2.5 and NaN stays NaN.
    /// </summary>
    internal static float fabsf(float _X)
    {
        return Math.Abs(_X);
    }
    internal static float abs(float _Xx)
    {
        return Math.Abs(_Xx);
    }
    /// <summary>
    /// Passes the same vector as both operands of egx.
    /// </summary>
    internal static unsafe DirectX.__vector4 CombineWithSelf(DirectX.__vector4* V)
    {
        return egx(V, V);
    }
    /// <summary>
    /// Counts 4-byte slots between the begin pointer at offset 4 and the end pointer at offset 8;
    /// for example, 0x100 and 0x110 give 16 &gt;&gt; 2 = 4.
    /// </summary>
    internal static unsafe uint GetObjectCount(RenderTools.SceneContainer* self)
    {
        return (uint)(*(int*)((byte*)self + 4 + 4) - *(int*)((byte*)self + 4) >> 2);
    }
    internal static unsafe RenderTools.SceneObject* GetFirstObject(RenderTools.SceneContainer* self)
    {
        return (RenderTools.SceneObject*)*(int*)self;
    }
    /// <summary>
    /// Reads the device pointer stored at offset 4.
    /// </summary>
    internal static unsafe ID3D11Device1* GetDevice(BralaTec.DirectXBase* self)
    {
        return *(ID3D11Device1**)((byte*)self + 4);
    }
    /// <summary>
    /// Renderer fields: the camera pointer at offset 48, the object list at 180 and the render flag
    /// byte at 44. Pointers are written as 4-byte ints.
    /// </summary>
    internal static unsafe void SetCamera(BralaTec.Renderer* self, RenderTools.Camera* pCamera)
    {
        *(int*)((byte*)self + 48) = (int)pCamera;
    }
    internal static unsafe void SetObjects(BralaTec.Renderer* self, std.fp* pObjects)
    {
        *(int*)((byte*)self + 180) = (int)pObjects;
    }
    internal static unsafe void SetRenderFlag(BralaTec.Renderer* self, bool on)
    {
        *(bool*)((byte*)self + 44) = on;
    }
    internal static unsafe bool GetRenderFlag(BralaTec.Renderer* self)
    {
        return *(byte*)((byte*)self + 44) != 0;
    }
    /// <summary>
    /// Divides the counter at offset 24 by the one at offset 28, returning 0 instead of infinity or
    /// NaN when the divisor is 0; for example, 30 and 60 give 0.5.
    /// </summary>
    internal static unsafe float GetFrameRatio(BralaTec.Renderer* self)
    {
        float ratio;
        uint total = (uint)*(int*)((byte*)self + 28);
        if (total == 0)
        {
            ratio = 0.0f;
        }
        else
        {
            ratio = (uint)*(int*)((byte*)self + 24) / (float)total;
        }
        return ratio;
    }
    /// <summary>
    /// Always returns millimetres, whatever modelUnit currently holds.
    /// </summary>
    internal static FileFormats.ModelUnit GetDefaultUnit()
    {
        return FileFormats.ModelUnit.MODEL_UNIT_MILLIMETERS;
    }
    internal static FileFormats.ModelUnit GetModelUnit()
    {
        return modelUnit;
    }
    internal static void SetModelUnit(FileFormats.ModelUnit newUnits)
    {
        modelUnit = newUnits;
    }
    /// <summary>
    /// True for every unit except MODEL_UNIT_INCHES and the enum value just after it. The unsigned
    /// subtraction turns any value below INCHES into a large number, so those values also count as
    /// other; INCHES itself gives 0 and returns false.
    /// </summary>
    internal static bool IsOtherUnit(FileFormats.ModelUnit units)
    {
        byte result;
        if ((uint)(units - FileFormats.ModelUnit.MODEL_UNIT_INCHES) > 1)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result != 0;
    }
    internal static unsafe char* GetMaterialName(FileFormats.ObjMaterialDesc* self)
    {
        return *(char**)self;
    }
    /// <summary>
    /// Returns the address of the list embedded at offset 4 of the parser, so changes through it
    /// affect the parser.
    /// </summary>
    internal static unsafe kr* GetMaterials(FileFormats.MtlParser* self)
    {
        return (kr*)((byte*)self + 4);
    }
    internal static float GetBuildWidth()
    {
        return buildWidth;
    }
    internal static float GetBuildDepth()
    {
        return buildDepth;
    }
    internal static float GetBuildHeight()
    {
        return buildHeight;
    }
    /// <summary>
    /// Calls dhh on the box first, then writes a box from the origin in the first three floats to
    /// (buildWidth, buildDepth, buildHeight) in the next three, using the static values set by
    /// SetBuildVolume.
    /// </summary>
    internal static unsafe MeshTools.BoundingBox* GetBuildVolume(MeshTools.BoundingBox* self)
    {
        dhh(self);
        *(float*)self = 0.0f;
        *(float*)((byte*)self + 4) = 0.0f;
        *(float*)((byte*)self + 8) = 0.0f;
        *(float*)((byte*)self + 12) = buildWidth;
        *(float*)((byte*)self + 12 + 4) = buildDepth;
        *(float*)((byte*)self + 12 + 8) = buildHeight;
        return self;
    }
    /// <summary>
    /// No checks are made: zero or negative sizes are stored as given and appear in GetBuildVolume.
    /// </summary>
    internal static void SetBuildVolume(float width, float depth, float height)
    {
        buildWidth = width;
        buildDepth = depth;
        buildHeight = height;
    }
    /// <summary>
    /// Ignores self and returns the shared static unit, the same value as GetModelUnit.
    /// </summary>
    internal static unsafe FileFormats.ModelUnit GetUnit(BralaTec.CKCoreDataMng* self)
    {
        return modelUnit;
    }
    /// <summary>
    /// Returns 0 on every path; its effect lies only in the state block and the importer it holds.
    /// </summary>
    internal static unsafe int CancelImport(BralaTec.CKCoreDataMng* self, void* state_param)
    {
        if (state_param == null)
        {
            return 0;
        }
        // When the byte at offset 17 is zero, nothing is changed, not even the byte at offset 16.
        if (*(byte*)((byte*)state_param + 17) == 0)
        {
            return 0;
        }
        *(byte*)((byte*)state_param + 16) = 1;
        BralaTec.CKImportPRC* prcImporter;
        BralaTec.CKImportU3D* u3dImporter;
        FileFormats.C3MFPackager* packager;
        FileFormats.STLParser* stlParser;
        // The int at offset 12 picks the importer: 1 is U3D, 2 is PRC, 3 is OBJ, 4 is STL and 5 is
        // the 3MF packager. Any other value leaves only the byte at 16 set. Each case passes a
        // non-null pointer from offset 8 to its routine, then clears that slot so a repeated
        // cancel finds nothing.
        switch (*(int*)((byte*)state_param + 12) - 1)
        {
            case 0:
                u3dImporter = (BralaTec.CKImportU3D*)*(int*)((byte*)state_param + 8);
                if (u3dImporter != null)
                {
                    bsu(u3dImporter);
                }
                *(int*)((byte*)state_param + 8) = 0;
                // Sleeps 5 ms here, 50 ms for PRC, OBJ and STL, and 100 ms for the packager.
                Sleep(5);
                break;
            case 1:
                prcImporter = (BralaTec.CKImportPRC*)*(int*)((byte*)state_param + 8);
                if (prcImporter != null)
                {
                    bjo(prcImporter);
                }
                *(int*)((byte*)state_param + 8) = 0;
                Sleep(50);
                break;
            case 2:
                FileFormats.OBJParser* objParser = (FileFormats.OBJParser*)*(int*)((byte*)state_param + 8);
                if (objParser != null)
                {
                    ekl(objParser);
                }
                *(int*)((byte*)state_param + 8) = 0;
                Sleep(50);
                break;
            case 3:
                stlParser = (FileFormats.STLParser*)*(int*)((byte*)state_param + 8);
                if (stlParser != null)
                {
                    ekk(stlParser);
                }
                *(int*)((byte*)state_param + 8) = 0;
                Sleep(50);
                break;
            case 4:
                packager = (FileFormats.C3MFPackager*)*(int*)((byte*)state_param + 8);
                if (packager != null)
                {
                    ekj(packager);
                }
                *(int*)((byte*)state_param + 8) = 0;
                Sleep(100);
                break;
        }
        return 0;
    }
    /// <summary>
    /// Runs bst on the importer, then frees its 672 bytes only when bit 0 of flags is set. Self is
    /// returned either way, so with flags 0 the memory stays with the caller.
    /// </summary>
    internal static unsafe void* DeleteU3DImporter(BralaTec.CKImportU3D* self, uint flags)
    {
        bst(self);
        if ((flags & 1) != 0)
        {
            delete(self, 672);
        }
        return self;
    }
    /// <summary>
    /// Same pattern as DeleteU3DImporter, using bjj and the same 672-byte size.
    /// </summary>
    internal static unsafe void* DeletePRCImporter(BralaTec.CKImportPRC* self, uint flags)
    {
        bjj(self);
        if ((flags & 1) != 0)
        {
            delete(self, 672);
        }
        return self;
    }
    /// <summary>
    /// The manager embeds the scale tool at offset 1088, the rotate tool at 1136 and the move tool
    /// at 1192, and passes itself as the scene container. Here the rotate tool goes through dmt
    /// before the scale tool is given the scene through dot.
    /// </summary>
    internal static unsafe void UpdateScaleTool(BralaTec.CKCoreDataMng* self)
    {
        dmt((BralaTec.CKRotateTool*)((byte*)self + 1136));
        dot((BralaTec.CKScaleTool*)((byte*)self + 1088), (RenderTools.SceneContainer*)self);
    }
    /// <summary>
    /// Forwards the value to the scale tool at offset 1088 and always returns true.
    /// </summary>
    internal static unsafe bool SetScale(BralaTec.CKCoreDataMng* self, float value)
    {
        ScaleToolSetScale((BralaTec.CKScaleTool*)((byte*)self + 1088), value);
        return true;
    }
    /// <summary>
    /// The reverse of UpdateScaleTool: the rotate tool is given the scene through dmr, then the
    /// scale tool goes through dpc.
    /// </summary>
    internal static unsafe void UpdateRotateTool(BralaTec.CKCoreDataMng* self)
    {
        dmr((BralaTec.CKRotateTool*)((byte*)self + 1136), (RenderTools.SceneContainer*)self);
        dpc((BralaTec.CKScaleTool*)((byte*)self + 1088));
    }
    /// <summary>
    /// Sets the move tool to (0, 0, 0) with dhm before handing it the scene through dhl.
    /// </summary>
    internal static unsafe void ResetMoveTool(BralaTec.CKCoreDataMng* self)
    {
        BralaTec.CKCoreDataMng* moveTool = (BralaTec.CKCoreDataMng*)((byte*)self + 1192);
        dhm((BralaTec.CKMoveTool*)moveTool, 0.0f, 0.0f, 0.0f);
        dhl((BralaTec.CKMoveTool*)moveTool, (RenderTools.SceneContainer*)self);
    }
    /// <summary>
    /// Copies all six floats from source, the same layout GetBuildVolume writes, and returns self.
    /// </summary>
    internal static unsafe MeshTools.BoundingBox* CopyBoundingBox(MeshTools.BoundingBox* self, MeshTools.BoundingBox* source)
    {
        *(float*)self = *(float*)source;
        *(float*)((byte*)self + 4) = *(float*)((byte*)source + 4);
        *(float*)((byte*)self + 8) = *(float*)((byte*)source + 8);
        *(float*)((byte*)self + 12) = *(float*)((byte*)source + 12);
        *(float*)((byte*)self + 12 + 4) = *(float*)((byte*)source + 12 + 4);
        *(float*)((byte*)self + 12 + 8) = *(float*)((byte*)source + 12 + 8);
        return self;
    }
    /// <summary>
    /// Runs ejb on the manager first, then gives the scene to the scale, rotate and move tools in
    /// that order.
    /// </summary>
    internal static unsafe void UpdateAllTools(BralaTec.CKCoreDataMng* self)
    {
        ejb((RenderTools.SceneContainer*)self);
        dot((BralaTec.CKScaleTool*)((byte*)self + 1088), (RenderTools.SceneContainer*)self);
        dmr((BralaTec.CKRotateTool*)((byte*)self + 1136), (RenderTools.SceneContainer*)self);
        dhl((BralaTec.CKMoveTool*)((byte*)self + 1192), (RenderTools.SceneContainer*)self);
    }
    /// <summary>
    /// The flag byte at offset 268 changes only while the int at 228 is non-zero; otherwise the
    /// call does nothing, and IsToolActive reports false whatever the byte holds.
    /// </summary>
    internal static unsafe void SetToolActive(BralaTec.CKCoreDataMng* self, bool bState)
    {
        if (*(int*)((byte*)self + 228) != 0)
        {
            *(bool*)((byte*)self + 268) = bState;
        }
    }
    internal static unsafe bool IsToolActive(BralaTec.CKCoreDataMng* self)
    {
        if (*(int*)((byte*)self + 228) == 0)
        {
            return false;
        }
        return *(byte*)((byte*)self + 268) != 0;
    }
    /// <summary>
    /// Returns the address of the slot so a caller can write the pointer in place; GetVerifierRaw
    /// reads the same slot and InitPointer zeroes it.
    /// </summary>
    internal static unsafe GeometryVerifier.IVerifier** GetVerifierAddress(le* self)
    {
        return (GeometryVerifier.IVerifier**)self;
    }
    internal static unsafe lf* GetVerifierRaw(le* self)
    {
        return *(lf**)self;
    }
    internal static unsafe le* InitPointer(le* self)
    {
        *(uint*)self = 0;
        return self;
    }
    /// <summary>
    /// Adds index × 4 to the begin pointer at offset 0, so _Pos 3 gives begin + 12. _Pos is not
    /// compared with the end and must be below the count.
    /// </summary>
    internal static unsafe RenderTools.MeshRenderableShape** ElementAt(std.lg* self, uint _Pos)
    {
        return (RenderTools.MeshRenderableShape**)(unchecked(_Pos * 4) + *(uint*)self);
    }
    /// <summary>
    /// PushBack and DestroyVector pass the whole vector to bxf and cda.
    /// </summary>
    internal static unsafe void PushBack(std.lg* self, RenderTools.MeshRenderableShape** _Val)
    {
        bxf(self, _Val);
    }
    internal static unsafe void DestroyVector(std.lg* self)
    {
        cda(self);
    }
    /// <summary>
    /// Zeroes begin, end and end of storage, giving an empty vector with no buffer; every
    /// InitVector here does the same.
    /// </summary>
    internal static unsafe std.lg* InitVector(std.lg* self)
    {
        *(uint*)self = 0;
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        return self;
    }
    internal static unsafe MeshTools.Geometry** ElementAt(std.lh* self, uint _Pos)
    {
        return (MeshTools.Geometry**)(unchecked(_Pos * 4) + *(uint*)self);
    }
    /// <summary>
    /// The count is (end - begin) / 4, with the end pointer at offset 4.
    /// </summary>
    internal static unsafe uint GetCount(std.lh* self)
    {
        return (uint)(*(int*)((byte*)self + 4) - *(int*)self >> 2);
    }
    internal static unsafe void PushBack(std.lh* self, MeshTools.Geometry** _Val)
    {
        bxm(self, _Val);
    }
    internal static unsafe void DestroyVector(std.lh* self)
    {
        cdh(self);
    }
    internal static unsafe std.lh* InitVector(std.lh* self)
    {
        *(uint*)self = 0;
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        return self;
    }
    /// <summary>
    /// Elements are 12 bytes each, so _Pos 2 is begin + 24.
    /// </summary>
    internal static unsafe std.lj* ElementAt(std.li* self, uint _Pos)
    {
        return (std.lj*)(unchecked(_Pos * 12) + *(uint*)self);
    }
    /// <summary>
    /// Runs cfk on each 12-byte element from begin to end, the routine DestroyVector(std.lj*) also
    /// uses, then sets end back to begin so the buffer is kept. An empty vector skips the loop.
    /// </summary>
    internal static unsafe void Clear(std.li* self)
    {
        std.lj* current;
        std.lj* last = *(std.lj**)((byte*)self + 4);
        current = *(std.lj**)self;
        if (current != last)
        {
            do
            {
                cfk(current);
                current = (std.lj*)((byte*)current + 12);
            } while (current != last);
        }
        *(int*)((byte*)self + 4) = *(int*)self;
    }
    internal static unsafe void DestroyVector(std.li* self)
    {
        cdm(self);
    }
    internal static unsafe std.lk* ReturnSelf(std.lk* self)
    {
        return self;
    }
    internal static unsafe void PushBack(std.ll* self, lm* _Val)
    {
        EmplaceBack(self, _Val);
    }
    /// <summary>
    /// Offset 8 is the end of storage. When it equals the end at offset 4 the buffer is full and
    /// cru gets the append at that position; otherwise bxx appends in place.
    /// </summary>
    internal static unsafe void EmplaceBack(std.ll* self, lm* item)
    {
        uint last = (uint)*(int*)((byte*)self + 4);
        byte hasRoom;
        if (*(int*)((byte*)self + 8) == (int)last)
        {
            hasRoom = 0;
        }
        else
        {
            hasRoom = 1;
        }
        if (hasRoom != 0)
        {
            bxx(self, item);
        }
        else
        {
            cru(self, last, item);
        }
    }
    internal static unsafe void DestroyVector(std.ll* self)
    {
        cdw(self);
    }
    internal static unsafe std.ll* InitVector(std.ll* self)
    {
        *(uint*)self = 0;
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        return self;
    }
    /// <summary>
    /// Indexed like the other 4-byte vectors, but GetCount reads a stored count at offset 8 instead
    /// of subtracting pointers.
    /// </summary>
    internal static unsafe FileFormats.ObjMaterialDesc** ElementAt(kr* self, uint i)
    {
        return (FileFormats.ObjMaterialDesc**)(unchecked(i * 4) + *(uint*)self);
    }
    internal static unsafe uint GetCount(kr* self)
    {
        return (uint)*(int*)((byte*)self + 8);
    }
    /// <summary>
    /// Elements are 96 bytes, so _Pos 2 is begin + 192, and GetCount divides the byte span by 96.
    /// </summary>
    internal static unsafe FileFormats.ObjectGeometry* ElementAt(std.ln* self, uint _Pos)
    {
        return (FileFormats.ObjectGeometry*)(unchecked(_Pos * 96) + *(uint*)self);
    }
    internal static unsafe uint GetCount(std.ln* self)
    {
        return (uint)((*(int*)((byte*)self + 4) - *(int*)self) / 96);
    }
    internal static unsafe void DestroyVector(std.ln* self)
    {
        cec(self);
    }
    internal static unsafe std.ln* InitVector(std.ln* self)
    {
        *(uint*)self = 0;
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        return self;
    }
    /// <summary>
    /// Elements are 24 bytes, the size of the string layout used by TidyString: _Pos 1 is begin +
    /// 24, and a 72-byte span counts 3.
    /// </summary>
    internal static unsafe std.ha* ElementAt(std.lo* self, uint _Pos)
    {
        return (std.ha*)(unchecked(_Pos * 24) + *(uint*)self);
    }
    internal static unsafe uint GetCount(std.lo* self)
    {
        return (uint)((*(int*)((byte*)self + 4) - *(int*)self) / 24);
    }
    internal static unsafe void DestroyVector(std.lo* self)
    {
        cef(self);
    }
    internal static unsafe gi* ElementAt(std.gh* self, uint _Pos)
    {
        return (gi*)(unchecked(_Pos * 4) + *(uint*)self);
    }
    internal static unsafe void PushBack(std.gh* self, gi* _Val)
    {
        EmplaceBack(self, _Val);
    }
    /// <summary>
    /// With room left, blj is given the old end and the item, and the end then advances by one
    /// 4-byte slot; when the buffer is full, crx takes the append instead.
    /// </summary>
    internal static unsafe void EmplaceBack(std.gh* self, gi* item)
    {
        uint last = (uint)*(int*)((byte*)self + 4);
        byte hasRoom;
        if (*(int*)((byte*)self + 8) == (int)last)
        {
            hasRoom = 0;
        }
        else
        {
            hasRoom = 1;
        }
        if (hasRoom != 0)
        {
            blj(last, item);
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
        }
        else
        {
            crx(self, last, item);
        }
    }
    internal static unsafe void DestroyVector(std.gh* self)
    {
        ceg(self);
    }
    internal static unsafe std.gh* InitVector(std.gh* self)
    {
        *(uint*)self = 0;
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        return self;
    }
    internal static unsafe void DestroyVector(std.lq* self)
    {
        cei(self);
    }
    internal static unsafe void DestroyVector(std.lr* self)
    {
        cej(self);
    }
    internal static unsafe void DestroyVector(std.ls* self)
    {
        cek(self);
    }
    internal static unsafe void DestroyVector(std.lt* self)
    {
        cel(self);
    }
    internal static unsafe void DestroyVector(std.lu* self)
    {
        cem(self);
    }
    internal static unsafe void DestroyVector(std.lv* self)
    {
        cen(self);
    }
    internal static unsafe void DestroyVector(std.lw* self)
    {
        ceo(self);
    }
    internal static unsafe void DestroyVector(std.lx* self)
    {
        cep(self);
    }
    internal static unsafe void DestroyVector(std.di* self)
    {
        cer(self);
    }
    internal static unsafe std.di* InitVector(std.di* self)
    {
        *(uint*)self = 0;
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        return self;
    }
    internal static unsafe void DestroyVector(std.ly* self)
    {
        ces(self);
    }
    /// <summary>
    /// Reinterprets the vector as std.mc and reuses cey, the same routine DestroyVector(std.mc*)
    /// calls.
    /// </summary>
    internal static unsafe void DestroyVector(std.lz* self)
    {
        cey((std.mc*)self);
    }
    internal static unsafe void DestroyVector(std.ma* self)
    {
        cew(self);
    }
    internal static unsafe void DestroyVector(std.mb* self)
    {
        cex(self);
    }
    internal static unsafe void DestroyVector(std.mc* self)
    {
        cey(self);
    }
    /// <summary>
    /// Reads the device pointer stored at offset 0 of the holder.
    /// </summary>
    internal static unsafe ID3D11Device1* GetDevice(ATL.dj* self)
    {
        return *(ID3D11Device1**)self;
    }
    internal static unsafe dk* InitPointer(dk* self)
    {
        *(uint*)self = 0;
        return self;
    }
    internal static unsafe void DestroyVector(std.mr* self)
    {
        cez(self);
    }
    /// <summary>
    /// Returns the slot's address; GetRenderableHolder and GetRenderable both read the pointer
    /// stored in it, and InitPointer zeroes it.
    /// </summary>
    internal static unsafe RenderTools.RenderableObject** GetRenderableAddress(ms* self)
    {
        return (RenderTools.RenderableObject**)self;
    }
    internal static unsafe mt* GetRenderableHolder(ms* self)
    {
        return *(mt**)self;
    }
    internal static unsafe RenderTools.RenderableObject* GetRenderable(ms* self)
    {
        return *(RenderTools.RenderableObject**)self;
    }
    internal static unsafe ms* InitPointer(ms* self)
    {
        *(uint*)self = 0;
        return self;
    }
    /// <summary>
    /// The same 4-byte indexing and pointer-difference count as the other pointer vectors; no
    /// bounds check is made.
    /// </summary>
    internal static unsafe RenderTools.RenderableObject** ElementAt(std.fp* self, uint _Pos)
    {
        return (RenderTools.RenderableObject**)(unchecked(_Pos * 4) + *(uint*)self);
    }
    internal static unsafe uint GetCount(std.fp* self)
    {
        return (uint)(*(int*)((byte*)self + 4) - *(int*)self >> 2);
    }
    internal static unsafe void DestroyVector(std.fp* self)
    {
        cfa(self);
    }
    internal static unsafe dr* ElementAt(std.dq* self, uint _Pos)
    {
        return (dr*)(unchecked(_Pos * 4) + *(uint*)self);
    }
    internal static unsafe uint GetCount(std.dq* self)
    {
        return (uint)(*(int*)((byte*)self + 4) - *(int*)self >> 2);
    }
    internal static unsafe void DestroyVector(std.dq* self)
    {
        cfd(self);
    }
    internal static unsafe RenderTools.SceneObject* GetSceneObject(dr* self)
    {
        return *(RenderTools.SceneObject**)self;
    }
    internal static unsafe mu* ElementAt(std.lj* self, uint _Pos)
    {
        return (mu*)(unchecked(_Pos * 4) + *(uint*)self);
    }
    internal static unsafe uint GetCount(std.lj* self)
    {
        return (uint)(*(int*)((byte*)self + 4) - *(int*)self >> 2);
    }
    internal static unsafe void PushBack(std.lj* self, mu* _Val)
    {
        EmplaceBack(self, _Val);
    }
    /// <summary>
    /// Same room test as the other EmplaceBack overloads: caw gets the old end and end moves 4
    /// bytes, or csd handles a full buffer.
    /// </summary>
    internal static unsafe void EmplaceBack(std.lj* self, mu* item)
    {
        uint last = (uint)*(int*)((byte*)self + 4);
        byte hasRoom;
        if (*(int*)((byte*)self + 8) == (int)last)
        {
            hasRoom = 0;
        }
        else
        {
            hasRoom = 1;
        }
        if (hasRoom != 0)
        {
            caw(last, item);
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
        }
        else
        {
            csd(self, last, item);
        }
    }
    internal static unsafe void DestroyVector(std.lj* self)
    {
        cfk(self);
    }
    internal static unsafe std.lj* InitVector(std.lj* self)
    {
        *(uint*)self = 0;
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        return self;
    }
    internal static unsafe RenderTools.Texture* GetTexture(mu* self)
    {
        return *(RenderTools.Texture**)self;
    }
    internal static unsafe mu* InitPointer(mu* self)
    {
        *(uint*)self = 0;
        return self;
    }
    internal static unsafe RenderTools.SceneObject** ElementAt(std.dt* self, uint _Pos)
    {
        return (RenderTools.SceneObject**)(unchecked(_Pos * 4) + *(uint*)self);
    }
    internal static unsafe uint GetCount(std.dt* self)
    {
        return (uint)(*(int*)((byte*)self + 4) - *(int*)self >> 2);
    }
    internal static unsafe void PushBack(std.dt* self, RenderTools.SceneObject** _Val)
    {
        cbb(self, _Val);
    }
    /// <summary>
    /// Unlike the other overloads, PushBack and EmplaceBack here go to separate routines, cbb and
    /// cbd, instead of one calling the other.
    /// </summary>
    internal static unsafe void EmplaceBack(std.dt* self, RenderTools.SceneObject** _Val)
    {
        cbd(self, _Val);
    }
    internal static unsafe void DestroyVector(std.dt* self)
    {
        cfs(self);
    }
    internal static unsafe std.dt* InitVector(std.dt* self)
    {
        *(uint*)self = 0;
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        return self;
    }
    internal static unsafe MeshTools.SliceGeometry* GetSliceGeometry(dv* self)
    {
        return *(MeshTools.SliceGeometry**)self;
    }
    internal static unsafe dv* InitPointer(dv* self)
    {
        *(uint*)self = 0;
        return self;
    }
    internal static unsafe MeshTools.Mesh* GetMesh(dw* self)
    {
        return *(MeshTools.Mesh**)self;
    }
    internal static unsafe void DestroyVector(std.mw* self)
    {
        cfv(self);
    }
    internal static unsafe std.mw* InitVector(std.mw* self)
    {
        *(uint*)self = 0;
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        return self;
    }
    internal static unsafe void DestroyVector(std.mx* self)
    {
        cfw(self);
    }
    internal static unsafe std.mx* InitVector(std.mx* self)
    {
        *(uint*)self = 0;
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        return self;
    }
    internal static unsafe std.gu* ElementAt(std.lc* self, uint _Pos)
    {
        return (std.gu*)(unchecked(_Pos * 12) + *(uint*)self);
    }
    /// <summary>
    /// Reads the vector pointer stored by InitGuard and passes it with _Dest and _Count to cth, so
    /// InitGuard must run on the guard first.
    /// </summary>
    internal static unsafe std.gu* FillRange(std.z.__l2.kq* self, std.gu* _Dest, uint _Count)
    {
        std.lc* source = *(std.lc**)self;
        return cth(_Dest, _Count, (std.pc*)source);
    }
    internal static unsafe std.z.__l2.kq* InitGuard(std.z.__l2.kq* self, std.lc* _This)
    {
        *(std.lc**)self = _This;
        return self;
    }
    internal static unsafe void DestroyVector(std.lc* self)
    {
        cfx(self);
    }
    internal static unsafe std.lc* InitVector(std.lc* self)
    {
        *(uint*)self = 0;
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        return self;
    }
    /// <summary>
    /// Elements are 76 bytes, so _Pos 2 is begin + 152, and GetCount divides the span by 76.
    /// </summary>
    internal static unsafe MeshTools.MaterialInfo* ElementAt(std.my* self, uint _Pos)
    {
        return (MeshTools.MaterialInfo*)(unchecked(_Pos * 76) + *(uint*)self);
    }
    internal static unsafe uint GetCount(std.my* self)
    {
        return (uint)((*(int*)((byte*)self + 4) - *(int*)self) / 76);
    }
    /// <summary>
    /// Runs dey on the texture info at offset 4 of each 76-byte element, then resets end to begin;
    /// the storage stays allocated for later appends.
    /// </summary>
    internal static unsafe void Clear(std.my* self)
    {
        MeshTools.MaterialInfo* current;
        MeshTools.MaterialInfo* last = *(MeshTools.MaterialInfo**)((byte*)self + 4);
        current = *(MeshTools.MaterialInfo**)self;
        if (current != last)
        {
            do
            {
                dey((MeshTools.TextureInfo*)((byte*)current + 4));
                current = (MeshTools.MaterialInfo*)((byte*)current + 76);
            } while (current != last);
        }
        *(int*)((byte*)self + 4) = *(int*)self;
    }
    internal static unsafe void PushBack(std.my* self, MeshTools.MaterialInfo* _Val)
    {
        EmplaceBack(self, _Val);
    }
    /// <summary>
    /// With room left, cum gets the old end and the item, and end advances by one whole 76-byte
    /// element; a full buffer goes to csq.
    /// </summary>
    internal static unsafe void EmplaceBack(std.my* self, MeshTools.MaterialInfo* item)
    {
        uint last = (uint)*(int*)((byte*)self + 4);
        byte hasRoom;
        if (*(int*)((byte*)self + 8) == (int)last)
        {
            hasRoom = 0;
        }
        else
        {
            hasRoom = 1;
        }
        if (hasRoom != 0)
        {
            cum(last, item);
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 76;
        }
        else
        {
            csq(self, last, item);
        }
    }
    internal static unsafe void DestroyVector(std.my* self)
    {
        cgf(self);
    }
    internal static unsafe std.my* InitVector(std.my* self)
    {
        *(uint*)self = 0;
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        return self;
    }
    internal static unsafe std.mz* ReturnSelf(std.mz* self)
    {
        return self;
    }
    /// <summary>
    /// Reads the data pointer at offset 0; GetVertexData does the same for its holder type.
    /// </summary>
    internal static unsafe uint* GetIndexData(ea* self)
    {
        return *(uint**)self;
    }
    internal static unsafe DirectX.XMFLOAT3* GetVertexData(gw* self)
    {
        return *(DirectX.XMFLOAT3**)self;
    }
    internal static unsafe na* GetGeometryHolder(gi* self)
    {
        return *(na**)self;
    }
    /// <summary>
    /// GetGeometry and GetGeometryConst both return the pointer stored at offset 0.
    /// </summary>
    internal static unsafe MeshTools.Geometry* GetGeometry(gi* self)
    {
        return (MeshTools.Geometry*)((MeshTools.Geometry**)self)[0];
    }
    internal static unsafe MeshTools.Geometry* GetGeometryConst(gi* self)
    {
        return ((MeshTools.Geometry**)self)[0];
    }
    internal static unsafe gi* InitPointer(gi* self)
    {
        *(int*)self = 0;
        return self;
    }
    internal static unsafe IStream** GetStreamAddress(gx* self)
    {
        return (IStream**)self;
    }
    internal static unsafe IStream* GetStream(gx* self)
    {
        return *(IStream**)self;
    }
    /// <summary>
    /// True when the stored pointer differs from pT, compared as 32-bit addresses.
    /// </summary>
    internal static unsafe bool StreamDiffers(gx* self, IStream* pT)
    {
        byte differs;
        if ((uint)*(int*)self != (uint)pT)
        {
            differs = 1;
        }
        else
        {
            differs = 0;
        }
        return differs != 0;
    }
    /// <summary>
    /// True only when the stored pointer is zero.
    /// </summary>
    internal static unsafe bool IsStreamNull(gx* self)
    {
        return (*(int*)self == 0 ? 1 : 0) != 0;
    }
    /// <summary>
    /// Returns the address of the end slot at offset 4 so callers can move the end pointer
    /// directly; GetVectorBase reinterprets the same object as its base.
    /// </summary>
    internal static unsafe lm** GetEndSlot(std.nb* self)
    {
        return (lm**)((byte*)self + 4);
    }
    internal static unsafe std.nc* GetVectorBase(std.nb* self)
    {
        return (std.nc*)self;
    }
    internal static unsafe std.nb* InitVector(std.nb* self)
    {
        *(uint*)self = 0;
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        return self;
    }
    /// <summary>
    /// The end slot is at offset 4 and the begin slot at offset 0, returned as addresses so both
    /// can be updated in place.
    /// </summary>
    internal static unsafe RenderTools.MeshRenderableShape*** GetEndSlot(std.nd* self)
    {
        return (RenderTools.MeshRenderableShape***)((byte*)self + 4);
    }
    internal static unsafe RenderTools.MeshRenderableShape*** GetBeginSlot(std.nd* self)
    {
        return (RenderTools.MeshRenderableShape***)self;
    }
    internal static unsafe std.ne* GetVectorBase(std.nd* self)
    {
        return (std.ne*)self;
    }
    internal static unsafe std.nd* InitVector(std.nd* self)
    {
        *(uint*)self = 0;
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
        return self;
    }
    internal static unsafe void DestroyRange(std.lg* self, RenderTools.MeshRenderableShape** first, RenderTools.MeshRenderableShape** last)
    {
    }
}
