// Stand-in for the class server, the message broker (collabo and virtual-class servers, named
// after RabbitMQ in HiClass's code) through which HiClass screens, virtual-class members and
// student tablets exchange HiClass tokens. The server is not in the tree. This stand-in listens on
// TCP (port from its argument, 8000 by default, the configured server port), reads HiClass's
// TabPacketToken frames (int32 length, type byte, name length byte, UTF-8 room name, int32 body
// length, body = one HiClass token), logs each token's command byte and hands the frame on to the
// other clients of the same room.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace HiClassTokenBroker
{
    internal static class Program
    {
        private static readonly Dictionary<NetworkStream, string> clients = new Dictionary<NetworkStream, string>();

        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8000;
            TcpListener listener = new TcpListener(IPAddress.Any, port);
            listener.Start();
            Console.WriteLine("class server stand-in on port " + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            lock (clients) clients[stream] = null;
            try
            {
                byte[] length = new byte[4];
                while (true)
                {
                    stream.ReadExactly(length);
                    byte[] frame = new byte[4 + BitConverter.ToInt32(length, 0)];
                    length.CopyTo(frame, 0);
                    stream.ReadExactly(frame, 4, frame.Length - 4);

                    int nameLength = frame[5];
                    string room = Encoding.UTF8.GetString(frame, 6, nameLength);
                    int body = 10 + nameLength;
                    Console.WriteLine("[" + room + "] token " + (frame.Length > body ? frame[body].ToString() : "-") + ", " + (frame.Length - body) + " bytes");

                    lock (clients)
                    {
                        clients[stream] = room;
                        foreach (KeyValuePair<NetworkStream, string> other in clients)
                        {
                            if (other.Key == stream || other.Value != room) continue;
                            try { other.Key.Write(frame, 0, frame.Length); }
                            catch (IOException) { }
                        }
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is ArgumentException)
            {
                // The client left, or sent a frame that is no TabPacketToken: it is dropped.
                Console.WriteLine("client gone: " + e.Message);
            }
            finally
            {
                lock (clients) clients.Remove(stream);
                client.Close();
            }
        }
    }
}
