/*
 * Records pen and eraser activity on the note page as a timed binary token stream next to an audio
 * track, and plays that stream back later. During recording, the page's ink events are encoded and
 * appended to an .idf file; each record holds a 4-byte length, a 4-byte time tick and the token.
 * The file opens with a 4-byte total that is patched in when recording stops. Playback reads the
 * file on a worker thread, waits for each token's time against a millisecond clock, and hands the
 * token to the UI thread, which rebuilds the strokes. Strokes are tagged with the serial number so
 * they can be removed together afterwards. The same partial class also saves a page snapshot, the
 * audio and the token file as one .im3 file, toggles the ink-media toolbar, finds a running
 * process for hotkeys and builds a cursor from a rendered element.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

using Microsoft.Win32;
using System.Windows.Markup;

using System.Printing;
using Microsoft.WindowsAPICodePack.Shell;

using EasyUIControl;


using System.Management;

using System.Threading;
using System.Web;
using System.Net.Http;

using System.Media;
using System.Data.SqlTypes;
using System.Windows.Shapes;


namespace HiClass
{
	public partial class MainWindow : Window
	{
		/// <summary>
		/// Starts playback only from the none state, so a second press during playback does
		/// nothing. Pen attributes are saved and undo is disabled first, so the ink that playback
		/// adds can be removed later without leaving undo entries.
		/// </summary>
		public void InkMedia_PlayingStart()
		{
			Debug.Write("<PlayingState : " + _playingState.ToString() + ">");


			if (_playingState == en_PlayingState.none)
			{
				PenDoc[curLayerNumber].Save_InkAttributes();
				PenDoc[curLayerNumber].IsUndoRedoDisabled = true;
				PenDoc[curLayerNumber].Clear_UndoRedoStack();
				PenDoc[curLayerNumber].IsInkTagEnabled = true;
				PenDoc[curLayerNumber].InkSerialNumber = inkMedia.InkSerialNumber;

				audiopath = PenDoc[curLayerNumber].DocumentTemporaryFolder + inkMedia.FileName;
				inkpath = PenDoc[curLayerNumber].DocumentTemporaryFolder + inkMedia.AniFileName;
				// The reader stays open on fields because the playback thread consumes it and
				// closes it when it finishes.
				_inkplayfile = new FileStream(inkpath, FileMode.Open, FileAccess.Read);
				_inkreader = new BinaryReader(_inkplayfile);
				_inkplayfile.Position = 0;

				// With recorded audio, the start is left to the audio player. Without audio, the
				// clock starts here and the worker thread begins at once.
				if (inkMedia.IsAudioRecorded)
					_audio_Play(audiopath);
				else
				{
					_playingState = en_PlayingState.Play;
					// DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds
					// (12,345,670,000 ticks become 1,234,567 ms). Each token's time tick is
					// compared against this clock.
					_PlayingStartTime = DateTime.Now.Ticks / 10000;
					_inkNotePlayer = new Thread(_thread_InkNoteEmbededFiles);
					_inkNotePlayer.Start();
					_audioTimer_start();
				}
			}
		}
		/// <summary>
		/// Only tears down the audio element if one is playing. It detaches it from cvTool and
		/// resets the audio timer.
		/// </summary>
		public void InkMedia_PlayingStart(string audfile)
		{
			if (_isPlayingAudio)
			{
				_playAudio.LoadedBehavior = MediaState.Manual;
				_playAudio.Stop();
				_playAudio.Source = null;
				_playAudio.Close();
				cvTool.Children.Remove(_playAudio);
				_isPlayingAudio = false;
				_audioTimer_Reset();
			}
		}
		public void InkMedia_PlayingPause() { _playingState = en_PlayingState.pause; }
		public void InkMedia_PlayingFromPause() { _playingState = en_PlayingState.Play; }
		/// <summary>
		/// Setting the stop state makes the playback thread's wait loop exit, so any remaining
		/// tokens are dispatched without delay.
		/// </summary>
		public void InkMedia_PlayingStop()
		{
			_playingState = en_PlayingState.stop;
			_audioTimer_stop();
			_dubbing = false;
			_audio_Stop();
		}


		public void _thread_InkNoteEmbededFiles()
		{
			// The first 4 bytes hold the total interval that InkMedia_RecordingStop patched in. It
			// is only logged here.
			byte[] iTotalInterval = _inkreader.ReadBytes(4);
			int totalInterval = BitConverter.ToInt32(iTotalInterval, 0);
			Debug.WriteLine("\n\n[============== Play InkMedai Start ... Total Time [" + totalInterval.ToString() + "] msec...\n\n");


			while (true)
			{
				try
				{
					if (_inkplayfile.Position >= _inkplayfile.Length)
					{
						Debug.Write(" EOF detected => " + _inkplayfile.Position.ToString() + "/" + _inkplayfile.Length.ToString());
						break;
					}

					// Each record is a 4-byte length, then a 4-byte time tick, then that many
					// token bytes, matching record_BinaryTokenToFile.
					byte[] ibuffer_len = _inkreader.ReadBytes(4);
					byte[] itimetick = _inkreader.ReadBytes(4);

					int buffer_len = BitConverter.ToInt32(ibuffer_len, 0);
					byte[] buffer = _inkreader.ReadBytes(buffer_len);
					int timetick = BitConverter.ToInt32(itimetick, 0);

					// The wait runs only in the Play state. The thread sleeps 1 ms at a time until
					// the clock reaches the token's tick or playback is stopped.
					if (_playingState == en_PlayingState.Play)
					{
						while (true)
						{
							if (_playingState == en_PlayingState.stop) break;
							_offset = DateTime.Now.Ticks / 10000 - _PlayingStartTime;
							if (timetick <= _offset) break;
							Thread.Sleep(1);
						}
					}

					//====== send to InkMedia token 
					this.Dispatcher.Invoke(DispatcherPriority.Send, new OneArgDelegate(_fromThread_toInkMediaPlayer), buffer);
				}
				catch (Exception e) { Debug.WriteLine("_thread_InkNoteEmbededFiles()" + e); break; }

			}
			// Ending on EOF or on any exception both fall through to closing the file and the
			// delayed stroke removal below.
			_inkreader.Close();
			_inkplayfile.Close();
			PenDoc[curLayerNumber].IsInkTagEnabled = false;
			Debug.Write("==[ End Of Playing : " + _playingState.ToString() + " ] ==>");

			// Keeps the finished drawing on screen for about a second. After that the strokes
			// tagged with this serial number are removed on the UI thread. Only then does the
			// state return to none, so a new playback cannot start before the removal.
			Thread.Sleep(1000);
			byte[] buffer2 = encode_Command(enTokenCMD.ink_RemoveStrokes, 0, 0);
			this.Dispatcher.Invoke(DispatcherPriority.Send, new OneArgDelegate(_fromThread_toInkMediaPlayer), buffer2);
			_playingState = en_PlayingState.none;


		}


		/// <summary>
		/// Runs on the UI thread through Dispatcher.Invoke, with the command in the token's first
		/// byte. Per-pen state sits in spc and pstroke, indexed by PENID, so strokes from several
		/// pens can be in progress at once. An SM or SDM for a pen without a preceding SDn hits a
		/// null collection and throws; that exception reaches the playback thread's catch and ends
		/// playback.
		/// </summary>
		private void _fromThread_toInkMediaPlayer(byte[] rawdata)
		{
			enTokenCMD _cmd = (enTokenCMD)rawdata[0];
			HiClassToken _token;

			switch (_cmd)
			{
				case enTokenCMD.Ink_SDn:
					{
						_token = decode_1Point(rawdata);
						spc[_token.PENID] = new StylusPointCollection();
						spc[_token.PENID].Add(_token.SPT);
						pstroke[_token.PENID] = new Stroke(spc[_token.PENID]);
						// The attributes are cloned so that later Color or Tip tokens change pattr
						// without altering strokes already drawn.
						pstroke[_token.PENID].DrawingAttributes = pattr.Clone();
						PenDoc[curLayerNumber].CurInkPage.Strokes.Add(pstroke[_token.PENID]);
						// Tagging with the serial number is what lets ink_RemoveStrokes find the
						// played-back strokes.
						pstroke[_token.PENID].AddPropertyData(PenDoc[curLayerNumber].InkTagGuid, inkMedia.InkSerialNumber);
						break;
					}
				case enTokenCMD.Ink_SM:
					{
						_token = decode_1Point(rawdata);
						spc[_token.PENID].Add(_token.SPT);
						break;
					}
				case enTokenCMD.Ink_SDM:
					{
						_token = decode_2Point(rawdata);
						spc[_token.PENID].Add(_token.SPT);
						spc[_token.PENID].Add(_token.EPT);
						break;
					}
				case enTokenCMD.Ink_SUp:
					{
						_token = decode_1Point(rawdata);
						spc[_token.PENID] = null;
						// Hands the finished stroke to the page the same way a live pen-up would,
						// then frees the pen's slot for its next SDn.
						PenDoc[curLayerNumber].CurInkPage.PenStrokeCollected(_token.PENID, pstroke[_token.PENID], true);
						pstroke[_token.PENID] = null;
						break;
					}
				case enTokenCMD.Ink_Clear:
					{
						NoteDoc.Clear_Screen();
						break;
					}
				case enTokenCMD.Ink_Erase1:
					{
						_token = decode_2Point(rawdata);
						// Erase1 carries only the first and last points of each erased stroke, as
						// recorded in NoteDoc_InkRecEvent. Removal goes by those two points.
						NoteDoc.Remove_ErasedStrokes(_token.SPT, _token.EPT);
						break;
					}
				case enTokenCMD.Ink_Mode:
					{
						_token = decode_1Byte(rawdata);
						// Only the drawing and highlighter modes change the pen; any other mode is
						// just logged.
						EasyDocuments.enCurrentPenType penmode = (EasyDocuments.enCurrentPenType)_token.BYTE1;
						Debug.Write("[PenMode:" + penmode.ToString() + "]");
						if (penmode == EasyDocuments.enCurrentPenType.penDrawing1)
						{
							PenDoc[curLayerNumber].BTN_Dispatcher(EasyDocuments.BTN_Command.enCurrentPenType_C);
							pattr.IsHighlighter = false;
						}
						else if (penmode == EasyDocuments.enCurrentPenType.penHighlighter)
						{
							PenDoc[curLayerNumber].BTN_Dispatcher(EasyDocuments.BTN_Command.enCurrentPenType_E);
							pattr.IsHighlighter = true;
						}
						break;
					}
				case enTokenCMD.Ink_Color:
					{
						_token = decode_3Byte(rawdata);
						pattr.Color = System.Windows.Media.Color.FromRgb(_token.BYTE1, _token.BYTE2, _token.BYTE3);
						break;
					}
				case enTokenCMD.ink_Tip:
					{
						_token = decode_2Double(rawdata);
						pattr.Width = _token.DOUBLE1;
						pattr.Height = _token.DOUBLE2;
						break;
					}
				case enTokenCMD.ink_RemoveStrokes:
					{
						// Sent by the playback thread after its one-second hold. It removes the
						// tagged ink, clears undo history and restores the attributes saved in
						// InkMedia_PlayingStart.
						PenDoc[curLayerNumber].Remove_TaggedStrokes(inkMedia.InkSerialNumber);
						PenDoc[curLayerNumber].Clear_UndoRedoStack();
						PenDoc[curLayerNumber].IsInkTagEnabled = false;
						PenDoc[curLayerNumber].Restore_InkAttributes();
						Debug.WriteLine("[ End Of Playing ] ==>Remove_TaggedStrokes()");
						_audioTimer_stop();
						break;
					}
				// These commands are accepted but ignored. Mouse-down, move and up tokens have no
				// case at all, so they also do nothing on playback.
				case enTokenCMD.Ink_STM: break;
				case enTokenCMD.Ink_SingleStroke: break;
				case enTokenCMD.Ink_StrokeCollection: break;
				case enTokenCMD.Ink_PageStroke: break;
				case enTokenCMD.ink_DefaultAttr: break;
				case enTokenCMD.ink_Curve: break;
			}
		}


		/// <summary>
		/// An existing recording is replaced only if the user confirms; on No, both flags stay set
		/// and the method does nothing. Both branches write a 4-byte zero placeholder for the total
		/// interval.
		/// </summary>
		private void InkMedia_RecordingStart()
		{
			if (inkMedia.IsInkRecorded)
			{
				MessageBoxResult result = MessageBox.Show(Localization.LocalStrs.Str("strInkRecordAgain"), "Confirm", MessageBoxButton.YesNo, MessageBoxImage.Question);
				if (result == MessageBoxResult.Yes)
				{
					inkMedia.IsInkRecorded = false;
					inkMedia.IsAudioRecorded = false;
				}
			}

			if (!inkMedia.IsInkRecorded && !PenDoc[curLayerNumber].IsInkRecord)
			{
				// When audio already exists, such as a dubbed file, only a new .idf name is made
				// and the audio plays as the time base. Otherwise a new .mp3 and .idf share one
				// token and recording starts.
				if (inkMedia.IsAudioRecorded)
				{
					PenDoc[curLayerNumber].InkSerialNumber = inkMedia.InkSerialNumber;
					string timetick = "ez" + get_UniqueTokenForFileName();
					inkMedia.AniFileName = timetick + ".idf";
					inkpath = PenDoc[curLayerNumber].DocumentTemporaryFolder + inkMedia.AniFileName;
					_inkfile = new FileStream(inkpath, FileMode.Create);
					_inkwriter = new BinaryWriter(_inkfile);
					_inkwriter.Write(BitConverter.GetBytes(0));
					_recordingState = en_RecordingState.recording;

					PenDoc[curLayerNumber].IsInkRecord = true;
					PenDoc[curLayerNumber].IsInkTagEnabled = true;
					_audio_Play(audiopath);

				}
				else
				{
					PenDoc[curLayerNumber].InkSerialNumber = inkMedia.InkSerialNumber;
					string timetick = "ez" + get_UniqueTokenForFileName();
					inkMedia.FileName = timetick + ".mp3";
					inkMedia.AniFileName = timetick + ".idf";
					inkpath = PenDoc[curLayerNumber].DocumentTemporaryFolder + inkMedia.AniFileName;
					audiopath = PenDoc[curLayerNumber].DocumentTemporaryFolder + inkMedia.FileName;
					_inkfile = new FileStream(inkpath, FileMode.Create);
					_inkwriter = new BinaryWriter(_inkfile);
					_inkwriter.Write(BitConverter.GetBytes(0));
					_recordingState = en_RecordingState.recording;
					AudioRecording_Start(true);
					PenDoc[curLayerNumber].IsInkRecord = true;
					PenDoc[curLayerNumber].IsInkTagEnabled = true;
				}
			}
		}




		private void InkMedia_RecordingStop()
		{
			if (inkMedia.IsAudioRecorded)
			{
				_audio_Stop();
			}
			else
			{
				AudioRecording_Stop();
			}

			// The total is the difference between the mp3 end and start times, truncated to int.
			int iTotalInterval = (int)(mp3EndTime - mp3StartTime);
			this.PenDoc[curLayerNumber].IsInkRecord = false;
			PenDoc[curLayerNumber].IsInkTagEnabled = false;
			// The writer and stream are closed first so that the file can be reopened to patch the
			// header.
			_inkwriter.Close();
			_inkfile.Close();
			//===== record total interval time in the first 4 bytes  
			using (FileStream fs = new FileStream(inkpath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
			{
				byte[] buffer = new byte[fs.Length];
				fs.Read(buffer, 0, (int)fs.Length);
				byte[] iTotalInterval_bytes = BitConverter.GetBytes(iTotalInterval);
				buffer[0] = iTotalInterval_bytes[0];
				buffer[1] = iTotalInterval_bytes[1];
				buffer[2] = iTotalInterval_bytes[2];
				buffer[3] = iTotalInterval_bytes[3];
				fs.Position = 0;
				fs.Write(buffer, 0, buffer.Length);
				fs.Close();
			}
			_recordingState = en_RecordingState.none;

			inkMedia.IsInkRecorded = true;
			inkMedia.InkMediaBackground = EasyDocuments.enInkMediaBackground.Button;
			inkMedia.IsAutoStart = true;
			// The recorded ink is removed from the page because it now lives in the .idf file and
			// is redrawn on playback.
			PenDoc[curLayerNumber].Remove_TaggedStrokes(inkMedia.InkSerialNumber);

			// For example, 65432 gives sec 65 and rest 432, logged as 65.432.
			int rest = iTotalInterval % 1000;
			int sec = iTotalInterval / 1000;
			Debug.WriteLine("\n\n Total Recording Time [" + sec.ToString() + "." + rest.ToString() + " sec... ended.\n\n");

		}



		private void inkMoverBtn_Click(object sender, RoutedEventArgs e)
		{



		}
		private void inkConfigBtn_Click(object sender, RoutedEventArgs e)
		{
			if (_recordingState == en_RecordingState.none)
			{
				if (mp3confControl.Visibility == Visibility.Collapsed)
					mp3confControl.Visibility = Visibility.Visible;
				else
					mp3confControl.Visibility = Visibility.Collapsed;
			}
			else
				DisappearMessageBox(Localization.LocalStrs.Str("strErrCanTConfigureAudio"));
		}


		/// <summary>
		/// Writes a .im3 file only when ink has been recorded. The file holds three blocks in
		/// order, JPEG snapshot, audio and .idf, each led by its 4-byte length from BitConverter.
		/// That is why the logged total adds 12 bytes.
		/// </summary>
		private void im3SaveAsBtn_Click(object sender, RoutedEventArgs e)
		{
			_InkMediaFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.MyVideos) + @"\InkMedia\";
			if (!Directory.Exists(_InkMediaFolder)) Directory.CreateDirectory(_InkMediaFolder);

			_InkMediaTemporaryFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.MyVideos) + @"\InkMedia\Temporary\";
			if (!Directory.Exists(_InkMediaTemporaryFolder)) Directory.CreateDirectory(_InkMediaTemporaryFolder);

			if (inkMedia.IsInkRecorded)
			{


				// Ink-media annotation controls are hidden before the capture so they do not
				// appear in the snapshot, and shown again after it.
				for (int i = 0; i < NoteDoc.CurInkPage.Children.Count; i++)
				{
					if (NoteDoc.CurInkPage.Children[i] is EasyDocuments.EasyAnnoInkMedia)
					{
						NoteDoc.CurInkPage.Children[i].Visibility = Visibility.Hidden;
					}
				}
				System.Windows.Media.Imaging.BitmapSource bitmapImage = NoteDoc.CurInkPage.JPEG_CaptureInkPageAsImage();
				System.Windows.Media.Imaging.JpegBitmapEncoder jpgEncoder = new System.Windows.Media.Imaging.JpegBitmapEncoder();

				jpgEncoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bitmapImage));

				for (int i = 0; i < NoteDoc.CurInkPage.Children.Count; i++)
				{
					if (NoteDoc.CurInkPage.Children[i] is EasyDocuments.EasyAnnoInkMedia)
					{
						NoteDoc.CurInkPage.Children[i].Visibility = Visibility.Visible;
					}
				}

				audiopath = PenDoc[curLayerNumber].DocumentTemporaryFolder + inkMedia.FileName;
				inkpath = PenDoc[curLayerNumber].DocumentTemporaryFolder + inkMedia.AniFileName;


				string jpgpath = "ez" + get_UniqueTokenForFileName() + ".im3";
				SaveFileDialog dlgSaveFile = new SaveFileDialog();
				dlgSaveFile.Filter = "InkMedia 3 Files (*.im3)|*.im3";
				dlgSaveFile.InitialDirectory = _InkMediaFolder;
				dlgSaveFile.OverwritePrompt = true;
				dlgSaveFile.DefaultExt = "im3";
				dlgSaveFile.RestoreDirectory = true;



				// Cancelling the dialog returns before any file is created.
				Nullable<bool> result = dlgSaveFile.ShowDialog();
				if (result != true)
				{
					return;
				}



				try
				{
					FileStream fs = new FileStream(dlgSaveFile.FileName, FileMode.Create);
					BinaryWriter sw = new BinaryWriter(fs);
					MemoryStream ms = new MemoryStream();


					jpgEncoder.Save(ms);
					ms.Position = 0;

					byte[] readbuffer = new byte[ms.Length];
					ms.Read(readbuffer, 0, (int)ms.Length);
					byte[] ibuffer = BitConverter.GetBytes((int)ms.Length);
					sw.Write(ibuffer);
					sw.Write(readbuffer, 0, readbuffer.Length);
					Debug.Write("\n\n< jpg: " + readbuffer.Length.ToString() + ">");

					FileStream fsr = new FileStream(audiopath, FileMode.Open);
					readbuffer = new byte[fsr.Length];
					fsr.Position = 0;
					fsr.Read(readbuffer, 0, (int)fsr.Length);
					ibuffer = BitConverter.GetBytes((int)fsr.Length);
					sw.Write(ibuffer);
					sw.Write(readbuffer, 0, (int)fsr.Length);
					Debug.Write("< mp3: " + readbuffer.Length.ToString() + ">");

					FileStream fsa = new FileStream(inkpath, FileMode.Open);
					readbuffer = new byte[fsa.Length];
					fsa.Position = 0;
					fsa.Read(readbuffer, 0, (int)fsa.Length);
					ibuffer = BitConverter.GetBytes((int)fsa.Length);
					sw.Write(ibuffer);
					sw.Write(readbuffer, 0, (int)fsa.Length);
					Debug.Write("< idf: " + readbuffer.Length.ToString() + ">");

					Debug.Write("      Total " + (ms.Length + fsr.Length + fsa.Length + 12).ToString() + " Bytes writed...\n");

					sw.Close();
					fs.Close();
					fsa.Close();
					fsr.Close();
					ms.Close();

				}
				catch (Exception exp)
				{
					MessageBox.Show(Localization.LocalStrs.Str("strException") + "SaveAsIM3_Click()" + exp.Message);
				}


			}
		}




		/// <summary>
		/// Switches the page to ink mode before recording so that pen input produces the strokes
		/// being recorded. A press while already recording only beeps.
		/// </summary>
		private void inkRecBtn_Click(object sender, RoutedEventArgs e)
		{
			if (_recordingState == en_RecordingState.none)
			{
				PenDoc[curLayerNumber].Set_InkEditingMode(System.Windows.Controls.InkCanvasEditingMode.Ink);
				InkMedia_RecordingStart();
			}
			else
				SystemSounds.Beep.Play();


		}
		private void inkPlayBtn_Click(object sender, RoutedEventArgs e)
		{
			// Replay is allowed from stop as well as none; InkMedia_PlayingStart still acts only
			// when the state is none.
			if (inkMedia.IsInkRecorded && (_playingState == en_PlayingState.none || _playingState == en_PlayingState.stop))
				InkMedia_PlayingStart();
			else
				SystemSounds.Beep.Play();

		}
		private void inkPauseBtn_Click(object sender, RoutedEventArgs e)
		{

		}
		/// <summary>
		/// A recording in progress is stopped in preference to playback. Separately, audio still
		/// playing is stopped as well.
		/// </summary>
		private void inkStopBtn_Click(object sender, RoutedEventArgs e)
		{
			if (_recordingState != en_RecordingState.none)
				InkMedia_RecordingStop();
			else if (_playingState != en_PlayingState.none)
				InkMedia_PlayingStop();

			if (_isPlayingAudio)
				InkMedia_PlayingStop();


		}
		/// <summary>
		/// Copies the chosen audio into the document's temporary folder under an automatic name
		/// that keeps the original extension, and marks audio as present. File.Copy without
		/// overwrite fails if the target exists, which ends in the copy-error message.
		/// </summary>
		private void inkDubbingBtn_Click(object sender, RoutedEventArgs e)
		{
			// Initialize a new instance of the OpenFileDialog class.
			OpenFileDialog openFileDialog = new OpenFileDialog();

			openFileDialog.Filter = "Audio Files (*.mp3, *.wma, *.wav)|*.mp3;*.wma;*.wav;";
			openFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyMusic);
			openFileDialog.RestoreDirectory = true;

			if (openFileDialog.ShowDialog() == true)
			{
				inkMedia.IsAudioRecorded = true;
				inkMedia.FileName = AutoSafeFileNameWithoutExt() + System.IO.Path.GetExtension(openFileDialog.SafeFileName);
				audiopath = NoteDoc.DocumentTemporaryFolder + inkMedia.FileName;

				try
				{
					File.Copy(openFileDialog.FileName, audiopath);
					System.Diagnostics.Debug.WriteLine("Dubbing-->" + inkMedia.FileName + " <Full-> " + audiopath);
				}
				catch
				{
					MessageBox.Show(Localization.LocalStrs.Str("strAVCopyError"));
				}


			}
		}


		/// <summary>
		/// Stops recording or playback the same way as the stop button before hiding the ink-media
		/// toolbar and repositioning the menu.
		/// </summary>
		private void inkCloseBtn_Click(object sender, RoutedEventArgs e)
		{
			if (_recordingState != en_RecordingState.none)
				InkMedia_RecordingStop();
			else if (_playingState != en_PlayingState.none)
				InkMedia_PlayingStop();

			if (_isPlayingAudio)
				InkMedia_PlayingStop();

			inkToolbar_Off();
			adj_MenuPosition();
		}





		/// <summary>
		/// Every page ink event is forwarded to ink chat when it is enabled, with PenID forced to
		/// 0, whether or not recording is on. Only then are events encoded, and only while
		/// recording.
		/// </summary>
		private void NoteDoc_InkRecEvent(object sender, EasyDocuments.InkPageEventArgs e)
		{
			Debug.Write(" <InkRec : " + e._TYPE.ToString() + "> ");


			if (IsCCInkChatEnabled || IsVCInkChatEnabled)
			{
				e.PenID = 0;
				NoteDoc_InkChatSender(e);
			}


			if (_recordingState != en_RecordingState.recording)
				return;

			byte[] buffer;


			switch (e._TYPE)
			{
				case EasyDocuments.en_InkPageEvent.pdPenDown:
					{
						buffer = encode_1Point(enTokenCMD.Ink_SDn, 0, e.PenID, e.SPT);
						record_BinaryTokenToFile(buffer, e.TimeTick);
						break;
					}
				case EasyDocuments.en_InkPageEvent.pdPenMove:
					{
						buffer = encode_1Point(enTokenCMD.Ink_SM, 0, e.PenID, e.SPT);
						record_BinaryTokenToFile(buffer, e.TimeTick);
						break;
					}
				case EasyDocuments.en_InkPageEvent.pdPenUp:
					{
						buffer = encode_1Point(enTokenCMD.Ink_SUp, 0, e.PenID, e.SPT);
						record_BinaryTokenToFile(buffer, e.TimeTick);

						if (_recordingState == en_RecordingState.recording)
						{
							// Assumes the newest stroke on the page is the one just finished and
							// tags it for later removal.
							Stroke _stroke = PenDoc[curLayerNumber].CurInkPage.Strokes[PenDoc[curLayerNumber].CurInkPage.Strokes.Count - 1];
							_stroke.AddPropertyData(PenDoc[curLayerNumber].InkTagGuid, inkMedia.InkSerialNumber);
						}
						break;
					}
				case EasyDocuments.en_InkPageEvent.pdEraseStart:
					{
						buffer = encode_1Point(enTokenCMD.Ink_MouseDown, 0, e.PenID, new StylusPoint(e.MPT.X, e.MPT.Y));
						record_BinaryTokenToFile(buffer, e.TimeTick);
						break;
					}
				case EasyDocuments.en_InkPageEvent.pdErasing:
					{
						buffer = encode_1Point(enTokenCMD.Ink_MouseMove, 0, e.PenID, new StylusPoint(e.MPT.X, e.MPT.Y));
						record_BinaryTokenToFile(buffer, e.TimeTick);
						break;
					}
				case EasyDocuments.en_InkPageEvent.pdErasingDone:
					{
						buffer = encode_1Point(enTokenCMD.Ink_MouseUp, 0, e.PenID, new StylusPoint(e.MPT.X, e.MPT.Y));
						record_BinaryTokenToFile(buffer, e.TimeTick);
						if (_recordingState == en_RecordingState.recording)
						{
							Stroke _stroke = PenDoc[curLayerNumber].CurInkPage.Strokes[PenDoc[curLayerNumber].CurInkPage.Strokes.Count - 1];
							_stroke.AddPropertyData(PenDoc[curLayerNumber].InkTagGuid, inkMedia.InkSerialNumber);
						}
						break;
					}
				case EasyDocuments.en_InkPageEvent.pdStrokeErase:
					{
						// One Erase1 token is written per removed stroke, carrying its first and
						// last stylus points, which playback uses to find the stroke.
						foreach (Stroke _stroke in e._REMOVED)
						{
							StylusPoint SPT = _stroke.StylusPoints[0];
							StylusPoint EPT = _stroke.StylusPoints[_stroke.StylusPoints.Count - 1];
							buffer = encode_2Point(enTokenCMD.Ink_Erase1, 0, e.PenID, SPT, EPT);
							record_BinaryTokenToFile(buffer, e.TimeTick);
						}
						break;
					}
				case EasyDocuments.en_InkPageEvent.pdBTN_Clear:
					{
						buffer = encode_Command(enTokenCMD.Ink_Clear, 0, e.PenID);
						record_BinaryTokenToFile(buffer, e.TimeTick);
						break;
					}
				case EasyDocuments.en_InkPageEvent.pdPenTypeChanged:
					{
						buffer = encode_1Byte(enTokenCMD.Ink_Mode, 0, e.PenID, (byte)e.PenMode);
						record_BinaryTokenToFile(buffer, e.TimeTick);
						break;
					}

				case EasyDocuments.en_InkPageEvent.pdInkColorChanged:
					{
						buffer = encode_3Byte(enTokenCMD.Ink_Color, 0, e.PenID, e.inkColor.R, e.inkColor.G, e.inkColor.B);
						record_BinaryTokenToFile(buffer, e.TimeTick);
						break;
					}
				case EasyDocuments.en_InkPageEvent.pdInkTipChanged:
					{
						buffer = encode_2Double(enTokenCMD.ink_Tip, 0, e.PenID, e.inkWidth, e.inkHeight);
						record_BinaryTokenToFile(buffer, e.TimeTick);
						break;
					}

			}

		}

		/// <summary>
		/// Writes one record: the token's length, its time tick truncated to int, then the token.
		/// _tokenCount only feeds the log.
		/// </summary>
		private void record_BinaryTokenToFile(byte[] buffer, long timetick)
		{
			int x = buffer.Length;
			int y = (int)timetick;

			_inkwriter.Write(BitConverter.GetBytes(x));
			_inkwriter.Write(BitConverter.GetBytes(y));
			_inkwriter.Write(buffer);
			_tokenCount++;
			System.Diagnostics.Debug.WriteLine(" <IR:" + y.ToString() + " / " + _tokenCount.ToString() + "> < " + ((enTokenCMD)buffer[0]).ToString() + " : " + x.ToString() + " bytes >");
		}

		private string get_UniqueTokenForFileName()
		{
			// Ticks divided by 1,000,000 count tenths of a second, and the current page number is
			// prefixed. Two calls on the same page within the same tenth of a second return the
			// same token.
			string token = (DateTime.Now.Ticks / 1000000).ToString();
			token = PenDoc[curLayerNumber].CurPageNumber.ToString() + token;
			System.Diagnostics.Debug.WriteLine("     >> FileName Token->" + token);
			return token;
		}



		/// <summary>
		/// Copies the serial number for the session and hides the page, zoom and tool menus. The
		/// edit menu is shown except on HiClassPro.
		/// </summary>
		private void inkToolbar_On()
		{
			InkSerialNumber = inkMedia.InkSerialNumber;
			if (Configurations.ProductName != enProductName.HiClassPro) spEditMenu.Visibility = Visibility.Visible;
			spPageMenu.Visibility = Visibility.Collapsed;
			spZoomMenu.Visibility = Visibility.Collapsed;
			spToolMenu.Visibility = Visibility.Collapsed;
			spPageView.Visibility = Visibility.Collapsed;
			btnMasterMenu.IsEnabled = false;
			spInkMediaMenu.Visibility = Visibility.Visible;
		}

		private void inkToolbar_Off()
		{
			spPageView.Visibility = Visibility.Visible;
			spPageMenu.Visibility = Visibility.Visible;
			spZoomMenu.Visibility = Visibility.Visible;
			spToolMenu.Visibility = Visibility.Visible;
			btnMasterMenu.IsEnabled = true;
			spInkMediaMenu.Visibility = Visibility.Collapsed;
		}


		/// <summary>
		/// Scans processList in order and picks the first name whose first process has a main
		/// window that is not minimized. m_strCurrentExeName is null when nothing matches or when
		/// any exception occurs.
		/// </summary>
		private void KB_GetCurrentProcessforHotkey()
		{
			try
			{
				Debug.WriteLine("\n");
				for (int i = 0; i < processList.Length; i++)
				{
					Process[] prcs = Process.GetProcessesByName(processList[i]);
					if (prcs.Length != 0)
					{
						IntPtr handle = prcs[0].MainWindowHandle;
						bool status = IsIconic(handle);
						Debug.WriteLine("[" + prcs.Length.ToString() + "][IsMinized : " + status.ToString() + "][Machine->" + prcs[0].MachineName + ", Name" + prcs[0].ProcessName + ", ID->" + prcs[0].Id.ToString() + ", Title" + prcs[0].MainWindowTitle + "]");
						if (!status)
						{
							Debug.WriteLine("Selected==>[" + prcs.Length.ToString() + "][IsMinized : " + status.ToString() + "][Machine->" + prcs[0].MachineName + ", Name" + prcs[0].ProcessName + ", ID->" + prcs[0].Id.ToString() + ", Title" + prcs[0].MainWindowTitle + "]");
							m_strCurrentExeName = processList[i];
							return;
						}
					}
				}
			}
			catch { }
			m_strCurrentExeName = null;
		}

		/// <summary>
		/// Temporarily resizes the element, renders it to a 96 dpi Pbgra32 bitmap, encodes that as
		/// PNG and restores the original size. It then wraps the PNG in a single-image cursor file
		/// header.
		/// </summary>
		public Cursor ConvertToCursor(FrameworkElement fecontrol, Point hotSpot, double cWidth = 48.0, double cHeight = 48.0)
		{
			double nWidth = fecontrol.Width;
			double nHeight = fecontrol.Height;
			fecontrol.Width = cWidth;
			fecontrol.Height = cHeight;
			fecontrol.InvalidateVisual();

			UIElement element = fecontrol;
			MemoryStream returnvalue = new MemoryStream();

			element.Measure(
	   new Size(Double.PositiveInfinity, Double.PositiveInfinity));

			Rect elementRect =
			   new Rect(0, 0, element.DesiredSize.Width, element.DesiredSize.Height);

			RenderTargetBitmap rtb =
			   new RenderTargetBitmap(
				  (Int32)element.DesiredSize.Width,
				  (Int32)element.DesiredSize.Height,
				  96,
				  96,
				  PixelFormats.Pbgra32);
			element.Arrange(elementRect);
			rtb.Render(element);

			PngBitmapEncoder pbe = new PngBitmapEncoder();
			pbe.Frames.Add(BitmapFrame.Create(rtb));
			pbe.Save(returnvalue);

			fecontrol.Width = nWidth;
			fecontrol.Height = nHeight;
			fecontrol.InvalidateVisual();

			MemoryStream retStream = new MemoryStream();

			// The 6-byte header holds reserved 0, type 2 for a cursor and an image count of 1.
			retStream.Write(new byte[2], 0, 2);
			retStream.Write(new byte[] { 0x02, 0x00 }, 0, 2);
			retStream.Write(new byte[] { 0x01, 0x00 }, 0, 2);

			// Width and height are stored as single bytes, so they must fit in a byte; the default
			// of 48 does.
			retStream.Write(new byte[] { (byte)(element.DesiredSize.Width) }, 0, 1);
			retStream.Write(new byte[] { (byte)(element.DesiredSize.Height) }, 0, 1);

			retStream.Write(new byte[1], 0, 1);
			retStream.Write(new byte[1], 0, 1);

			// The hotspot is written as two 16-bit values, each with only its low byte set.
			retStream.Write(new byte[] { (byte)(hotSpot.X), 0 }, 0, 2);
			retStream.Write(new byte[] { (byte)(hotSpot.Y), 0 }, 0, 2);

			// The PNG size goes in little-endian, and the image offset of 22 is the 6-byte header
			// plus the 16-byte directory entry.
			retStream.Write(new byte[] { (byte)(returnvalue.Length & 0xFF), (byte)((returnvalue.Length & 0xFF00) >> 8), (byte)((returnvalue.Length & 0xFF0000) >> 16), (byte)((returnvalue.Length & 0xFF000000) >> 24) }, 0, 4);
			retStream.Write(new byte[] { (byte)(22), 0, 0, 0 }, 0, 4);

			returnvalue.Seek(0, SeekOrigin.Begin);
			returnvalue.CopyTo(retStream);
			retStream.Seek(0, SeekOrigin.Begin);

			return new Cursor(retStream);
		}

		private void PenClickSound()
		{

		}


	}

}
