using System;
using System.Net.Sockets;
using System.Threading;
using global;

public class ClientConnection
{
	private HandleProcess mHandle;
	private string mServer;
	private int mServerPort;
	private Socket mSocket;
	private Thread mRecvThread;
	private Thread mSendThread;
	private BlockingQueue<ByteBuffer> mTcpSendQueue = new BlockingQueue<ByteBuffer>();
	private bool mThreadRun = true;

	public ClientConnection(HandleProcess handle, string server, int serverPort)
	{
		mHandle = handle;
		mServer = server;
		mServerPort = serverPort;
	}


	~ClientConnection()
	{
	}

	public void closeSocket()
	{
		if (mSocket != null)
		{
			mSocket.Close();
		}
	}

	public void disconnect()
	{
		try
		{
			mThreadRun = false;
			mTcpSendQueue.close();
			if (mSocket != null)
			{
				mSocket.Close();
			}
		}
		catch (ThreadAbortException e)
		{
			Console.WriteLine(e.Message);
		}
	}

	public bool reconnect(string server, int serverPort)
	{
		mServer = server;
		mServerPort = serverPort;
		return connect();
	}

	public bool isConnected()
	{
		// A socket closed under a blocked receive may still say Connected; its stopped reader
		// tells that it is down.
		return mSocket != null && mSocket.Connected && mThreadRun;
	}

	public bool connect()
	{
		bool connected = false;
		try
		{
			// The previous socket, or one whose connect failed, is closed before it is replaced.
			closeSocket();
			mSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			mSocket.Blocking = true;
			mSocket.Connect(mServer, mServerPort);
			connected = mSocket.Connected;
		}
		catch (SocketException e)
		{
			Console.WriteLine(e.Message);
		}
		catch (Exception e)
		{
			Console.WriteLine(e.Message);
		}

		// Old threads are aborted before new ones start, so only one reader and one sender use
		// mSocket at a time.
		try {
		if (mRecvThread != null)
		{
			mThreadRun = false;
			mRecvThread.Abort();
		}

		if (mSendThread != null)
		{
			mThreadRun = false;
			mSendThread.Abort();
		}

		if (connected)
		{
			// The flag is set back to true because disconnect and the aborts above leave it false.
			mThreadRun = true;
            // disconnect closes the queue, so it is reset before the sender runs again.
            mTcpSendQueue.reset();
			mRecvThread = new Thread(recvThread);
			mSendThread = new Thread(sendThread);
			mRecvThread.Start(this);
			mSendThread.Start(this);
		}
		}
		catch (ThreadAbortException e)
		{
			Console.WriteLine(e.Message);
		}

		// The handler is told once the old threads are aborted, so a packet it queues (the login
		// on a reconnect) is taken by the new sender and not lost with the old one.
		if (mHandle != null)
		{
			if (connected)
			{
				mHandle.handelPeerConnectd();
			}
			else
			{
				mHandle.handlePeerDisconnected();
			}
		}
		return connected;
	}

	public void sendTcpPacket(Serializable pk)
	{
		mTcpSendQueue.add(TcpPackage.getPacket(pk));
	}

	public void sendTcpBuf(ByteBuffer buf)
	{
		mTcpSendQueue.add(buf);
	}

	private void receiveFully(byte[] buf, int offset, int size)
	{
		int read = 0;
		while (read < size)
		{
			int n = mSocket.Receive(buf, offset + read, size - read, SocketFlags.None);
			if (n <= 0)
			{
				// The peer closed the connection: close this side, so the reader stops and the
				// keep-alive sees it down and reconnects.
				mSocket.Close();
				throw new SocketException((int)SocketError.ConnectionReset);
			}
			read += n;
		}
	}

	private void recvThread(object client)
	{
		byte[] buf = new byte[1024 * 100];
		while (mThreadRun)
		{
			try
			{
				receiveFully(buf, 0, 4);
				SerializeInputStream input = new SerializeInputStream(buf, 0, 4);
				int len = input.readInt32();
				// The buffer is 100 KB and the 4-byte length prefix sits at its start, so a body
				// may be at most 102396 bytes.
				if (len < 0 || len > buf.Length - 4)
				{
					Console.WriteLine("invalid packet length: " + len);
					mSocket.Close();
				}
				else
				{
					receiveFully(buf, 4, len);
					if (mHandle != null && len >= 4)
					{
						// The handler gets the prefix and body together, len + 4 bytes from offset
						// 0. A body shorter than its 4-byte type is never passed on.
						mHandle.process(buf, len + 4);
					}
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
				// A connection closed or reset under a running reader stops it, and the handler
				// is told the peer is gone.
				if (mThreadRun && (e is SocketException || e is ObjectDisposedException))
				{
					mThreadRun = false;
					if (mHandle != null)
					{
						mHandle.handlePeerDisconnected();
					}
				}
			}

			// Once the socket is closed, the loop waits a second per pass instead of spinning.
			if (!mSocket.Connected)
			{
				Thread.Sleep(1000);
				continue;
			}

		}
		Console.WriteLine("recvThread leave");
	}

	private void sendThread(object client)
	{
		while (mThreadRun)
		{
			try
			{
				while (mThreadRun)
				{
					if (!mSocket.Connected)
					{
						Thread.Sleep(1000);
						continue;
					}
					ByteBuffer buf = mTcpSendQueue.take();
					mSocket.Send(buf.array(), buf.position(), buf.remaining(), SocketFlags.None);
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}

		}
	}

}
