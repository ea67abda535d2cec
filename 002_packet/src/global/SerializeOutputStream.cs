/*
 * Serialises values into a caller-supplied byte array at a running offset. Fixed-size integers are
 * written little-endian, and variable-length integers seven bits per byte, with the top bit set
 * while more bytes follow. Strings and ByteBuffers are written as a varint length followed by
 * their bytes. Every write goes through writeRawByte or writeRawBytes, which throw
 * SerializeException instead of writing past the array's end, so a caller can catch it and retry
 * with a larger array. write_end then stores the body length in the first four bytes.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace global
{
    public class SerializeOutputStream
    {
        /// <summary>
        /// Leaves the buffer unset, so reset(Byte[]) must supply one before any write.
        /// </summary>
        public SerializeOutputStream() { }

        public SerializeOutputStream(Byte[] buffer)
        {
            buf = buffer;
            offset = 0;
        }

        public void reset(Byte[] buffer)
        {
            buf = buffer;
            offset = 0;
        }

        /// <summary>
        /// Rewinds to the start but keeps the same array, so later writes overwrite the old bytes.
        /// </summary>
        public void reset()
        {
            offset = 0;
        }

        public int getOffset()
        {
            return offset;
        }

        /// <summary>
        /// Writes offset minus 4 as a little-endian 32-bit length into bytes 0 to 3 without moving
        /// offset, so the first four bytes must have been reserved beforehand; for example, offset
        /// 14 gives length 10, stored as 0A 00 00 00.
        /// </summary>
        public void write_end()
        {
            int loc = 0;

            int length = offset - 4;

            buf[loc++] = (Byte)(length & 0xFF);
            buf[loc++] = (Byte)((length >> 8) & 0xFF);
            buf[loc++] = (Byte)((length >> 16) & 0xFF);
            buf[loc++] = (Byte)((length >> 24) & 0xFF);
        }

        public void writeBool(Boolean value)
        {
            writeRawByte(value ? 1 : 0);
        }

        /// <summary>
        /// Keeps only the low eight bits, so 300 is written as 0x2C.
        /// </summary>
        public void writeInt8(int value)
        {
            writeInt8((Byte)value);
        }

        public void writeInt8(Byte value)
        {
            writeRawByte(value);
        }

        public void writeInt16(int value)
        {
            writeInt16((Int16)value);
        }

        public void writeInt16(Int16 value)
        {
            writeRawLittleEndian16(value);
        }

        public void writeInt32(int value)
        {
            writeRawLittleEndian32(value);
        }

        public void writeInt64(Int64 value)
        {
            writeRawLittleEndian64(value);
        }

        public void writedouble(double value)
        {
            // BitConverter follows the machine's byte order, so the eight bytes are little-endian
            // only on little-endian hosts.
            Byte[] bytes = System.BitConverter.GetBytes(value);

            for (int i = 0; i < bytes.Count(); i++)
            {
                writeRawByte(bytes[i]);
            }
        }

        public void writefloat(float value)
        {
            // Four bytes, as readfloat takes them.
            writeRawBytes(BitConverter.GetBytes(value));

        }

        public void writeVarInt32(int value)
        {
            writeRawVarint32(value);
        }

        public void writeVarInt64(Int64 value)
        {
            writeRawVarint64(value);
        }

        public void writeString(String value)
        {
            // Code page 65001 is UTF-8, so the length prefix counts encoded bytes, not characters.
            Encoding encode = Encoding.GetEncoding(65001);
            Byte[] bytes = encode.GetBytes(value);

            writeRawVarint32(bytes.Count());
            writeRawBytes(bytes);

            // A zero byte follows the text and is not counted in the length, so "ab" becomes 02 61
            // 62 00.
            writeRawByte(0);
        }

        public void writeByteBuffer(ByteBuffer value)
        {
            // Writes remaining() as a varint, then that many bytes of the backing array starting
            // at position().
            writeRawVarint32(value.remaining());
            writeRawBytes(value.array(), value.position(), value.remaining());
        }

        public void writeShallowByteBuffer(ByteBuffer value)
        {
            // Writes the same bytes as writeByteBuffer.
            writeRawVarint32(value.remaining());
            writeRawBytes(value.array(), value.position(), value.remaining());
        }

        private void writeRawLittleEndian16(Int16 value)
        {
            writeRawByte(value & 0xFF);
            writeRawByte((value >> 8) & 0xFF);
        }

        private void writeRawLittleEndian32(int value)
        {
            writeRawByte(value & 0xFF);
            writeRawByte((value >> 8) & 0xFF);
            writeRawByte((value >> 16) & 0xFF);
            writeRawByte((value >> 24) & 0xFF);
        }

        private void writeRawLittleEndian64(Int64 value)
        {
            writeRawByte((int)value & 0xFF);
            writeRawByte((int)(value >> 8) & 0xFF);
            writeRawByte((int)(value >> 16) & 0xFF);
            writeRawByte((int)(value >> 24) & 0xFF);
            writeRawByte((int)(value >> 32) & 0xFF);
            writeRawByte((int)(value >> 40) & 0xFF);
            writeRawByte((int)(value >> 48) & 0xFF);
            writeRawByte((int)(value >> 56) & 0xFF);
        }

        /// <summary>
        /// Example: 300 has bits above the low seven, so 0xAC (low bits 0x2C plus the continuation
        /// bit) is written first, and the remaining 300 &gt;&gt; 7 = 2 is then written as 02.
        /// </summary>
        private void writeRawVarint32(int value)
        {
            while (true)
            {
                if ((value & ~0x7F) == 0)
                {
                    writeRawByte(value);
                    return;
                }
                else
                {
                    writeRawByte((value & 0x7F) | 0x80);
                    // Shifted without its sign, so a negative value ends after five bytes.
                    value = (int)((uint)value >> 7);
                }
            }
        }

        private void writeRawVarint64(Int64 value)
        {
            while (true)
            {
                if ((value & ~0x7FL) == 0)
                {
                    writeRawByte((int)value);
                    return;
                }
                else
                {
                    writeRawByte(((int)value & 0x7F) | 0x80);
                    // Shifted without its sign as in writeRawVarint32, so a negative value ends
                    // after ten bytes.
                    value = (Int64)((UInt64)value >> 7);
                }
            }
        }

        private void writeRawByte(Byte value)
        {
            // offset never passes buf.Count(), so equality means the array is full, and the
            // exception lets TcpPackage grow the buffer.
            if (offset == buf.Count())
            {
                throw new SerializeException();
            }
            buf[offset++] = value;
        }

        private void writeRawByte(int value)
        {
            writeRawByte((Byte)value);
        }

        private void writeRawBytes(Byte[] value)
        {
            writeRawBytes(value, 0, value.Count());
        }

        private void writeRawBytes(Byte[] value, int offset, int length)
        {
            // The offset parameter is the start position in value, while this.offset is the write
            // position; the bound is checked before copying, so a failed write leaves the array
            // and offset unchanged.
            int writeTotal = this.offset + length;
            if (writeTotal > buf.Count())
            {
                throw new SerializeException();
            }

            Buffer.BlockCopy(value, offset, buf, this.offset, length);
            this.offset += length;
        }

        private Byte[] buf;
        private int offset;

        public class SerializeException : IOException
        {
            public SerializeException() { }
        }
    }
}
