using System;
using System.Linq;
using HiClass;
using Xunit;

namespace HiClass.Tests.HiClassPart
{
    public class TabPacketTokenTests
    {
        [Fact]
        public void Text_RoundTrip_GivesSameTokenAndConsumesWholePacket()
        {
            TabPacketToken sent = new TabPacketToken(enTabPacketType.Text) { pktName = "교실", pktMessage = "héllo, world" };
            byte[] data = sent.pktEncoding();

            TabPacketToken got = new TabPacketToken(enTabPacketType.Binary);
            Assert.True(got.pktDecoding(data, 0));
            Assert.Equal(enTabPacketType.Text, got.pktType);
            Assert.Equal("교실", got.pktName);
            Assert.Equal("héllo, world", got.pktMessage);
            Assert.Equal(data.Length - 4, got.pktLength);
            Assert.Equal(data.Length, got.bytePointer);
            Assert.Equal(data.Length, TabPacketToken.get_SizeOfTokenInPacket(data, data.Length));
        }

        [Fact]
        public void Binary_RoundTrip_AtOffset_KeepsBody()
        {
            byte[] body = { 0, 1, 2, 250, 255 };
            byte[] packet = new TabPacketToken(enTabPacketType.Binary) { pktBinary = body }.pktEncoding();
            byte[] data = new byte[] { 9, 9, 9 }.Concat(packet).ToArray();

            TabPacketToken got = new TabPacketToken(enTabPacketType.Text);
            Assert.True(got.pktDecoding(data, 3));
            Assert.Equal(enTabPacketType.Binary, got.pktType);
            Assert.Null(got.pktName);
            Assert.Equal(body, got.pktBinary);
            Assert.Equal(packet.Length, got.bytePointer);
        }

        [Fact]
        public void Decoding_RefusesWhatDoesNotHoldAWholePacket()
        {
            byte[] data = new TabPacketToken(enTabPacketType.Text) { pktName = "ab", pktMessage = "xyz" }.pktEncoding();
            TabPacketToken token = new TabPacketToken(enTabPacketType.Text);

            Assert.Equal(15, data.Length);
            Assert.False(token.pktDecoding(null, 0));
            Assert.False(token.pktDecoding(data, -1));
            Assert.False(token.pktDecoding(data, 6));                     // 9 bytes left, 10 needed
            Assert.False(token.pktDecoding(data.Take(14).ToArray(), 0));  // body one byte short
            byte[] longName = (byte[])data.Clone();
            longName[5] = 6;                                              // name runs past the data
            Assert.False(token.pktDecoding(longName, 0));
        }

        [Fact]
        public void SizeOfToken_RefusesBadHeaders()
        {
            byte[] data = new TabPacketToken(enTabPacketType.Text) { pktMessage = "a" }.pktEncoding();

            byte[] badType = (byte[])data.Clone();
            badType[4] = 2;
            Assert.Equal(-1, TabPacketToken.get_SizeOfTokenInPacket(badType, badType.Length));

            byte[] tooLong = (byte[])data.Clone();
            BitConverter.GetBytes(TabPacketToken.MAX_PACKETSIZE).CopyTo(tooLong, 0);
            Assert.Equal(-1, TabPacketToken.get_SizeOfTokenInPacket(tooLong, tooLong.Length));

            byte[] negative = (byte[])data.Clone();
            BitConverter.GetBytes(-1).CopyTo(negative, 0);
            Assert.Equal(-1, TabPacketToken.get_SizeOfTokenInPacket(negative, negative.Length));
        }
    }
}
