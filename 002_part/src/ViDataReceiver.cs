/*
 * Accumulates one length-prefixed packet body in a buffer whose size is fixed at construction.
 * SetCompleteSize sets the expected length, each Read adds bytes until IsComplete, and Clear
 * rewinds for the next packet while keeping the buffer.
 */
using System;
using System.Net.Sockets;

public class ViDataReceiver
{
	private byte[] Datas;
	public int Size { get { return _size; } }
	private int _size;
	public bool IsComplete { get { return _receiveSize == _size; } }
	private int _receiveSize;
        public ViDataReceiver(int maxSize)
	{
            Datas = new byte[maxSize];
	}
        public void SetCompleteSize(uint size)
        {
            if (size > (uint)Datas.Length)
            {
                throw new ArgumentOutOfRangeException("size");
            }
            _size = (int)size;
        }
        public void Read(NetworkStream netStream)
        {
            // Asks only for the bytes still missing, so a read never runs into the next packet.
            int receive = _size - _receiveSize;
            int num = netStream.Read(Datas, _receiveSize, receive);
            _receiveSize += num;
        }
	public void Read(ViIStream stream)
	{
            stream.Read(ref Datas, _size);
            _receiveSize = _size;
        }
        public byte[] Data { get { return Datas; } }
        public void Clear()
        {
            _size = 0;
            _receiveSize = 0;
        }
}
