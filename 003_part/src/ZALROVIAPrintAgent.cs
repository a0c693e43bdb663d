using System;
using System.IO;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Handi3DPrintAgent
{
    public enum EHandi3DCommand { ERROR, OPEN, SAVE }

    public enum EHandi3DMouseEvent { LBUTTON_DOWN, LBUTTON_UP, RBUTTON_DOWN, RBUTTON_UP, MOUSEMOVE, COMMAND_ZOOM }

    /// <summary>
    /// Win32 MK_LBUTTON, MK_RBUTTON, MK_SHIFT and MK_CONTROL, so a move can carry several at once.
    /// </summary>
    public enum EHandi3DMouseProperty : uint { LBUTTON_FLAGS = 1, RBUTTON_FLAGS = 2, SHIFT_FLAGS = 4, CONTROL_FLAGS = 8 }

    public enum EHandi3DKeyEvent { KEYDOWN, KEYUP }

    public enum EHandi3DMouseEventMode { ORBIT }

    /// <summary>
    /// Values of the module's FileFormats.ModelUnit.
    /// </summary>
    public enum EHandi3DUnit { MILLIMETER = 1 }

    public interface IH3DPrintAgentWorkState
    {
        void SetWorkProgress(int nCurPos);
        void SetWorkStateLabel(string state_message);
        void Finish();
    }

    /// <summary>
    /// Managed face of the native 3D print engine: it owns the engine's core (CKCoreDataMng) and
    /// work-state box, runs a load on its own thread and hands the view settings to the renderer
    /// and tools. Work-state callbacks run on the thread that called Open when it has a
    /// SynchronizationContext.
    /// </summary>
    public unsafe class ZALROVIAPrintAgent : IDisposable
    {
        private BralaTec.CKCoreDataMng* m_pCoreDataMng;
        private BralaTec.IWorkStateBox* m_pWorkStateBox;
        private EHandi3DMouseEventMode m_nMouseMode;
        private IH3DPrintAgentWorkState m_csWorkState;
        private SynchronizationContext m_csWorkContext;
        private Thread m_thLoad;
        private char* m_wszLoadPath;
        private string m_strLoadLabel;
        private int m_nLastError;

        public ZALROVIAPrintAgent()
        {
            m_pCoreDataMng = Module1.CoreDataMngCtor((BralaTec.CKCoreDataMng*)Module1.@new((uint)sizeof(BralaTec.CKCoreDataMng)));
            m_pWorkStateBox = Module1.WorkStateBoxCtor((BralaTec.IWorkStateBox*)Module1.@new((uint)sizeof(BralaTec.IWorkStateBox)));
        }

        public bool Initialize(Canvas canvas)
        {
            if (Module1.InitializeRenderer(Module1.GetRenderer(m_pCoreDataMng)) < 0) {
                return false;
            }
            UpdateBuildVolume();
            return true;
        }

        public void Dispose()
        {
            if (m_pCoreDataMng == null) {
                return;
            }
            FinishImportWork();
            Module1.DeleteWorkStateBox(m_pWorkStateBox, 1u);
            // Bit 4: the core was allocated with new.
            Module1.DeleteCoreDataMng(m_pCoreDataMng, 5u);
            m_pWorkStateBox = null;
            m_pCoreDataMng = null;
        }

        /// <summary>
        /// Starts loading the file; progress is read with GetWorkStateProgress and GetWorkStateMsg,
        /// and the work state gets the final progress, label and Finish when the load ends.
        /// </summary>
        public bool Open(string strFilePath, IH3DPrintAgentWorkState workstate)
        {
            if (strFilePath == null || IsLoadingState()) {
                return false;
            }
            m_csWorkState = workstate;
            m_csWorkContext = SynchronizationContext.Current;
            m_strLoadLabel = Path.GetFileName(strFilePath);

            Module1.WorkStateBoxSetLabel(m_pWorkStateBox, null);
            Module1.WorkStateBoxCtor(m_pWorkStateBox);
            fixed (char* wszLabel = m_strLoadLabel) {
                Module1.WorkStateBoxSetLabel(m_pWorkStateBox, wszLabel);
            }
            m_wszLoadPath = (char*)Module1.@new((uint)(strFilePath.Length + 1) * 2u);
            Module1.CopyToNativeString(m_wszLoadPath, strFilePath);

            m_thLoad = new Thread(LoadWork);
            m_thLoad.IsBackground = true;
            m_thLoad.Start();
            return true;
        }

        private void LoadWork()
        {
            m_nLastError = Module1.CoreDataMngImport(m_pCoreDataMng, m_wszLoadPath, m_pWorkStateBox);
            Module1.delete(m_wszLoadPath, 0u);
            m_wszLoadPath = null;
            if (m_nLastError >= 0) {
                Module1.UpdateAllTools(m_pCoreDataMng);
            }

            IH3DPrintAgentWorkState workstate = m_csWorkState;
            SendOrPostCallback finish = (state) =>
            {
                // FinishImportWork clears the work state, so a cancelled load is not finished twice.
                if (workstate != null && m_csWorkState == workstate) {
                    workstate.SetWorkProgress(GetWorkStateProgress());
                    workstate.SetWorkStateLabel(m_strLoadLabel);
                    workstate.Finish();
                }
            };
            if (m_csWorkContext != null) {
                m_csWorkContext.Post(finish, null);
            }
            else {
                finish(null);
            }
        }

        /// <summary>
        /// Cancels a running load and waits for its thread to end.
        /// </summary>
        public void FinishImportWork()
        {
            m_csWorkState = null;
            Module1.CancelImport(m_pCoreDataMng, m_pWorkStateBox);
            if (m_thLoad != null) {
                m_thLoad.Join();
                m_thLoad = null;
            }
        }

        public int GetWorkStateProgress()
        {
            return Module1.WorkStateBoxGetProgress(m_pWorkStateBox);
        }

        public string GetWorkStateMsg()
        {
            char* wszLabel = Module1.WorkStateBoxGetLabel(m_pWorkStateBox);
            return wszLabel == null ? string.Empty : new string(wszLabel);
        }

        public bool IsLoadingState()
        {
            return m_thLoad != null && m_thLoad.IsAlive;
        }

        public int GetLoadingLastErrorCode()
        {
            return m_nLastError;
        }

        public bool Save(string strFilePath)
        {
            fixed (char* wszPath = strFilePath) {
                return Module1.CoreDataMngSave(m_pCoreDataMng, wszPath) >= 0;
            }
        }

        public bool Print(IntPtr hwndParentPtr, IntPtr hInstancePtr)
        {
            return Module1.CoreDataMngPrint(m_pCoreDataMng, (HWND__*)hwndParentPtr, (HINSTANCE__*)hInstancePtr) >= 0;
        }

        public void ResetCamera()
        {
            Module1.CoreDataMngResetCamera(m_pCoreDataMng);
        }

        public void ObjectPositionReset()
        {
            Module1.ResetMoveTool(m_pCoreDataMng);
        }

        public EHandi3DMouseEventMode GetMouseMode()
        {
            return m_nMouseMode;
        }

        public bool SetMouseMode(EHandi3DMouseEventMode mode)
        {
            if (m_nMouseMode == mode) {
                return false;
            }
            m_nMouseMode = mode;
            return true;
        }

        /// <summary>
        /// Scale in percent of the scale tool's factor, so 1.5 reads as 150.
        /// </summary>
        public int GetScale()
        {
            return (int)Math.Round(Module1.GetScale(m_pCoreDataMng) * 100.0f);
        }

        public bool SetScale(int scale)
        {
            return Module1.SetScale(m_pCoreDataMng, scale / 100.0f);
        }

        public EHandi3DUnit GetUnit()
        {
            return (EHandi3DUnit)Module1.GetUnit(m_pCoreDataMng);
        }

        public bool SetUnit(EHandi3DUnit unit)
        {
            if (GetUnit() == unit) {
                return false;
            }
            Module1.SetModelUnit((FileFormats.ModelUnit)unit);
            UpdateBuildVolume();
            return true;
        }

        /// <summary>
        /// The renderer's build plate: the module's build volume with a 10 unit grid, and a metric
        /// ruler unless the unit is inch or foot.
        /// </summary>
        private void UpdateBuildVolume()
        {
            Module1.SetBuildPlate(Module1.GetRenderer(m_pCoreDataMng), Module1.GetBuildWidth(), Module1.GetBuildDepth(), Module1.GetBuildHeight(),
                        10.0f, Module1.IsOtherUnit(Module1.GetUnit(m_pCoreDataMng)));
        }

        public bool IsShowWireframe()
        {
            return Module1.GetShowWireframe(Module1.GetRenderer(m_pCoreDataMng));
        }

        public bool ShowWireframe(bool bState)
        {
            if (IsShowWireframe() == bState) {
                return false;
            }
            Module1.SetShowWireframe(Module1.GetRenderer(m_pCoreDataMng), bState);
            return true;
        }

        public bool IsShowShadow()
        {
            return Module1.GetShowShadow(Module1.GetRenderer(m_pCoreDataMng));
        }

        public bool ShowShadow(bool bState)
        {
            if (IsShowShadow() == bState) {
                return false;
            }
            Module1.SetShowShadow(Module1.GetRenderer(m_pCoreDataMng), bState);
            return true;
        }

        public bool IsShowTexture()
        {
            return Module1.GetShowTexture(Module1.GetRenderer(m_pCoreDataMng));
        }

        public bool ShowTexture(bool bState)
        {
            if (IsShowTexture() == bState) {
                return false;
            }
            Module1.SetShowTexture(Module1.GetRenderer(m_pCoreDataMng), bState);
            return true;
        }

        /// <summary>
        /// Passes the client size to the camera, rotate and move tools.
        /// </summary>
        public void ResizeViewport(float fWidth, float fHeight)
        {
            uint nWidth = (uint)fWidth;
            uint nHeight = (uint)fHeight;
            Module1.ResizeCamera(Module1.GetCameraTool(m_pCoreDataMng), nWidth, nHeight);
            Module1.SetRotateToolClientSize(Module1.GetRotateTool(m_pCoreDataMng), nWidth, nHeight);
            Module1.SetMoveToolClientSize(Module1.GetMoveTool(m_pCoreDataMng), nWidth, nHeight);
        }

        /// <summary>
        /// The renderer's last frame as 32-bit BGRA, or null when it has drawn none.
        /// </summary>
        public BitmapSource GetRenderedImage()
        {
            uint nWidth, nHeight;
            byte* pImage = Module1.CoreDataMngRender(m_pCoreDataMng, &nWidth, &nHeight);
            if (pImage == null) {
                return null;
            }
            int nStride = (int)nWidth * 4;
            byte[] image = Module1.CopyToManagedBytes(pImage, nStride * (int)nHeight);
            return BitmapSource.Create((int)nWidth, (int)nHeight, 96, 96, PixelFormats.Bgra32, null, image, nStride);
        }

        public void MessageMouseEvent(EHandi3DMouseEvent nEvent, uint nProp, uint nPos)
        {
            Module1.CoreDataMngMouseEvent(m_pCoreDataMng, (int)nEvent, nProp, nPos);
        }

        public bool MessageKeyEvent(EHandi3DKeyEvent nEvent, uint nKeyCode, uint nFlags)
        {
            return Module1.CoreDataMngKeyEvent(m_pCoreDataMng, (int)nEvent, nKeyCode, nFlags);
        }
    }
}
