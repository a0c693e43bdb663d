/*
 * Wraps one native conversion engine object held by raw pointer. Initialize allocates a raw block,
 * constructs the engine in it and initializes it. Convert hands two native path strings to the
 * engine. The getters report the engine's error, finish and work state, and SystemSleep pauses
 * between such polls. Destroy and Dispose tear the engine down in the order destroy, destruct,
 * free, so Initialize must run before any other engine call.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


namespace ZalroviaConvertCoreNet
{
    public class ZalroviaConvertAgent : IDisposable
    {
        /// <summary>
        /// Null means no engine exists; Convert and the getters test it and return fallback values
        /// instead of calling native code.
        /// </summary>
        protected unsafe CKCoreDataMng *m_objNativeCore;

        //默认构造函数
        public unsafe ZalroviaConvertAgent()
        {
            m_objNativeCore = null;
        }

        private void clearDatasMng()
        {
            clearDataObject();
        }

        private unsafe void clearDataObject()
        {
            CKCoreDataMng* pObject;

            // After the first teardown the field is null, so repeated disposal does nothing.
            if (m_objNativeCore != null)
            {
                pObject = m_objNativeCore;
                // The engine's own teardown runs first, then its destructor, then the raw block is
                // freed with the same size it was allocated with.
                NativeMethods.CoreDataMngDestroy(pObject);
                NativeMethods.CoreDataMngDestruct(pObject);
                NativeMethods.Delete(pObject, 0x1cu);
                m_objNativeCore = null;
            }
        }            //end clearDataObject(void)

        //*********************************************************************************
        //DLL 初始化
        //*********************************************************************************
        public unsafe int Initialize()
        {
            CKCoreDataMng* pObject,pTemp;
            bool constructed = false;

            // A second Initialize releases the existing engine first, so its memory is not
            // orphaned.
            if (m_objNativeCore != null)
            {
                Destroy();
            }

            pTemp= (CKCoreDataMng*)(NativeMethods.New(0x1cu));
            // If the constructor throws, constructed stays false and the finally frees the raw
            // block before the exception propagates.
            try
            {
                // A null from New yields a null object, which the check below turns into -1.
                pObject = (pTemp == null) ? null : NativeMethods.CoreDataMngConstruct(pTemp);
                constructed = true;
            }
            finally
            {
                if(constructed==false)
                    NativeMethods.Delete(pTemp, 0x1cu);
            }

            // The pointer is stored even when native initialization fails, so Destroy or Dispose
            // still releases it after a -1 result.
            m_objNativeCore = pObject;
            if ((pObject == null) || (NativeMethods.CoreDataMngInitialize(pObject) < 0))
            {
                return -1;
            }
            return 0;
        }

        public unsafe void Destroy()
        {
            CKCoreDataMng* pObject;

            if (m_objNativeCore != null)
            {
                NativeMethods.CoreDataMngDestroy(m_objNativeCore);

                pObject = m_objNativeCore;
                if (pObject != null)
                {
                    NativeMethods.CoreDataMngDestruct(pObject);
                    NativeMethods.Delete(pObject, 0x1cu);
                }
                m_objNativeCore = null;
            }
        }

        /// <summary>
        /// Returns -1 without an engine, a fixed negative code when a path cannot be made native,
        /// else the engine's own result.
        /// </summary>
        public unsafe int Convert(String strInFile, String strOutFile)
        {
            char*pchrInFile, pchrOutFile;

            if (m_objNativeCore == null)
            {
                return -1;
            }

            pchrInFile =NativeMethods.StringToNativeChars(strInFile);
            if (pchrInFile == null)
            {
                // The engine is not called and nothing has been allocated yet.
                return  (-2147024809);
            }

            pchrOutFile = NativeMethods.StringToNativeChars(strOutFile);
            if (pchrOutFile == null)
            {
                // The engine never gets the source path, so it is freed here.
                Marshal.FreeHGlobal((IntPtr)pchrInFile);
                return (-2147024809);
            }

            // The engine converts on its own after this returns and frees both paths itself.
            return NativeMethods.CoreDataMngConvert(m_objNativeCore, pchrInFile, pchrOutFile, 0);
        }

        public unsafe int GetLastError()
        {
            // Without an engine this reports -1, which is not an engine error code.
            if (m_objNativeCore != null)
            {
                return NativeMethods.CoreDataMngGetLastError(m_objNativeCore);
            }
            return -1;
        }

        /// <summary>
        /// U1 marshals the result as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetFinishState()
        {
            if (m_objNativeCore != null)
            {
                return NativeMethods.CoreDataMngGetFinishState(m_objNativeCore);
            }
            return false;
        }

        public unsafe int GetWorkState()
        {
            if (m_objNativeCore != null)
            {
                return NativeMethods.CoreDataMngGetWorkState(m_objNativeCore);
            }
            return 0;
        }

        public void SystemSleep(int dwMilisecond)
        {
            // The unchecked cast turns a negative value into a huge wait, for example -1 becomes
            // 4294967295 milliseconds.
            NativeMethods.Sleep((uint)dwMilisecond);
        }

        #region 分离DISPOSE和real finalizer的功能

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // Both branches release the native engine, so it is freed regardless of the flag.
            if (A_0)
            {
                clearDatasMng();
            }
            else
            {
                clearDatasMng();
            }

        }

        /// <summary>
        /// 实现自接口IDisposable
        /// </summary>
        public void Dispose()
        {
            // The native memory is already freed here, so finalization is suppressed.
            Dispose(true);
            //this is to prevent GC to call the finalizer                        
            GC.SuppressFinalize(this);
        }

        #endregion
    }//end class ZalroviaConvertAgent
}
