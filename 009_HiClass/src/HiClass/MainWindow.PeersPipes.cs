using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace HiClass
{
    public partial class MainWindow
    {
        #region << Programs HiClass drives over named pipes >>
        /// <summary>
        /// The PenCam recorder and the P2P monitor are programs of their own, next to HiClass.exe.
        /// HiClass opens a named pipe server, starts the program with the pipe's name as its
        /// argument and waits for it to connect. Commands go as text lines of the command's number
        /// and its arguments separated by '|' (enPipePenCamCmd, enPipeP2PMonCmd); the PenCam
        /// recorder answers the same way.
        /// </summary>
        private const string PENCAM_PROGRAM = "Pencam.exe";
        private const string P2PMON_PROGRAM = "P2PMonitor.exe";
        private const int PIPE_CONNECT_MSEC = 5000;

        private Process _pencamProcess;
        private NamedPipeServerStream _pencamPipe;
        private StreamWriter _pencamPipeWriter;
        private NamedPipeServerStream _p2pMonPipe;

        /// <summary>
        /// Starts the program on a new pipe; null when it is missing or does not connect in time.
        /// </summary>
        private Process start_PipePeerProgram(string programName, out NamedPipeServerStream pipe)
        {
            pipe = null;
            string program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, programName);
            if (!File.Exists(program))
            {
                Debug.WriteLine("start_PipePeerProgram() -> no " + program);
                return null;
            }
            string pipeName = "HiClass." + Path.GetFileNameWithoutExtension(programName) + "." + Environment.ProcessId.ToString();
            pipe = new NamedPipeServerStream(pipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
            Process process = Process.Start(new ProcessStartInfo(program, pipeName) { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory });
            if (pipe.WaitForConnectionAsync().Wait(PIPE_CONNECT_MSEC))
                return process;
            Debug.WriteLine("start_PipePeerProgram() -> " + programName + " did not connect");
            pipe.Dispose();
            pipe = null;
            if (!process.HasExited) process.Kill();
            return null;
        }

        /// <summary>
        /// Closes the pipe and its writer, then waits a second for the program to exit before
        /// ending it.
        /// </summary>
        private static void stop_PipePeerProgram(StreamWriter writer, NamedPipeServerStream pipe, Process process)
        {
            try { writer?.Dispose(); } catch (IOException) { }
            pipe?.Dispose();
            if (process != null && !process.HasExited && !process.WaitForExit(1000))
                process.Kill();
        }

        /// <summary>
        /// Closing HiClass (Window_Closing) closes the programs it started.
        /// </summary>
        private void close_PipePeers()
        {
            if (_IsPenCamLoaded) StartOrStop_PencamPipeServer();
            if (_IsP2PMonitorLoaded)
            {
                send_P2PMonCommand(enPipeP2PMonCmd.Exit);
                close_P2PMonPipe();
            }
        }
        #endregion

        #region << PenCam recorder >>
        /// <summary>
        /// Loads the PenCam recorder, or, when it is loaded, tells it to exit.
        /// </summary>
        private void StartOrStop_PencamPipeServer()
        {
            if (_IsPenCamLoaded)
            {
                send_PencamPipeCommand(enPipePenCamCmd.Exit, 0, "exit", 0);
                close_PencamPipe();
                DisappearMessageBox(Localization.LocalStrs.Str("strCamUnloaded"));
                return;
            }

            _pencamProcess = start_PipePeerProgram(PENCAM_PROGRAM, out _pencamPipe);
            if (_pencamProcess == null)
            {
                MS_SoundPlayer(enPenCamWave.PenCamFirst);
                return;
            }
            _pencamPipeWriter = new StreamWriter(_pencamPipe);
            _pencamPipeWriter.AutoFlush = true;
            StreamReader reader = new StreamReader(_pencamPipe);
            Thread pencamReader = new Thread(() => _thread_PencamPipeReader(reader));
            pencamReader.IsBackground = true;
            pencamReader.Start();

            _IsPenCamLoaded = true;
            _isRecordingOnAir = enPencamOnAir.Stop;
            mn_camRecTime.Header = menuitem_Header(Localization.LocalStrs.Str("strmnCamExit"));
            Update_HiClassCaptureAreaForPencam();

            // The recorder is polled; a poll that cannot be written means it has gone.
            if (OnPencamTimer == null)
            {
                OnPencamTimer = new DispatcherTimer();
                OnPencamTimer.Interval = new TimeSpan(0, 0, 3);
                OnPencamTimer.Tick += (s, e) =>
                {
                    if (_pencamProcess == null || _pencamProcess.HasExited) close_PencamPipe();
                    else send_PencamPipeCommand(enPipePenCamCmd.Poll, 0, "poll", 0);
                };
            }
            OnPencamTimer.Start();
            DisappearMessageBox(Localization.LocalStrs.Str("strCamLoaded"));
        }

        private void close_PencamPipe()
        {
            OnPencamTimer?.Stop();
            _ScreenCamTimer?.Stop();
            txtScreenCamTimer.Visibility = Visibility.Hidden;
            _IsPenCamLoaded = false;
            _isRecordingOnAir = enPencamOnAir.Stop;
            mn_camRecTime.Header = menuitem_Header(Localization.LocalStrs.Str("strmnCamLoad"));

            stop_PipePeerProgram(_pencamPipeWriter, _pencamPipe, _pencamProcess);
            _pencamPipeWriter = null;
            _pencamPipe = null;
            _pencamProcess = null;
        }

        /// <summary>
        /// One line per command: the enPipePenCamCmd number, a number, a text and a number, as
        /// each command needs them (the button name for the recording commands, "OX" for the
        /// toggles, the screen rectangle for CaptureArea).
        /// </summary>
        private void send_PencamPipeCommand(enPipePenCamCmd cmd, int value1, string text, int value2)
        {
            if (_pencamPipeWriter == null) return;
            try
            {
                _pencamPipeWriter.WriteLine(((int)cmd).ToString() + "|" + value1.ToString() + "|" + text + "|" + value2.ToString());
            }
            catch (IOException e)
            {
                Debug.WriteLine("send_PencamPipeCommand(" + cmd.ToString() + ") -> " + e.Message);
                close_PencamPipe();
            }
        }

        private void _thread_PencamPipeReader(StreamReader reader)
        {
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string answer = line;
                    Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => pencam_Answer(answer)));
                }
            }
            catch (Exception e) { Debug.WriteLine("_thread_PencamPipeReader() -> " + e.Message); }
        }

        /// <summary>
        /// RecordState and PollResponse carry the recording state: 1 recording, 2 paused, 0
        /// stopped. The on-air clock runs from a start, holds in a pause and is hidden on a stop.
        /// </summary>
        private void pencam_Answer(string line)
        {
            string[] fields = line.Split('|');
            int code, state;
            if (fields.Length < 2 || !int.TryParse(fields[0], out code) || !int.TryParse(fields[1], out state)) return;

            switch ((enPipePenCamCmd)code)
            {
                case enPipePenCamCmd.Exit:
                    if (_IsPenCamLoaded) close_PencamPipe();
                    break;
                case enPipePenCamCmd.RecordState:
                case enPipePenCamCmd.PollResponse:
                    if (state == 1 && _isRecordingOnAir != enPencamOnAir.Recording)
                    {
                        if (!_ScreenCamTimer.IsEnabled) { _ScreenCamMin = 0; _ScreenCamSec = 0; }
                        _isRecordingOnAir = enPencamOnAir.Recording;
                        _ScreenCamTimer.Start();
                    }
                    else if (state == 2)
                        _isRecordingOnAir = enPencamOnAir.Stop;
                    else if (state == 0 && _ScreenCamTimer.IsEnabled)
                    {
                        _isRecordingOnAir = enPencamOnAir.Stop;
                        _ScreenCamTimer.Stop();
                        txtScreenCamTimer.Visibility = Visibility.Hidden;
                    }
                    break;
            }
        }

        /// <summary>
        /// The DorviDex recording button: starts the recorder if needed, then starts or stops a
        /// recording.
        /// </summary>
        private void cmStartPencamDorviDex_Click(object sender, RoutedEventArgs e)
        {
            if (!_IsPenCamLoaded) StartOrStop_PencamPipeServer();
            if (!_IsPenCamLoaded) return;

            if (_isRecordingOnAir == enPencamOnAir.Recording)
                send_PencamPipeCommand(enPipePenCamCmd.StopRecording, 0, "btnStop", 0);
            else
                send_PencamPipeCommand(enPipePenCamCmd.StartRecording, 0, "btnRecord", 0);
        }

        /// <summary>
        /// The recorder captures the HiClass window: its screen rectangle in pixels
        /// ("left,top,width,height") and the monitor it is on.
        /// </summary>
        private void Update_HiClassCaptureAreaForPencam()
        {
            if (!_IsPenCamLoaded) return;
            Point lt = PointToScreen(new Point(0, 0));
            Point rb = PointToScreen(new Point(ActualWidth, ActualHeight));
            string area = ((int)lt.X).ToString() + "," + ((int)lt.Y).ToString() + "," + ((int)(rb.X - lt.X)).ToString() + "," + ((int)(rb.Y - lt.Y)).ToString();
            send_PencamPipeCommand(enPipePenCamCmd.CaptureArea, (int)_configDlg.CNF_CurrentScreenNumber, area, 0);
        }
        #endregion

        #region << P2P monitor >>
        /// <summary>
        /// Loads the P2P remote-screen monitor at (left, top), or moves it there and brings it to
        /// the top when it is loaded.
        /// </summary>
        private void load_P2PMonNamedPipeServer(int left, int top)
        {
            if (!_IsP2PMonitorLoaded)
            {
                P2PMonPipeServerProcess = start_PipePeerProgram(P2PMON_PROGRAM, out _p2pMonPipe);
                if (P2PMonPipeServerProcess == null)
                {
                    System.Media.SystemSounds.Beep.Play();
                    return;
                }
                P2PMonPipeWriter = new StreamWriter(_p2pMonPipe);
                P2PMonPipeWriter.AutoFlush = true;
                P2PMonPipeServerProcess.EnableRaisingEvents = true;
                P2PMonPipeServerProcess.Exited += (s, e) => Dispatcher.BeginInvoke(new Action(close_P2PMonPipe));
                _IsP2PMonitorLoaded = true;
                send_P2PMonScreenSize();
            }
            send_P2PMonCommand(enPipeP2PMonCmd.Move, left, top);
            send_P2PMonCommand(enPipeP2PMonCmd.Topmost, 1);
        }

        /// <summary>
        /// The monitor shows its remote screens over the HiClass window: its screen rectangle in
        /// pixels.
        /// </summary>
        private void send_P2PMonScreenSize()
        {
            Point lt = PointToScreen(new Point(0, 0));
            Point rb = PointToScreen(new Point(ActualWidth, ActualHeight));
            send_P2PMonCommand(enPipeP2PMonCmd.SetScreen, (int)lt.X, (int)lt.Y, (int)(rb.X - lt.X), (int)(rb.Y - lt.Y));
        }

        private void send_P2PMonCommand(enPipeP2PMonCmd cmd, params int[] values)
        {
            if (P2PMonPipeWriter == null) return;
            string line = ((int)cmd).ToString();
            foreach (int value in values) line += "|" + value.ToString();
            try
            {
                P2PMonPipeWriter.WriteLine(line);
            }
            catch (IOException e)
            {
                Debug.WriteLine("send_P2PMonCommand(" + cmd.ToString() + ") -> " + e.Message);
                close_P2PMonPipe();
            }
        }

        private void close_P2PMonPipe()
        {
            if (!_IsP2PMonitorLoaded) return;
            _IsP2PMonitorLoaded = false;
            stop_PipePeerProgram(P2PMonPipeWriter, _p2pMonPipe, P2PMonPipeServerProcess);
            P2PMonPipeWriter = null;
            _p2pMonPipe = null;
            P2PMonPipeServerProcess = null;
        }
        #endregion
    }
}
