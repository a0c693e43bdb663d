/*
 * Packs a named packet into bytes and parses it back. The layout is a 4-byte length, 1 type byte,
 * 1 name-length byte, the UTF-8 name, a 4-byte body length, then the body: UTF-8 text for Text
 * packets, raw bytes for every other type. get_SizeOfTokenInPacket checks a received header and
 * gives the size of the whole packet. All integers go through BitConverter, so both ends use the
 * machine's byte order.
 */
using System;
using System.Collections.Generic;

using System.Text;
using System.Net.Sockets;

namespace HiClass
{
    public class TabPacketToken
    {
        /// <summary>
        /// 1024 * 375 = 384,000 bytes. get_SizeOfTokenInPacket rejects length fields at or above
        /// this value.
        /// </summary>
        public const int MAX_PACKETSIZE = 1024 * (375);

        public int pktLength { get; set; }
        public enTabPacketType pktType { get; set; }
        public string pktName { get; set; }
        public string pktMessage { get; set; }
        public byte[] pktBinary { get; set; }

        /// <summary>
        /// After pktDecoding, holds the number of bytes read, counted from mOffset rather than from
        /// the start of the array.
        /// </summary>
        public int bytePointer = 0;

        public TabPacketToken(enTabPacketType type)
        {
            this.pktType = type;
            this.pktName = null;
            this.pktMessage = null;
            this.pktBinary = null;
            this.bytePointer = 0;
        }
        
        /// <summary>
        /// Requires at least 10 bytes after mOffset, the size of a packet with an empty name and
        /// body. pktLength is stored but not compared with the real sizes. Returns false when the
        /// name or the body would run past the end of data.
        /// </summary>
        public bool pktDecoding(byte[] data, int mOffset)
        {
            if (data == null || mOffset < 0 || data.Length - mOffset < 10)
                return false;

            this.pktLength = BitConverter.ToInt32(data, mOffset); this.bytePointer = 4;

            this.pktType = (enTabPacketType)data[mOffset + 4]; this.bytePointer++;

            int name_len = data[mOffset + 5]; this.bytePointer++;
            if (name_len > data.Length - mOffset - 10)
                return false;
            if (name_len > 0)
            {
                this.pktName = Encoding.UTF8.GetString(data, mOffset + 6, name_len);
                this.bytePointer += name_len;
            }
            else
                this.pktName = null;

            // The body length sits right after the name, at mOffset + 6 + name_len. The body
            // itself starts 4 bytes later, at mOffset + 10 + name_len.
            int body_len = BitConverter.ToInt32(data, mOffset + name_len + 6); this.bytePointer += 4;
            if (body_len > data.Length - mOffset - 10 - name_len)
                return false;
            if (pktType == enTabPacketType.Text)
            {
                if (body_len > 0)
                {
                    this.pktMessage = Encoding.UTF8.GetString(data, mOffset + 10 + name_len, body_len);
                    this.bytePointer += body_len;
                }
                else
                    this.pktMessage = null;
            }
            else
            {
                if (body_len > 0)
                {
                    this.pktBinary = new byte[body_len];
                    Array.Copy(data, mOffset + 10 + name_len, this.pktBinary, 0, body_len);
                    this.bytePointer += body_len;
                }
                else
                    this.pktMessage = null;
            }

            return true;
        }

        /// <summary>
        /// Builds the packet in layout order, then inserts the length prefix last, so the prefix
        /// counts every byte after itself. Example: name "ab" with Text "hi" gives type, 2, 'a',
        /// 'b', a 4-byte 2, 'h', 'i', which is 10 bytes; with the prefix 10 the result is 14 bytes.
        /// </summary>
        public byte[] pktEncoding()
        {
            List<byte> list = new List<byte>();

            list.Add((byte)this.pktType);

            byte name_len = 0;
            // The cast keeps only the low 8 bits, so a name must fit in 255 UTF-8 bytes for the
            // length byte to match what follows.
            if (this.pktName != null) name_len = (byte)Encoding.UTF8.GetByteCount(this.pktName);
            list.Add(name_len);

            if (this.pktName != null) list.AddRange(Encoding.UTF8.GetBytes(this.pktName));

            if (this.pktType == enTabPacketType.Text)
            {
                if (this.pktMessage != null) list.AddRange(BitConverter.GetBytes(Encoding.UTF8.GetByteCount(this.pktMessage))); else list.AddRange(BitConverter.GetBytes(0));
                if (this.pktMessage != null) list.AddRange(Encoding.UTF8.GetBytes(this.pktMessage));
            }
            else
            {
                if (this.pktBinary != null) list.AddRange(BitConverter.GetBytes(this.pktBinary.Length)); else list.AddRange(BitConverter.GetBytes(0));
                if (this.pktBinary != null) list.AddRange(this.pktBinary);
            }
                    
            // Header...
            list.InsertRange(0, BitConverter.GetBytes(list.Count));            

            return list.ToArray();
        }

        /// <summary>
        /// Reads bytes 0 to 4, so data must hold at least five bytes. Returns -1 for a negative
        /// length, a length of 384,000 or more, or a type byte other than 0 or 1, since the 0xFE
        /// mask clears only the lowest bit. Otherwise returns the length plus 4 for the prefix; for
        /// the 14-byte example that is 10 + 4 = 14.
        /// </summary>
        public static int get_SizeOfTokenInPacket(byte[] data, int recvCount)
        {
            int total_size = BitConverter.ToInt32(data, 0);
            if (total_size < 0 || total_size >= MAX_PACKETSIZE)
                return (-1);

            int _type = (data[4] & 0xFE);        // 1111111x
            if (_type > 0)
                return (-1);

            return total_size + 4;
        }
    }
}
