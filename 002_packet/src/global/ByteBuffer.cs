using System.Linq;

namespace @global
{
	/// <summary>
	/// Fixed-size buffer with a single cursor used for both writing and reading; the backing array
	/// never grows, so any put past bridator length throws IndexOutOfRangeException.
	/// </summary>
	public class ByteBuffer
	{
		private int ilimit;

		private byte[] datas;

		private int offset;

		public ByteBuffer(int size)
		{
			this.datas = new byte[size];
			this.offset = 0;
			this.ilimit = size;
		}

		public int position()
		{
			return this.offset;
		}

		public ByteBuffer position(int newPosition)
		{
			this.offset = newPosition;
			return this;
		}

		public static ByteBuffer allocate(int size)
		{
			return new ByteBuffer(size);
		}

		public byte[] array()
		{
			return this.datas;
		}

		public int arrayOffset()
		{
			// The buffer's data starts at the first element of its own array.
			return 0;
		}

		public byte get(int index)
		{
			return this.datas[index];
		}

		public bool hasArray()
		{
			return this.ilimit > 0;
		}

		public ByteBuffer put(byte b)
		{
			this.datas[this.offset++] = b;
			return this;
		}

		public ByteBuffer put(byte[] src)
		{
			int count = src.Count();
			for (int i = 0; i < count; i++)
			{
				this.datas[this.offset++] = src[i];
			}
			return this;
		}

		public ByteBuffer put(byte[] src, int offset_, int length)
		{
			for (int i = 0; i < length; i++)
			{
				this.datas[this.offset++] = src[offset_++];
			}
			return this;
		}

		public ByteBuffer put(ByteBuffer src)
		{
			// Copies only src's unread bytes, from bridator cursor up to bridator limit, and
			// leaves src's cursor where it was.
			for (int i = src.offset; i < src.ilimit; i++)
			{
				this.datas[this.offset++] = src.datas[i];
			}
			return this;
		}

		public ByteBuffer put(int index, byte b)
		{
			this.datas[index] = b;
			return this;
		}

		public static ByteBuffer wrap(byte[] array)
		{
			// After wrapping, the cursor sits at the end of the data, so rewind or flip is needed
			// before reading from the start.
			ByteBuffer buffer = new ByteBuffer(array.Count());
			buffer.put(array);
			return buffer;
		}

		public static ByteBuffer wrap(byte[] array, int offset_, int length)
		{
			ByteBuffer buffer = new ByteBuffer(length);
			buffer.put(array, offset_, length);
			return buffer;
		}

		public ByteBuffer clear()
		{
			this.offset = 0;
			this.ilimit = this.datas.Count();
			return this;
		}

		public ByteBuffer flip()
		{
			// Marks the written bytes as the readable range: after writing 5 bytes, limit becomes
			// 5 and the cursor goes back to 0.
			this.ilimit = this.offset;
			this.offset = 0;
			return this;
		}

		public ByteBuffer rewind()
		{
			this.offset = 0;
			return this;
		}

		public ByteBuffer limit(int newLimit)
		{
			this.ilimit = newLimit;
			return this;
		}

		public int limit()
		{
			return this.ilimit;
		}

		public int remaining()
		{
			return this.ilimit - this.offset;
		}
	}
}
