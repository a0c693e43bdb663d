using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;

namespace EasyUIControl
{
    public static class WPFBitmap
    {
        /// <summary>
        /// Converts through an in-memory PNG. Returns null on any failure, including a null bitmap
        /// or no running Application. Off the UI thread, decoding runs on the application
        /// dispatcher.
        /// </summary>
        public static BitmapSource CreateBitmapSourceFromBitmap(System.Drawing.Bitmap bitmap)
        {
            try
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    bitmap.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
                    memoryStream.Seek(0, SeekOrigin.Begin);

                    if (InvokeRequired)
                        return (BitmapSource)Application.Current.Dispatcher.Invoke(new Func<Stream, BitmapSource>(CreateBitmapSourceFromBitmap), System.Windows.Threading.DispatcherPriority.Normal, memoryStream);
                    else
                        return CreateBitmapSourceFromBitmap(memoryStream);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static bool InvokeRequired
        {
            get
            {
                return (System.Windows.Threading.Dispatcher.CurrentDispatcher != Application.Current.Dispatcher);
            }
        }

        // Returns a BitmapSource for the given Stream.
        private static BitmapSource CreateBitmapSourceFromBitmap(Stream stream)
        {
            // OnLoad reads all pixels now, so the result outlives the stream that the using block
            // disposes.
            BitmapDecoder bitmapDecoder = BitmapDecoder.Create(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);

            // Single throws unless there is exactly one frame; a PNG saved from a Bitmap has one.
            var readOnlySourceFrame = bitmapDecoder.Frames.Single();
            WriteableBitmap writeable = new WriteableBitmap(readOnlySourceFrame);

            // Frozen so it can be used from threads other than the one that created it.
            writeable.Freeze();
            return writeable;
        }
    }
}
