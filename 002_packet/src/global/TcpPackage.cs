/*
 * Encodes a Serializable object into a byte array, doubling the array and rewriting the whole
 * object each time the writer runs out of room, then wraps the written bytes in a ByteBuffer.
 */
using System;

namespace global
{
    public class TcpPackage
    {
        public TcpPackage()
        {
            buf = new Byte[1024 * 10];
            writer = new SerializeOutputStream(buf);
        }

        public TcpPackage(int init_size)
        {
            buf = new Byte[init_size];
            writer = new SerializeOutputStream(buf);
        }

        public static ByteBuffer getPacket(Serializable obj)
        {
            TcpPackage pkg = new TcpPackage();
            return pkg.encode(obj);
        }

        public ByteBuffer encode(Serializable obj)
        {
            try
            {
                while (true)
                {
                    try
                    {
                        // The writer is pointed at buf on every pass, since after a doubling it
                        // would still hold the old array, and writeTo starts over from offset 0.
                        writer.reset(buf);
                        obj.writeTo(writer);
                        break;
                    }
                    catch (SerializeOutputStream.SerializeException)
                    {
                        // The array doubles on each overflow, so 10240 becomes 20480, then 40960.
                        buf = new Byte[buf.Length * 2];
                    }
                }

                ByteBuffer bf = ByteBuffer.wrap(buf, 0, writer.getOffset());
                bf.flip();
                return bf;
            }
            catch (Exception ex)
            {
                // Any other failure is printed and encode returns null.
                Console.WriteLine(ex.Message);
            }
            return null;
        }

        Byte[] buf;
        SerializeOutputStream writer;
    }
}
