// Stand-in for the PenCam recorder, the separate screen/webcam recording program that HiClass
// starts and drives over a named pipe (MainWindow.PeersPipes.cs). The recorder itself is not in
// the tree. This stand-in connects to the pipe named by its argument, reads the commands (008's
// enPipePenCamCmd numbers, one "cmd|number|text|number" line each), logs them, keeps the recording
// state they set and answers it (RecordState / PollResponse); it records nothing.
using System;
using System.IO;
using System.IO.Pipes;
using PencamOnAir;

namespace PencamPipePeer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Pencam <pipe name>");
                return 1;
            }
            using NamedPipeClientStream pipe = new NamedPipeClientStream(".", args[0], PipeDirection.InOut);
            pipe.Connect(10000);
            StreamReader reader = new StreamReader(pipe);
            StreamWriter writer = new StreamWriter(pipe) { AutoFlush = true };

            int state = 0; // 0 stopped, 1 recording, 2 paused
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string[] fields = line.Split('|');
                if (fields.Length < 4 || !int.TryParse(fields[0], out int code))
                {
                    Console.Error.WriteLine("bad command: " + line);
                    continue;
                }
                enPipePenCamCmd cmd = (enPipePenCamCmd)code;
                Console.WriteLine(cmd + " " + fields[1] + " " + fields[2] + " " + fields[3]);
                switch (cmd)
                {
                    case enPipePenCamCmd.Exit:
                        return 0;
                    case enPipePenCamCmd.StartRecording:
                        state = 1;
                        break;
                    case enPipePenCamCmd.PauseRecording:
                        if (state == 1) state = 2;
                        break;
                    case enPipePenCamCmd.StopRecording:
                        state = 0;
                        break;
                    case enPipePenCamCmd.Poll:
                        writer.WriteLine((int)enPipePenCamCmd.PollResponse + "|" + state + "|poll|0");
                        continue;
                    case enPipePenCamCmd.RecordState:
                        break;
                    default:
                        continue;
                }
                writer.WriteLine((int)enPipePenCamCmd.RecordState + "|" + state + "|state|0");
            }
            return 0;
        }
    }
}
