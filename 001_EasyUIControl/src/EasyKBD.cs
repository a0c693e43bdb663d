using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace EasyUIControl
{
    /// <summary>
    /// Each method sends a key-down (flag 0) and then a key-up (0x2, KEYEVENTF_KEYUP) for one
    /// virtual key, so the key is never left held. The input goes to whichever window has focus.
    /// </summary>
    public sealed class EasyKBD
    {
        [DllImport("user32.dll")]
        static extern UInt32 keybd_event(byte bVk, byte bScan, Int32 dwFlags, Int32 dwExtraInfo);
        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        /// Play 또는 Pause 동작 실행 ... 
        static public void PenKey_PlayPause()
        {
            keybd_event(0xB3, 0, 0x0, 0);    // MediaPlayPause
            keybd_event(0xB3, 0, 0x2, 0);    // MediaPlayPause
        }

        /// Stop 동작 실행 .... 
        static public void PenKey_Stop()
        {
            keybd_event(0xB2, 0, 0x0, 0);    // MediaStop
            keybd_event(0xB2, 0, 0x2, 0);    // MediaStop
        }

        /// Page UP 동작 실행
        static public void PenKey_PageUp()
        {
            keybd_event(33, 0, 0x0, 0);    // VK_PUP
            keybd_event(33, 0, 0x2, 0);    // VK_PUP
        }

        /// Page down 동작 실행
        static public void PenKey_PageDown()
        {
            keybd_event(34, 0, 0x0, 0);    // VK_PDOWN
            keybd_event(34, 0, 0x2, 0);    // VK_PDOWN
        }

        /// Home 동작 실행
        static public void PenKey_Home()
        {
            keybd_event(36, 0, 0x0, 0);    // VK_HOME
            keybd_event(36, 0, 0x2, 0);    // VK_HOME
        }

        /// End 동작 실행
        static public void PenKey_End()
        {
            keybd_event(35, 0, 0x0, 0);    // VK_END
            keybd_event(35, 0, 0x2, 0);    // VK_END
        }

        /// Pause Key 동작 실행
        static public void PenKey_PauseKey()
        {
            keybd_event(0x13, 0, 0x0, 0);    // VK_PAUSE
            keybd_event(0x13, 0, 0x2, 0);    // VK_PAUSE
        }

        /// Mouse Right Button Click
        static public void PenKey_MouseRightButton()
        {
            keybd_event(0x02, 0, 0x0, 0);
            keybd_event(0x02, 0, 0x2, 0);
        }

        /// Volume Up
        static public void PenKey_VolumeUp()
        {
            keybd_event(0xAF, 0, 0x0, 0);
            keybd_event(0xAF, 0, 0x2, 0);
        }

        /// Volume Down
        static public void PenKey_VolumeDown()
        {
            keybd_event(0xAE, 0, 0x0, 0);
            keybd_event(0xAE, 0, 0x2, 0);
        }

        /// DEL Down
        static public void PenKey_Delete()
        {
            keybd_event(0x2E, 0, 0x0, 0);
            keybd_event(0x2E, 0, 0x2, 0);
        }

        /// Hand touch on/off in a slide show: Ctrl+A (arrow, touch moves the pointer) and Ctrl+P
        /// (pen, touch writes) take turns, starting with the arrow.
        static bool _sontouchArrow = false;
        static public void PenKey_ToggleSontouch()
        {
            _sontouchArrow = !_sontouchArrow;
            byte key = (byte)(_sontouchArrow ? 0x41 : 0x50);   // 'A' or 'P'
            keybd_event(0x11, 0, 0x0, 0);    // VK_CONTROL
            keybd_event(key, 0, 0x0, 0);
            keybd_event(key, 0, 0x2, 0);
            keybd_event(0x11, 0, 0x2, 0);    // VK_CONTROL
        }

        /// Page UP to the main window of the named process (brought to the front first)
        static public void KB_PageUp_ByProcess(string exeName)
        {
            if (KB_Foreground_ByProcess(exeName)) PenKey_PageUp();
        }

        /// Page down to the main window of the named process (brought to the front first)
        static public void KB_PageDown_ByProcess(string exeName)
        {
            if (KB_Foreground_ByProcess(exeName)) PenKey_PageDown();
        }

        /// Brings the first running instance's main window to the front, so the next key goes
        /// there. False when no such process or window exists.
        static bool KB_Foreground_ByProcess(string exeName)
        {
            System.Diagnostics.Process[] procs = System.Diagnostics.Process.GetProcessesByName(exeName);
            if (procs.Length == 0 || procs[0].MainWindowHandle == IntPtr.Zero)
                return false;
            return SetForegroundWindow(procs[0].MainWindowHandle);
        }

        /// Close Windows Media Player
        static public void PenKey_CloseWMPlayer()
        {
            // Kills every process named wmplayer without waiting for it to exit. Any exception
            // ends the loop and is swallowed, so later processes may keep running and the caller
            // gets no signal.
            try
            {
                System.Diagnostics.Process[] procs = System.Diagnostics.Process.GetProcessesByName("wmplayer");

                if (procs.Length > 0)
                {
                    for (int i = 0; i < procs.Length; i++)
                    {
                        System.Diagnostics.Process process = procs[i];
                        process.Kill();
                        process.Dispose();
                        process.Close();
                    }
                }
            }
            catch
            { }
        }

        /// Close Internet Explorer
        static public void PenKey_CloseInternetExplorer()
        {
            // Same as above for iexplore, walking the array from the last entry to the first.
            try
            {
                System.Diagnostics.Process[] procs = System.Diagnostics.Process.GetProcessesByName("iexplore");

                if (procs.Length > 0)
                {
                    for (int i = procs.Length - 1; i >= 0; i--)
                    {
                        System.Diagnostics.Process process = procs[i];
                        process.Kill();
                        process.Dispose();
                        process.Close();
                    }
                }
            }
            catch
            { }
        }
    }
}
