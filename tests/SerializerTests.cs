/*
 * Checks the SerializeOutputStream and SerializeInputStream primitives, their byte layout and
 * end-of-buffer errors, TcpPackage framing and ErrorDict lookups. Written runs a write action on a
 * 64-byte buffer and returns an input stream over just the bytes written, with their count.
 */
using System.Linq;
using global;
using packet;
using Xunit;

public class SerializerTests
{
    private static SerializeInputStream Written(System.Action<SerializeOutputStream> write, out int length)
    {
        byte[] buf = new byte[64];
        SerializeOutputStream output = new SerializeOutputStream(buf);
        write(output);
        length = output.getOffset();
        return new SerializeInputStream(buf, 0, length);
    }

    [Fact]
    public void VarintsStringsIntegersAndDoublesReadBackInOrder()
    {
        int length;
        SerializeInputStream input = Written(o =>
        {
            o.writeVarInt32(300);
            o.writeString("ab");
            o.writeInt32(0x12345678);
            o.writeInt16(-2);
            o.writedouble(1.5);
            o.writeVarInt64(1L << 40);
            // Negative varints must round-trip as well as positive ones.
            o.writeVarInt32(-2);
            o.writeVarInt64(-3L);
        }, out length);

        Assert.Equal(300, input.readVarInt32());
        Assert.Equal("ab", input.readString());
        Assert.Equal(0x12345678, input.readInt32());
        Assert.Equal(-2, input.readInt16());
        Assert.Equal(1.5, input.readdouble());
        Assert.Equal(1L << 40, input.readVarInt64());
        Assert.Equal(-2, input.readVarInt32());
        Assert.Equal(-3L, input.readVarInt64());
        Assert.True(input.isFinish());
    }

    [Fact]
    public void WireLayoutIsLittleEndianWithCountedStrings()
    {
        int length;
        SerializeInputStream input = Written(o => { o.writeVarInt32(300); o.writeInt32(1); o.writeString("ab"); }, out length);
        // In varint form, 300's low seven bits 0x2C plus the continuation bit give 0xAC, and 300
        // >> 7 = 2 gives 0x02; int 1 takes four bytes, low first; the string is its count 2, its
        // bytes, then a 0.
        Assert.Equal(new byte[] { 0xAC, 0x02, 1, 0, 0, 0, 2, (byte)'a', (byte)'b', 0 }, input.getBuffer().Take(length));
    }

    [Fact]
    public void ReadingPastTheEndThrows()
    {
        SerializeInputStream input = new SerializeInputStream(new byte[] { 1, 2, 3 }, 0, 3);
        // Three bytes cannot hold an int32.
        Assert.Throws<SerializeInputStream.DeserializeException>(() => input.readInt32());
        SerializeInputStream shortString = new SerializeInputStream(new byte[] { 5, (byte)'a' }, 0, 2);
        // The count says 5 but only one byte follows.
        Assert.Throws<SerializeInputStream.DeserializeException>(() => shortString.readString());
    }

    [Fact]
    public void TcpPackagePrefixesTheBodyLengthAndGrowsPastTenKilobytes()
    {
        ByteBuffer small = TcpPackage.getPacket(new KeepAlivePacket());
        Assert.Equal(8, small.remaining());
        // The first four bytes hold the body length, 4, little-endian, so the frame is 8 bytes in
        // all.
        Assert.Equal(new byte[] { 4, 0, 0, 0, 0x1C, 0x10, 0, 0 }, small.array().Take(8));

        string big = new string('x', 15000);
        // A 15000-character message will not fit in 10 KB, so the packet buffer must grow; the
        // prefix still equals the total less its own four bytes.
        ByteBuffer grown = TcpPackage.getPacket(new CounterBrocastMsgPacket(1, big));
        SerializeInputStream input = new SerializeInputStream(grown.array(), 0, grown.remaining());
        Assert.Equal(grown.remaining() - 4, input.readInt32());
        // readFrom starts at offset 0, so it reads the frame from its first byte, prefix included.
        input.setOffset(0);
        CounterBrocastMsgPacket back = new CounterBrocastMsgPacket();
        back.readFrom(input);
        Assert.Equal(big, back.brocastMsg);
    }

    [Fact]
    public void ErrorDictGivesTextInBothLanguagesAndEmptyForUnknownCodes()
    {
        Assert.Equal("用户已经登录", ErrorDict.error_string(ErrorDict.CMD_USER_ALREADY_LOGIN, LANG.L_CHINESE));
        Assert.False(string.IsNullOrEmpty(ErrorDict.error_string(ErrorDict.CMD_PASSWORD_IS_INCORRECT, LANG.L_ENGLISH)));
        // An unknown code yields an empty string, not null.
        Assert.Equal(string.Empty, ErrorDict.error_string(999, LANG.L_CHINESE));
    }
}
