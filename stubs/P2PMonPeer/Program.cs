// Stand-in for the P2P monitor, the separate program that shows remote screens over the HiClass
// window and that HiClass starts and drives over a named pipe (MainWindow.PeersPipes.cs). The
// monitor itself is not in the tree. This stand-in connects to the pipe named by its argument,
// reads the commands (009's enPipeP2PMonCmd numbers, "cmd|value|value..." lines), keeps the place
// and screen they set and logs them; it shows no screen.
using System;
using System.IO;
using System.IO.Pipes;
using System.Linq;

namespace P2PMonPeer
{
    internal static class Program
    {
        // enPipeP2PMonCmd: Exit = 0, Move = 1, Topmost = 2, SetScreen = 11.
        private const int Exit = 0, Move = 1, Topmost = 2, SetScreen = 11;

        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: P2PMonitor <pipe name>");
                return 1;
            }
            using NamedPipeClientStream pipe = new NamedPipeClientStream(".", args[0], PipeDirection.InOut);
            pipe.Connect(10000);
            StreamReader reader = new StreamReader(pipe);

            int[] place = new int[2], screen = new int[4];
            bool topmost = false;
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                int[] values;
                try { values = line.Split('|').Select(int.Parse).ToArray(); }
                catch (FormatException) { Console.Error.WriteLine("bad command: " + line); continue; }

                switch (values[0])
                {
                    case Exit: return 0;
                    case Move when values.Length >= 3: Array.Copy(values, 1, place, 0, 2); break;
                    case Topmost when values.Length >= 2: topmost = values[1] != 0; break;
                    case SetScreen when values.Length >= 5: Array.Copy(values, 1, screen, 0, 4); break;
                }
                Console.WriteLine("command " + line + " -> at " + place[0] + "," + place[1] + (topmost ? " topmost" : "")
                    + " over screen " + string.Join(",", screen));
            }
            return 0;
        }
    }
}
