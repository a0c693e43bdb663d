/*
 * Handles the compass tool's events, captures screen regions into image annotations, files or
 * streams, builds time-stamped file names, and runs a timer-driven auto play that steps through
 * pages and plays their media annotations. Each region grab shows a Grabber window sized by
 * getAllScreenSize to the combined screen area, then captures the chosen rectangle and scales it
 * to the page. Auto play keeps its state in fields shared by AutoPlay_Start, AutoPlay_Pause,
 * AutoPlay_Stop and two DispatcherTimers, so Setup_AutoPlayTimer must run before playback starts.
 * The last region opens a stopwatch dialog and a sticker dialog whose slots are loaded from and
 * saved back to the current layer's document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Threading;
using EasyDocuments;
using EasyUIControl;
using HiClass3DSDK;
using Microsoft.WindowsAPICodePack.Dialogs;
using penlabLibLib;
using Application = System.Windows.Application;
using Color = System.Windows.Media.Color;
using ComboBox = System.Windows.Controls.ComboBox;
using Cursor = System.Windows.Input.Cursor;
using Cursors = System.Windows.Input.Cursors;
using Image = System.Windows.Controls.Image;
using ImageCodecInfo = System.Drawing.Imaging.ImageCodecInfo;
using ImageFormat = System.Drawing.Imaging.ImageFormat;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Windows.Size;
using TextBox = System.Windows.Controls.TextBox;

namespace HiClass
{
	/// <summary>
	/// MainWindow.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class MainWindow : Window
	{

		/// <summary>
		/// Dispatches on e.Command: 1 places a drawn radius on the page, 9 closes the compass, and
		/// 99 sets the compass bounds to the visible note area.
		/// </summary>
		private void _compasControl_CompasEvent(object sender, CompasEventArgs e)
		{
			if (e.Command == 1)
			{
				Point anoPoint = getTopOfInkPageOnTheScreen();
				// The mouse point goes through two translations, magicCanvas to noteViewbox to the
				// current ink page, so the label lands in page coordinates.
				Point pt = magicCanvas.TranslatePoint(e.MPT, noteViewbox);
				pt = noteViewbox.TranslatePoint(pt, PenDoc[curLayerNumber].CurInkPage);

				// LeftTop
				Point stStroke = new Point(e.STROKE.StylusPoints[0].X, e.STROKE.StylusPoints[0].Y);
				// The stroke's first point is translated the same way, and the gap between its
				// original and translated positions is the offset used to move the whole stroke
				// onto the page.
				Point pt1 = magicCanvas.TranslatePoint(stStroke, noteViewbox);
				pt1 = noteViewbox.TranslatePoint(pt1, PenDoc[curLayerNumber].CurInkPage);
				double tx = stStroke.X - pt1.X;
				double ty = stStroke.Y - pt1.Y;

				// Move Stroke Location
				Stroke stk = e.STROKE;
				StylusPointCollection spc1 = stk.StylusPoints;
				StylusPointCollection spc2 = new StylusPointCollection();

				// Each point is shifted by the same offset with its pressure kept. For example, a
				// first point at (300, 200) that maps to (250, 140) gives tx = 50 and ty = 60, so
				// every point moves 50 left and 60 up.
				foreach (var sp in spc1)
				{
					var sp2 = new StylusPoint(sp.X - tx, sp.Y - ty, sp.PressureFactor);
					spc2.Add(sp2);
				}

				// Replaces the points on the event's own stroke object, so the caller's stroke is
				// changed even if the check below rejects it.
				stk.StylusPoints = spc2;

				Rect rect = stk.GetBounds();

				// The usable height stops 27 units short of the paper height; a label point above
				// the page or below this limit only beeps and nothing is added.
				double yMax = PenDoc[curLayerNumber].PaperHeight - 27;

				if (pt.Y < 0 || pt.Y > yMax)
				{
					System.Console.Beep();
					return;
				}

				// Show Raisue Circle
				PenDoc[curLayerNumber].Ink_CircleStroke(stk, 2d, Colors.Blue);

				// Write Free Text
				if (_language == enLanguage.ko_KR)
					PenDoc[curLayerNumber].Annot_CreateObject_FreeText(new Rect(pt.X + 15, pt.Y + 15, 100, 25),
						"반지름 " + e.CENTI.ToString("F01") + " cm", e.Angle, Colors.Red);
				else
					PenDoc[curLayerNumber].Annot_CreateObject_FreeText(new Rect(pt.X + 15, pt.Y + 15, 100, 25),
						"Radius " + e.CENTI.ToString("F01") + " cm", e.Angle, Colors.Red);
			}
			else if (e.Command == 9)
			{
				magicCanvas.Children.Remove(_compasControl);
				_compasControl = null;
				// The shared overlay canvas is hidden only when neither the ruler nor the
				// protractor is still on it.
				if (_rulerControl == null && _protractorControl == null) magicCanvas.Visibility = Visibility.Collapsed;
			}
			else if (e.Command == 99)
			{
				// Gives the compass the note canvas corners in noteGrid coordinates, so it knows
				// the area it may use.
				_compasControl.LeftTop = noteMasterCanvas.TranslatePoint(new Point(0, 0), noteGrid);
				_compasControl.RightBottom = noteMasterCanvas.TranslatePoint(
					new Point(noteMasterCanvas.Width, noteMasterCanvas.Height), noteGrid);
			}
		}

		/// <summary>
		/// Removes whichever of the three drawing tools exist, clears their fields and hides the
		/// overlay canvas whatever was there before.
		/// </summary>
		private void reset_RulerCompassProtractor()
		{
			if (_compasControl != null)
			{
				magicCanvas.Children.Remove(_compasControl);
				_compasControl = null;
			}

			if (_rulerControl != null)
			{
				magicCanvas.Children.Remove(_rulerControl);
				_rulerControl = null;
			}

			if (_protractorControl != null)
			{
				magicCanvas.Children.Remove(_protractorControl);
				_protractorControl = null;
			}

			magicCanvas.Visibility = Visibility.Collapsed;
		}

		/// <summary>
		/// actualWidth is the on-screen width that the page width maps to, and it sets how large
		/// the captured image is placed. A cancelled grab adds nothing.
		/// </summary>
		private void func_GrabFromScreen(double actualWidth)
		{
			getAllScreenSize();
			System.Diagnostics.Debug.WriteLine("All Screen Area->" + _fs_Width.ToString() + ", " + _fs_Height.ToString());

			grab = new Grabber();
			grab.Width = _fs_Width;
			grab.Height = _fs_Height;

			grab.SetValue(Window.LeftProperty, 0.0);
			grab.SetValue(Window.TopProperty, 0.0);

			// ShowDialog blocks until the user finishes the selection, so GrabberRect and Result
			// are read only after it closes.
			grab.ShowDialog();

			if (grab.Result)
			{
				Point anoPoint = getTopOfInkPageOnTheScreen();
				// Stores the screen Y of the page top in the document before the image is added.
				PenDoc[curLayerNumber].ScrollMarginTop = anoPoint.Y;
				System.Diagnostics.Debug.WriteLine("curInkPage Top = " + anoPoint.Y.ToString());

				Rect rect = grab.GrabberRect;
				BitmapSource bs = grab.ScreenCapture(rect.X, rect.Y, (int) rect.Width, (int) rect.Height);

				if (bs != null)
				{
					// Converts screen pixels to page units: scaleWidth = bs.Width × PaperWidth /
					// actualWidth. With actualWidth 1600, PaperWidth 800 and a 400 × 300 grab, the
					// image is placed at 200 × 150, keeping its aspect ratio.
					double scaleWidth = bs.Width / (actualWidth / PenDoc[curLayerNumber].PaperWidth);

					double scaleHeight = bs.Height * (scaleWidth / bs.Width);

					// If the scaled image would be wider or taller than the paper, it is placed at
					// a fixed 480 × 320 instead, so its aspect ratio may change.
					if (scaleWidth > PenDoc[curLayerNumber].PaperWidth ||
					    scaleHeight > PenDoc[curLayerNumber].PaperHeight)
						PenDoc[curLayerNumber].Annot_CreateImageSource(PenDoc[curLayerNumber].CurInkPage, bs, 480,
							320); // DEFAULT
					else
						PenDoc[curLayerNumber].Annot_CreateImageSource(PenDoc[curLayerNumber].CurInkPage, bs, scaleWidth,
							scaleHeight);
				}
			}
		}

		private void func_GrabFromScreen()
		{
			func_GrabFromScreen(this.Width);
		}

		/// <summary>
		/// Same grab and scaling as func_GrabFromScreen using the window width, but page_Attach
		/// runs first and any exception is written to debug output and not rethrown.
		/// </summary>
		private void func_GrabFromPageScreen()
		{

			getAllScreenSize();
			System.Diagnostics.Debug.WriteLine("All Screen Area->" + _fs_Width.ToString() + ", " + _fs_Height.ToString());

			grab = new Grabber();
			grab.Width = _fs_Width;
			grab.Height = _fs_Height;

			grab.SetValue(Window.LeftProperty, 0.0);
			grab.SetValue(Window.TopProperty, 0.0);

			grab.ShowDialog();

			if (grab.Result)
			{
				try
				{
					page_Attach();
					Rect rect = grab.GrabberRect;
					BitmapSource bs = grab.ScreenCapture(rect.X, rect.Y, (int) rect.Width, (int) rect.Height);

					if (bs != null)
					{
						double scaleWidth = bs.Width / (this.Width / PenDoc[curLayerNumber].PaperWidth);
						double scaleHeight = bs.Height * (scaleWidth / bs.Width);

						if (scaleWidth > PenDoc[curLayerNumber].PaperWidth ||
						    scaleHeight > PenDoc[curLayerNumber].PaperHeight)
							PenDoc[curLayerNumber].Annot_CreateImageSource(PenDoc[curLayerNumber].CurInkPage, bs, 480,
								320); // DEFAULT
						else
							PenDoc[curLayerNumber].Annot_CreateImageSource(PenDoc[curLayerNumber].CurInkPage, bs, scaleWidth,
								scaleHeight);
					}
				}
				catch (Exception exp)
				{
	                System.Diagnostics.Debug.WriteLine("=====> Exception PageGrabber -> " + exp.Message);
				}
			}
		}

		/// <summary>
		/// Saves a PNG of the window's screen area into a HiClass folder under the user's Pictures
		/// folder, creating the folder on first use. Ticks / 10000 is milliseconds, so two captures
		/// within one millisecond would get the same name.
		/// </summary>
		private void NoteScreen_Capture()
		{
			string filename = "note" + ((DateTime.Now.Ticks / 10000)).ToString() + ".png";

			String picFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + "/HiClass";

			if (!Directory.Exists(picFolder))
			{
				Directory.CreateDirectory(picFolder);
			}

			filename = picFolder + "\\" + filename;

			// Layout is brought up to date before the screen is read.
			this.UpdateLayout();
			try
	        {

				// Left, Top and the actual size are cast to int and used directly as screen pixel
				// coordinates for CopyFromScreen. Failures are written to debug output only.
				Rectangle rect = new Rectangle();
		        rect.X = (int)this.Left;
		        rect.Y = (int)this.Top;
				rect.Width = (int)this.ActualWidth;
	            rect.Height = (int)this.ActualHeight;
	            rect.Size = new System.Drawing.Size(rect.Width, rect.Height);

				System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(rect.Width, rect.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
		
				using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
				{
					graphics.CopyFromScreen(rect.X, rect.Y, 0, 0, rect.Size, System.Drawing.CopyPixelOperation.SourceCopy);
				}

				bitmap.Save(filename, System.Drawing.Imaging.ImageFormat.Png);

			}
		    catch (Exception exp)
		    {
				System.Diagnostics.Debug.WriteLine("NoteScreen_Capture()->" + exp);
			}

		} // ~ NoteScreen_Capture()

		/// <summary>
		/// Returns the window's screen area as a JPEG at quality 40 in a MemoryStream positioned at
		/// 0, or null if anything throws. The caller owns the stream.
		/// </summary>
		public MemoryStream HiClassScreen_Capture(bool showCursor = false)
	    {
			try
	        {
		        Rectangle rect = new Rectangle();
		        int width = (int) (this.ActualWidth);
		        int height = (int) (this.ActualHeight);
		        rect.X = (int)(this.Left);
		        rect.Y = (int)(this.Top);
		        rect.Width = (int) (this.ActualWidth);
		        rect.Height = (int) (this.ActualHeight);
		        rect.Size = new System.Drawing.Size(rect.Width, rect.Height);

		        var bitmap = new System.Drawing.Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
		        var graphics = System.Drawing.Graphics.FromImage(bitmap);
		        graphics.CopyFromScreen((int) (this.Left), (int) (this.Top), 0, 0, new System.Drawing.Size(width, height),
			        System.Drawing.CopyPixelOperation.SourceCopy);

		        // The cursor position is made relative to the window's top-left and the default
		        // arrow is drawn in a 32 × 32 box there, so it shows in the picture even though
		        // CopyFromScreen leaves it out.
		        if (showCursor)
		        {
			        System.Drawing.Point cp = new System.Drawing.Point(
				        System.Windows.Forms.Cursor.Position.X - rect.X,
				        System.Windows.Forms.Cursor.Position.Y - rect.Y);

			        System.Windows.Forms.Cursors.Default.Draw(graphics, new System.Drawing.Rectangle(cp, new System.Drawing.Size(32, 32)));
		        }
		        
		        MemoryStream ms = new MemoryStream( );
		        // First throws if no JPEG encoder is installed; the catch below then turns that
		        // into a null return.
		        var jpgEncoder = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
		        var encoderParameters = new System.Drawing.Imaging.EncoderParameters()
		        {
			        Param = new[]
				        {new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 40L)}
		        };
		        
		        bitmap.Save(ms, jpgEncoder, encoderParameters);
		        
		        bitmap.Dispose();
		        graphics.Dispose();

		        
		        // Rewinds the stream so a reader starts at the saved image content.
		        ms.Position = 0;
		        return ms;
	        }
	        catch (Exception exp)
	        {
		        System.Diagnostics.Debug.WriteLine("NoteScreen_Capture()->" + exp);
	        }

	        return null;
		    
	    } // ~ HiClassScreen_Capture(bool showCursor = false);
	    
		/// <summary>
		/// Runs the region grab and returns the captured image without adding it to the page, or
		/// null when the grab is cancelled.
		/// </summary>
		private BitmapSource ScreenGrabber()
		{
			getAllScreenSize();
			System.Diagnostics.Debug.WriteLine("All Screen Area->" + _fs_Width.ToString() + ", " + _fs_Height.ToString());

			grab = new Grabber();
			grab.Width = _fs_Width;
			grab.Height = _fs_Height;

			grab.SetValue(Window.LeftProperty, 0.0);
			grab.SetValue(Window.TopProperty, 0.0);

			grab.ShowDialog();

			if (grab.Result)
			{
				Rect rect = grab.GrabberRect;
				BitmapSource bs = grab.ScreenCapture(rect.X, rect.Y, (int) rect.Width, (int) rect.Height);

				return bs;
			}

			return null;
		}

		/// <summary>
		/// Width is the sum of every screen's width and height is the tallest screen. For example,
		/// 1920 × 1080 beside 1280 × 1024 gives 3200 × 1080.
		/// </summary>
		private void getAllScreenSize()
		{
			// get: all screen area
			_fs_Width = _fs_Height = 0;

			foreach (var screen in System.Windows.Forms.Screen.AllScreens)
			{
				double width = screen.Bounds.Width;
				double height = screen.Bounds.Height;
				_fs_Width = _fs_Width + width;
				if (height > _fs_Height) _fs_Height = height;
			}
		}

		/// <summary>
		/// Returns the primary screen's pixel size, or 1280 × 800 when no screen reports itself as
		/// primary.
		/// </summary>
		private Size get_MainScreenSize()
		{
			var screens = System.Windows.Forms.Screen.AllScreens;
			foreach (var screen in screens)
			{
				if (screen.Primary)
				{
					return new Size(screen.Bounds.Width, screen.Bounds.Height);
				}
			}

			return new Size(1280, 800);
		}

		/// <summary>
		/// Copies a screen rectangle with GDI+, encodes it as PNG into memory and decodes it as a
		/// WPF BitmapSource, which turns the System.Drawing bitmap into something WPF can display.
		/// On failure it shows a message box and returns null.
		/// </summary>
		private BitmapSource ScreenCapture(double x, double y, int width, int height)
		{
			this.UpdateLayout();
			try
			{
				Rectangle rect = new Rectangle();
				rect.X = (int) x;
				rect.Y = (int) y;
				rect.Width = width;
				rect.Height = height;
				rect.Size = new System.Drawing.Size(rect.Width, rect.Height);

				var bitmap = new System.Drawing.Bitmap(rect.Width, rect.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
				using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
				{
					graphics.CopyFromScreen((int) x, (int) y, 0, 0, rect.Size, System.Drawing.CopyPixelOperation.SourceCopy);
				}

				MemoryStream stream = new MemoryStream();
				bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
				stream.Position = 0;

				PngBitmapDecoder decoder = new PngBitmapDecoder(stream,
					BitmapCreateOptions.PreservePixelFormat,
					BitmapCacheOption.Default);
				BitmapSource bitmapSource = decoder.Frames[0];
				return bitmapSource;
			}
			catch (Exception exp)
			{
				System.Windows.MessageBox.Show(Localization.LocalStrs.Str("strException") + "ScreenCapture() -> " + exp);
			}

			return null;
		}

		/// <summary>
		/// Same capture as ScreenCapture, but with a JPEG round trip and a final resize to a fixed
		/// 1123 × 794 pixels.
		/// </summary>
		private BitmapSource ScreenCaptureForDorvidex(double x, double y, int width, int height)
		{
			this.UpdateLayout();
			try
			{
				Rectangle rect = new Rectangle();
				rect.X = (int) x;
				rect.Y = (int) y;
				rect.Width = width;
				rect.Height = height;
				rect.Size = new System.Drawing.Size(rect.Width, rect.Height);

				var bitmap = new System.Drawing.Bitmap(rect.Width, rect.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
				using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
				{
					graphics.CopyFromScreen((int) x, (int) y, 0, 0, rect.Size, System.Drawing.CopyPixelOperation.SourceCopy);
				}

				MemoryStream stream = new MemoryStream();
				bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
				stream.Position = 0;

				JpegBitmapDecoder decoder = new JpegBitmapDecoder(stream,
					BitmapCreateOptions.PreservePixelFormat,
					BitmapCacheOption.Default);

				BitmapSource bitmapSource = decoder.Frames[0];

				// The two axes are scaled separately, so the aspect ratio is not kept. A 2246 ×
				// 1588 grab scales by 0.5 on both axes, while 1920 × 1080 scales by about 0.585
				// and 0.735.
				double ScaleWidth = 1123.0 / rect.Width;
				double ScaleHeight = 794.0 / rect.Height;

				bitmapSource =
					new TransformedBitmap(bitmapSource, new ScaleTransform(ScaleWidth, ScaleHeight));
				return bitmapSource;
			}
			catch (Exception exp)
			{
				System.Windows.MessageBox.Show(Localization.LocalStrs.Str("strException") + "ScreenCapture() -> " + exp);
			}

			return null;
		}

		/// <summary>
		/// Ticks / 100000 counts 10 ms steps, and D10 pads to at least ten digits. This name and
		/// the ones below repeat if called twice within the same step.
		/// </summary>
		private string get_AutoFileNameForSVG()
		{
			return
				NoteDoc.DocumentTemporaryFolder + @"ez" + ((DateTime.Now.Ticks / 100000)).ToString("D10") + ".svg";
		}

		private string get_AutoFileNameHeader()
		{
			return	((DateTime.Now.Ticks/100000)).ToString("D10");
		}

		private string get_AutoFileNameWithoutExtension()
		{
			return
				NoteDoc.DocumentTemporaryFolder + @"ez" + ((DateTime.Now.Ticks/100000)).ToString("D10");
		}
		
		private string get_FilenameForClassTalkVoiceChat()
		{

			return
				PenDoc[0].DocumentClassTalkFolder + @"mq" + ((DateTime.Now.Ticks / 100000)).ToString("D10") + ".mp3";
		}
		
		private string get_FilenameForClassTalkPostMemo()
		{

			return
				PenDoc[0].DocumentClassTalkFolder + @"pm" + ((DateTime.Now.Ticks / 100000)).ToString("D10") + ".jpg";
		}


		/// <summary>
		/// Ticks / 10000000 is whole seconds, so image names are unique only per second.
		/// </summary>
		private string get_AutoFileNameForImageGrabber()
		{
			return "img" + ((DateTime.Now.Ticks / 10000000)).ToString("D8");
		}

		private string get_AutoFileNameForPushToShare()
		{
			return "pp" + ((DateTime.Now.Ticks / 100000)).ToString("D10");
		}

		/// <summary>
		/// Builds yyMMdd_HHmmss from the local clock: the first two year digits are removed and
		/// every other part is padded to two digits.
		/// </summary>
		private string AutoSafeFileNameWithoutExt()
		{
			string fname = System.DateTime.Now.Year.ToString().Remove(0, 2) + System.DateTime.Now.Month.ToString("D2") + System.DateTime.Now.Day.ToString("D2") +
				"_" + System.DateTime.Now.Hour.ToString("D2") + System.DateTime.Now.Minute.ToString("D2") + System.DateTime.Now.Second.ToString("D2");
			System.Diagnostics.Debug.WriteLine("[ FileName->" + fname + " ]");
			return fname;
		}

		#region Auto Play USER Interface & Behavior

		/// <summary>
		/// Starts only when no ink media is playing and nothing is recording, otherwise it shows a
		/// message. A second call while auto play is already on does nothing.
		/// </summary>
		public void AutoPlay_Start()
		{
			if (_playingState == en_PlayingState.none && _recordingState == en_RecordingState.none)
			{
				if (_isautoplay == false)
				{
					// Playback always restarts from the first page with the tick counter, media
					// index and elapsed-time clock all reset.
					PenDoc[curLayerNumber].GotoPage(0, false);

					_isautoplay = true;
					_autoPlayPageNo = 0;
					_autoPlay_Index = 0;
					_autoplay_ticks = 0;
					_autoplayingstate = en_PlayingState.Play;
					_asec = _amin = _ahour = 0;

					_autoPlayTimer.Start();
					_autoCheckTimer.Start(); // Auto Play Check Timer for Speech

				}
			}
			else
			{
				System.Windows.MessageBox.Show(Localization.LocalStrs.Str("strCannotAutoplay"));
			}
		}

		/// <summary>
		/// Toggles between paused and playing by stopping or restarting both timers; it has no
		/// effect unless auto play is on.
		/// </summary>
		public void AutoPlay_Pause()
		{
			if (_isautoplay == true)
			{
				if (_autoplayingstate == en_PlayingState.pause)
				{
					_autoPlayTimer.Start();
					_autoCheckTimer.Start();
					_autoplayingstate = en_PlayingState.Play;
				}
				else
				{
					_autoPlayTimer.Stop();
					_autoCheckTimer.Stop();
					_autoplayingstate = en_PlayingState.pause;
				}
			}
		}

		public void AutoPlay_Stop()
		{
			if (_isautoplay == true)
			{
				_autoPlayTimer.Stop();
				_autoCheckTimer.Stop();
				// Stops any ink media, narration audio or video that auto play may have started
				// before the flag is cleared.
				if (_playingState == en_PlayingState.Play || _playingState == en_PlayingState.pause) InkMedia_PlayingStop();
				if (_annoAudio != null && _annoAudio.PlayingState != MediaState.Close) _annoAudio.AStop();
				if (_annoVideo != null) _annoVideo.AStop();
				_isautoplay = false;
			}
		}

		private void Setup_AutoPlayTimer()
		{
			_autoPlayTimer = new DispatcherTimer();
			// A 25 ms tick gives 40 ticks per second, which is why the page interval in
			// _autoPlayTimer_Tick is multiplied by 40.
			_autoPlayTimer.Interval = new TimeSpan(0, 0, 0, 0, 25);
			_autoPlayTimer.Tick += _autoPlayTimer_Tick;

			_autoCheckTimer = new DispatcherTimer();
			// The one-second timer only drives the elapsed-time display.
			_autoCheckTimer.Interval = new TimeSpan(0, 0, 1);
			_autoCheckTimer.Tick += _autoCheckTimer_Tick;
		}

		void _autoCheckTimer_Tick(object sender, EventArgs e)
		{
			_asec++;
			// Seconds roll into minutes and minutes into hours at TPEN_START, and the result is
			// shown as three two-digit fields.
			if (_asec >= TPEN_START)
			{
				_asec = 0;
				_amin++;
				if (_amin >= TPEN_START)
				{
					_amin =0;
					_ahour++;
				}
			}
			AutoPlayTime.Text = _ahour.ToString("D2") + ":" + _amin.ToString("D2") + ":" + _asec.ToString("D2");
		}

		private void _autoPlayTimer_Tick(object sender, EventArgs e)
		{
			// While paused the tick counter does not advance. Once running, it counts even while
			// media plays below, so media time counts toward the page interval.
			if (_autoplayingstate == en_PlayingState.pause) return;
			_autoplay_ticks++;

			// Any ink media playback holds the current page.
			if (_playingState != en_PlayingState.none) return;
			
			// Is Lecture narraion audio being played (i.e. AnnoAudio)
			if (_annoAudio != null && _annoAudio.PlayingState != MediaState.Close)
				return;

			// Once narration audio has closed, its reference is dropped so the next tick can move
			// on.
			_annoAudio = null;
			// A set _annoVideo holds playback on the current page; this method does not clear it.
			if (_annoVideo != null) return;
			_annoVideo = null;

			// In ink-media mode, each page's children are scanned from _autoPlay_Index, and the
			// first ink media, screen audio or screen video found is started. The index is stored
			// as i + 1 so the next scan resumes after it, and the page advance waits until nothing
			// is left to play.
			if (_autoplaytype == en_AutoPlayType.PlayingInkMedia)
			{
				// Play SpeechMedias ......
				if (_autoPlay_Index < PenDoc[curLayerNumber].CurInkPage.Children.Count)
				{
					for (int i = _autoPlay_Index;
						i < PenDoc[curLayerNumber].CurInkPage.Children.Count;
						i++)
					{
						var anno = PenDoc[curLayerNumber].CurInkPage.Children[i];

						if (anno is EasyAnnoInkMedia)
						{
							{
								inkMedia = (EasyAnnoInkMedia) anno;
								InkMedia_PlayingStart();
								_autoPlay_Index = i + 1;

								return;
							}
						}
						else if (anno is EasyAnnoScreenAudio)
						{
							_annoAudio = (EasyAnnoScreenAudio)anno;
							_annoAudio.APlay();
							_autoPlay_Index = i + 1;

							return;
						}
						else if (anno is EasyAnnoScreenVideo)
						{
							_annoVideo = (EasyAnnoScreenVideo)anno;
							_annoVideo.APlay();
							_autoPlay_Index = i + 1;

							return;
						}

					}

					// No more media on this page: the index moves to the end so later ticks skip
					// the scan and fall through to the page timer.
					_autoPlay_Index = PenDoc[curLayerNumber].CurInkPage.Children.Count;
					return;
				}


			}


			// Advances only after _autoplay_Interval × 40 ticks, so an interval of 5 means 200
			// ticks, 5 seconds. An interval of 0, which the configuration stores for PageScroll,
			// allows an advance attempt on every tick.
			if (_autoplay_ticks < (_autoplay_Interval * 40))
				return;

			_autoplay_ticks = 0;
			_autoPlayPageNo++;
			// Past the last page, one-time mode stops and returns to page 0, while loop mode wraps
			// back to page 0 and keeps going.
			if (_autoPlayPageNo >= PenDoc[curLayerNumber].TotalPages)
			{
				if (_autoplayrewind == en_AutoPlayRewind.None)
				{
					AutoPlay_Stop();
					PenDoc[curLayerNumber].GotoPage(0, false);

					AutoPlayPage.Text = PenDoc[curLayerNumber].CurPageNumber + 1 + @"/" + PenDoc[curLayerNumber].TotalPages;
					return;
				}
				else
				{
					_autoPlayPageNo = 0;
				}
			}

			// The flag keeps a page change from starting while another is still rendering; when it
			// is set, this tick is skipped, and because _autoplay_ticks was already reset, the
			// next attempt waits a full interval.
			if (_renderSema == false)
			{
				_renderSema = true;
				PenDoc[curLayerNumber].GotoPage(_autoPlayPageNo, false);
				_autoPlay_Index = 0;

				AutoPlayPage.Text = PenDoc[curLayerNumber].CurPageNumber + 1 + @"/" + PenDoc[curLayerNumber].TotalPages;
				_renderSema = false;
			}
			else
			{
				System.Diagnostics.Debug.WriteLine("$");
			}
		}

		#endregion

		#region Auto Play Menubar & Dialog

		/// <summary>
		/// Switches between one-time and loop playback and updates the button label to match.
		/// </summary>
		private void AutoModeBtn_Click(object sender, RoutedEventArgs e)
		{
			if (_autoplayrewind == en_AutoPlayRewind.None)
			{
				_autoplayrewind = en_AutoPlayRewind.FlushAll;
				AutoModeBtn.Content = "Loop Back";
			}
			else
			{
				_autoplayrewind = en_AutoPlayRewind.None;
				AutoModeBtn.Content = "One Time";
			}
		}

		private void AutoPlayBtn_Click(object sender, RoutedEventArgs e)
		{
			AutoPlay_Start();
		}

		private void AutoPauseBtn_Click(object sender, RoutedEventArgs e)
		{
			AutoPlay_Pause();
		}

		private void AutoStopBtn_Click(object sender, RoutedEventArgs e)
		{
			AutoPlay_Stop();
		}

		/// <summary>
		/// Shows the auto play toolbar, hides the rest of the interface and displays the current
		/// page as a 1-based page number over the total.
		/// </summary>
		private void AutoPageStart_Click(object sender, RoutedEventArgs e)
		{
			spAutoPageToolbar.Visibility = Visibility.Visible;
			Hidden_UI(false);

			AutoPlayPage.Text = PenDoc[curLayerNumber].CurPageNumber + 1 + @"/" + PenDoc[curLayerNumber].TotalPages;
		}

		/// <summary>
		/// Closing the toolbar also stops auto play before the interface is restored.
		/// </summary>
		private void AutoPageClose_Click(object sender, RoutedEventArgs e)
		{
			AutoPlay_Stop();
			spAutoPageToolbar.Visibility = Visibility.Collapsed;
			Visible_UI();
		}

		private void cmAutoPlayConfiguration_Click(object sender, RoutedEventArgs e)
		{
			AutoPlayDialog dlg = new AutoPlayDialog();

			dlg.AutoPlayType = _autoplaytype;
			// A stored interval of 0 is shown in the dialog as 1.
			dlg.TimeInterval = (_autoplay_Interval == 0) ? 1 : _autoplay_Interval;

			dlg.update_dialogbox();

			dlg.Left = ezCenter(dlg);
			dlg.Top = ezTop(dlg);
			dlg.ShowDialog();

			if (dlg.Result)
			{
				_autoplaytype = dlg.AutoPlayType;
				_autoplay_Interval = dlg.TimeInterval;
				// PageScroll forces the interval to 0 whatever was entered, and the chosen type
				// and interval are copied into the configuration dialog's settings.
				if(_autoplaytype == en_AutoPlayType.PageScroll) _autoplay_Interval = 0;
				_configDlg.CNF_AutoPlayType = (int)_autoplaytype;
				_configDlg.CNF_AutoPlayInterval = _autoplay_Interval;
			}

			dlg.Close();
		}

		#endregion

		#region Stop Watch & Yellow Sticker

		/// <summary>
		/// Opens the large stopwatch only when none exists or the previous one is no longer loaded,
		/// which happens after it closes, so at most one is open. It stays on top and is placed by
		/// ezCenter and ezTop.
		/// </summary>
		private void func_LargeStopWatch()
		{
			if (_watchDialog == null || _watchDialog.IsLoaded == false)
			{
				_watchDialog = new StopWatchDialog(this, this.Width, this.Height, true);
				_watchDialog.Topmost = true;
				_watchDialog.Left = ezCenter(_watchDialog);
				_watchDialog.Top = ezTop(_watchDialog);
                _watchDialog.Show();
			}
		}

		/// <summary>
		/// Same as func_LargeStopWatch with the last constructor argument false; the two share
		/// _watchDialog, so either one blocks the other while it is open.
		/// </summary>
		private void func_StopWatch()
		{
			if (_watchDialog == null || _watchDialog.IsLoaded == false)
			{
				_watchDialog = new StopWatchDialog(this, this.Width, this.Height, false);
				_watchDialog.Topmost = true;
				_watchDialog.Left = ezCenter(_watchDialog);
				_watchDialog.Top = ezTop(_watchDialog);
                _watchDialog.Show();
			}
		}

		/// <summary>
		/// Creates a new sticker dialog on each call, fills its MaxTouchDeviceNumber slots with the
		/// command and link type stored in the current layer's document, and shows it modally, so
		/// sticker events arrive while it is open.
		/// </summary>
		private void func_YellowStickerE100()
		{
			_ystickerDialog = new YellowStickerDialog();
			_ystickerDialog.YellowStickerEvent += _ystickerDialog_YellowStickerEvent;

			_ystickerDialog.SetValue(Window.LeftProperty, ezLeft(_ystickerDialog));
			_ystickerDialog.SetValue(Window.TopProperty, ezTop(_ystickerDialog));

			for (int i = 0; i < MaxTouchDeviceNumber; i++)
			{
				string cmd = PenDoc[curLayerNumber].ysticker_Command(i);
				int type = PenDoc[curLayerNumber].ysticker_type(i);
				
				_ystickerDialog.SetCommand(i, cmd);
				_ystickerDialog.SetLinkType(i, type);
				System.Diagnostics.Debug.WriteLine("Load Sticker [" + i.ToString() + "]......> " + cmd + " ...Type ... " + type.ToString());
			}

			_ystickerDialog.ShowDialog();
		}

		private void _ystickerDialog_YellowStickerEvent(YellowStickerEventArgs e)
		{
			System.Diagnostics.Debug.WriteLine("YellowSticker Dialog-->" + e.MenuCommand);

			// DefaultSetting saves every slot back to the document. DefaultSettingRecall does
			// nothing here. Perform runs a single sticker.
			switch (e.MenuCommand)
			{
				case YellowStickerCmd.DefaultSetting:
					for (int i = 0; i < MaxTouchDeviceNumber; i++)
					{
						var cmd = _ystickerDialog.GetCommand(i);
						int type = _ystickerDialog.GetLinkType(i);
						PenDoc[curLayerNumber].ysticker_Command(i, cmd);
						PenDoc[curLayerNumber].ysticker_type(i, type);
						System.Diagnostics.Debug.WriteLine("Save Sticker [" + i.ToString() + "]......> " + cmd + " ...Type ... " + type.ToString());
					}
					break;

				case YellowStickerCmd.DefaultSettingRecall:
					break;

				case YellowStickerCmd.Perform:
					// StickerNo counts from 1 while slots count from 0, so sticker 1 reads slot 0
					// and is dispatched as slot 0.
					var commands = _ystickerDialog.GetCommand(e.StickerNo - 1);
					int stickertype = _ystickerDialog.GetLinkType(e.StickerNo - 1);
					System.Diagnostics.Debug.WriteLine("Do Sticker [" + e.StickerNo.ToString() + "]......> " + commands + " ...Type ... " + stickertype.ToString());
					PenDoc[curLayerNumber].YellowSticker_Dispatcher(e.StickerNo - 1, commands, stickertype);
					break;
			}
		}

		#endregion

	}
}
