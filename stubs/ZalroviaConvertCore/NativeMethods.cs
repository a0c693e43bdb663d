// Stand-in for the native 3D convert engine (STL/OBJ -> U3D) that lived in the same mixed-mode
// assembly as ZalroviaConvertAgent and is not in the tree. Memory, string and sleep helpers do
// their real work; the engine keeps its state inside the 28-byte CKCoreDataMng block, converts
// nothing, and says so through its error code, finish and work state.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace ZalroviaConvertCoreNet
{
    internal static unsafe class NativeMethods
    {
        /// <summary>Error code the engine reports for a convert it cannot do (E_NOTIMPL).</summary>
        internal const int ErrorNotConverted = unchecked((int)0x80004001);
        /// <summary>Error code for a source file that does not exist (HRESULT of ERROR_FILE_NOT_FOUND).</summary>
        internal const int ErrorFileNotFound = unchecked((int)0x80070002);
        /// <summary>Error code for a call on an engine that is not initialized (E_UNEXPECTED).</summary>
        internal const int ErrorNotInitialized = unchecked((int)0x8000FFFF);

        // Layout of the engine's state inside the CKCoreDataMng block.
        private struct EngineState
        {
            public int Initialized;
            public int LastError;
            public int Finished;
            public int WorkState;
        }

        private static EngineState* State(CKCoreDataMng* p) => (EngineState*)p;

        internal static void* New(uint size) => NativeMemory.AllocZeroed(size);

        internal static void Delete(void* p, uint size) => NativeMemory.Free(p);

        internal static char* StringToNativeChars(string s) =>
            s == null ? null : (char*)Marshal.StringToHGlobalUni(s);

        internal static void Sleep(uint milliseconds) => Thread.Sleep(unchecked((int)milliseconds));

        internal static CKCoreDataMng* CoreDataMngConstruct(CKCoreDataMng* p)
        {
            *State(p) = default;
            return p;
        }

        internal static void CoreDataMngDestruct(CKCoreDataMng* p) => *State(p) = default;

        internal static int CoreDataMngInitialize(CKCoreDataMng* p)
        {
            State(p)->Initialized = 1;
            State(p)->LastError = 0;
            return 0;
        }

        internal static void CoreDataMngDestroy(CKCoreDataMng* p) => State(p)->Initialized = 0;

        internal static int CoreDataMngConvert(CKCoreDataMng* p, char* inFile, char* outFile, int flags)
        {
            EngineState* s = State(p);
            string source = new string(inFile);
            Marshal.FreeHGlobal((IntPtr)inFile);
            Marshal.FreeHGlobal((IntPtr)outFile);
            s->WorkState = 0;
            s->Finished = 1;
            s->LastError = s->Initialized == 0 ? ErrorNotInitialized
                         : !File.Exists(source) ? ErrorFileNotFound
                         : ErrorNotConverted;
            return s->LastError;
        }

        internal static int CoreDataMngGetLastError(CKCoreDataMng* p) => State(p)->LastError;

        internal static bool CoreDataMngGetFinishState(CKCoreDataMng* p) => State(p)->Finished != 0;

        internal static int CoreDataMngGetWorkState(CKCoreDataMng* p) => State(p)->WorkState;
    }
}
