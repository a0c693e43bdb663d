using System;
using System.Windows.Input;

namespace HiClass
{
    public partial class MainWindow
    {
        #region << HiClass token codec >>
        /// <summary>
        /// Every token starts with the same 3 bytes: [0] the enTokenCMD, [1] the group id, [2] the
        /// pen id (one byte each, so ids above 255 wrap). The body that follows depends on the
        /// command's shape, and every number is little-endian as BitConverter writes it on x86:
        ///   Command : nothing                                              3 bytes
        ///   1Byte   : BYTE1                                                4 bytes
        ///   3Byte   : BYTE1 BYTE2 BYTE3                                    6 bytes
        ///   1Point  : X, Y (double) and PressureFactor (float)            23 bytes
        ///   2Point  : the first point, then the second, as in 1Point      43 bytes
        ///   2Double : DOUBLE1, DOUBLE2 (double)                           19 bytes
        ///   Binary  : a 4-byte number, then the data bytes           7 + data bytes
        /// The decoders read a token of the same shape back into a HiClassToken. The .idf ink
        /// records and the packets sent to peers both carry these bytes.
        /// </summary>
        private const int TOKEN_HEADER = 3;
        private const int TOKEN_POINT = 20;

        private static byte[] encode_Header(enTokenCMD cmd, int groupid, int penid, int bodyLength)
        {
            byte[] buffer = new byte[TOKEN_HEADER + bodyLength];
            buffer[0] = (byte)cmd;
            buffer[1] = (byte)groupid;
            buffer[2] = (byte)penid;
            return buffer;
        }

        private static void encode_Point(byte[] buffer, int offset, StylusPoint pt)
        {
            Array.Copy(BitConverter.GetBytes(pt.X), 0, buffer, offset, 8);
            Array.Copy(BitConverter.GetBytes(pt.Y), 0, buffer, offset + 8, 8);
            Array.Copy(BitConverter.GetBytes(pt.PressureFactor), 0, buffer, offset + 16, 4);
        }

        private static HiClassToken decode_Header(byte[] rawdata)
        {
            HiClassToken token = new HiClassToken((enTokenCMD)rawdata[0]);
            token.GROUPID = rawdata[1];
            token.PENID = rawdata[2];
            return token;
        }

        private static StylusPoint decode_Point(byte[] rawdata, int offset)
        {
            return new StylusPoint(BitConverter.ToDouble(rawdata, offset), BitConverter.ToDouble(rawdata, offset + 8), BitConverter.ToSingle(rawdata, offset + 16));
        }

        private static byte[] encode_Command(enTokenCMD cmd, int groupid, int penid)
        {
            return encode_Header(cmd, groupid, penid, 0);
        }

        private static byte[] encode_1Byte(enTokenCMD cmd, int groupid, int penid, byte byte1)
        {
            byte[] buffer = encode_Header(cmd, groupid, penid, 1);
            buffer[TOKEN_HEADER] = byte1;
            return buffer;
        }

        private static byte[] encode_3Byte(enTokenCMD cmd, int groupid, int penid, byte byte1, byte byte2, byte byte3)
        {
            byte[] buffer = encode_Header(cmd, groupid, penid, 3);
            buffer[TOKEN_HEADER] = byte1;
            buffer[TOKEN_HEADER + 1] = byte2;
            buffer[TOKEN_HEADER + 2] = byte3;
            return buffer;
        }

        private static byte[] encode_1Point(enTokenCMD cmd, int groupid, int penid, StylusPoint spt)
        {
            byte[] buffer = encode_Header(cmd, groupid, penid, TOKEN_POINT);
            encode_Point(buffer, TOKEN_HEADER, spt);
            return buffer;
        }

        private static byte[] encode_2Point(enTokenCMD cmd, int groupid, int penid, StylusPoint spt, StylusPoint ept)
        {
            byte[] buffer = encode_Header(cmd, groupid, penid, TOKEN_POINT * 2);
            encode_Point(buffer, TOKEN_HEADER, spt);
            encode_Point(buffer, TOKEN_HEADER + TOKEN_POINT, ept);
            return buffer;
        }

        private static byte[] encode_2Double(enTokenCMD cmd, int groupid, int penid, double double1, double double2)
        {
            byte[] buffer = encode_Header(cmd, groupid, penid, 16);
            Array.Copy(BitConverter.GetBytes(double1), 0, buffer, TOKEN_HEADER, 8);
            Array.Copy(BitConverter.GetBytes(double2), 0, buffer, TOKEN_HEADER + 8, 8);
            return buffer;
        }

        /// <summary>
        /// Page images, page strokes and pushed screens: the number is the page the data belongs
        /// to.
        /// </summary>
        private static byte[] encode_Binary(enTokenCMD cmd, int groupid, int penid, int number, byte[] data)
        {
            byte[] buffer = encode_Header(cmd, groupid, penid, 4 + data.Length);
            Array.Copy(BitConverter.GetBytes(number), 0, buffer, TOKEN_HEADER, 4);
            Array.Copy(data, 0, buffer, TOKEN_HEADER + 4, data.Length);
            return buffer;
        }

        private static HiClassToken decode_1Byte(byte[] rawdata)
        {
            HiClassToken token = decode_Header(rawdata);
            token.BYTE1 = rawdata[TOKEN_HEADER];
            return token;
        }

        private static HiClassToken decode_3Byte(byte[] rawdata)
        {
            HiClassToken token = decode_Header(rawdata);
            token.BYTE1 = rawdata[TOKEN_HEADER];
            token.BYTE2 = rawdata[TOKEN_HEADER + 1];
            token.BYTE3 = rawdata[TOKEN_HEADER + 2];
            return token;
        }

        private static HiClassToken decode_1Point(byte[] rawdata)
        {
            HiClassToken token = decode_Header(rawdata);
            token.SPT = decode_Point(rawdata, TOKEN_HEADER);
            return token;
        }

        private static HiClassToken decode_2Point(byte[] rawdata)
        {
            HiClassToken token = decode_Header(rawdata);
            token.SPT = decode_Point(rawdata, TOKEN_HEADER);
            token.EPT = decode_Point(rawdata, TOKEN_HEADER + TOKEN_POINT);
            return token;
        }

        private static HiClassToken decode_2Double(byte[] rawdata)
        {
            HiClassToken token = decode_Header(rawdata);
            token.DOUBLE1 = BitConverter.ToDouble(rawdata, TOKEN_HEADER);
            token.DOUBLE2 = BitConverter.ToDouble(rawdata, TOKEN_HEADER + 8);
            return token;
        }
        #endregion
    }
}
