// Stand-in for mp3_stream.exe, the MP3 recording tool that HiClass starts (MainWindow.AudioRecord.cs)
// and that is not in the tree. It has no sound card to read: it offers one stand-in device with one
// line, and a recording writes a silent MP3 (MPEG-1 Layer III, mono) named music.mp3 in the working
// directory, as long as the recording runs, until it reads "quit!" on standard input.
//   mp3_stream -devices                 lists the capture devices, one a line
//   mp3_stream -device="name"           lists the lines of that device, one a line
//   mp3_stream -device="name" -line="line" -v=volume -br=kbps -sr=hz   records
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace mp3_stream
{
    internal static class Program
    {
        private const string Device = "Stand-in silent device";
        private const string Line = "Stand-in silent line";
        private static readonly int[] Bitrates = { 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320 };
        private static readonly int[] SampleRates = { 44100, 48000, 32000 };

        private static int Main(string[] args)
        {
            Dictionary<string, string> options = new Dictionary<string, string>();
            foreach (string arg in args)
            {
                int eq = arg.IndexOf('=');
                if (eq < 0) options[arg] = "";
                else options[arg.Substring(0, eq)] = arg.Substring(eq + 1).Trim('"');
            }

            if (options.ContainsKey("-devices"))
            {
                Console.WriteLine(Device);
                return 0;
            }
            string device;
            if (!options.TryGetValue("-device", out device)) return 1;
            if (!options.ContainsKey("-line"))
            {
                if (device == Device) Console.WriteLine(Line);
                return 0;
            }
            Record(Number(options, "-br", 128), Number(options, "-sr", 32000));
            return 0;
        }

        private static int Number(Dictionary<string, string> options, string key, int fallback)
        {
            string text;
            int value;
            if (options.TryGetValue(key, out text) && int.TryParse(text, out value)) return value;
            return fallback;
        }

        private static void Record(int kbps, int sampleRate)
        {
            int brIndex = Array.IndexOf(Bitrates, kbps);
            if (brIndex <= 0) { brIndex = 9; kbps = 128; }
            int srIndex = Array.IndexOf(SampleRates, sampleRate);
            if (srIndex < 0) { srIndex = 2; sampleRate = 32000; }

            ManualResetEventSlim quit = new ManualResetEventSlim(false);
            Thread reader = new Thread(() =>
            {
                string input;
                while ((input = Console.In.ReadLine()) != null && input.Trim() != "quit!") { }
                quit.Set();
            });
            reader.IsBackground = true;
            reader.Start();

            // Each frame holds 1152 samples; the frames written follow the time elapsed.
            Stopwatch clock = Stopwatch.StartNew();
            long frames = 0;
            int remainder = 0;
            using (FileStream mp3 = new FileStream("music.mp3", FileMode.Create, FileAccess.Write))
            {
                bool stopping = false;
                while (true)
                {
                    stopping = quit.Wait(100);
                    long due = clock.ElapsedMilliseconds * sampleRate / (1152L * 1000L);
                    for (; frames < due; frames++)
                        mp3.Write(SilentFrame(brIndex, kbps, srIndex, sampleRate, ref remainder));
                    if (stopping) break;
                }
            }
        }

        /// <summary>
        /// One MPEG-1 Layer III mono frame whose side information is all zero, which decodes to
        /// silence. Frames are 144 * bitrate / samplerate bytes, one byte longer (padding bit) as
        /// often as the remainder needs.
        /// </summary>
        private static byte[] SilentFrame(int brIndex, int kbps, int srIndex, int sampleRate, ref int remainder)
        {
            int size = 144 * kbps * 1000 / sampleRate;
            remainder += 144 * kbps * 1000 % sampleRate;
            int padding = 0;
            if (remainder >= sampleRate)
            {
                remainder -= sampleRate;
                padding = 1;
            }
            byte[] frame = new byte[size + padding];
            frame[0] = 0xFF;
            frame[1] = 0xFB;
            frame[2] = (byte)((brIndex << 4) | (srIndex << 2) | (padding << 1));
            frame[3] = 0xC0;
            return frame;
        }
    }
}
