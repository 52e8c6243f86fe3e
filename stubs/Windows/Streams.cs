// Stand-in for WinRT's Windows.Storage.Streams (not on this machine): IBuffer holding bytes,
// DataWriter to fill one and DataReader to read one back.
using System;
using System.Collections.Generic;

namespace Windows.Storage.Streams
{
    public interface IBuffer
    {
        uint Capacity { get; }
        uint Length { get; set; }
    }

    /// <summary>A buffer over a byte array.</summary>
    internal sealed class ByteBuffer : IBuffer
    {
        public ByteBuffer(byte[] bytes)
        {
            Bytes = bytes;
            Length = (uint)bytes.Length;
        }

        public byte[] Bytes { get; }
        public uint Capacity => (uint)Bytes.Length;
        public uint Length { get; set; }

        /// <summary>The first Length bytes of any buffer.</summary>
        public static byte[] ToArray(IBuffer buffer)
        {
            byte[] bytes = new byte[buffer.Length];
            Array.Copy(((ByteBuffer)buffer).Bytes, bytes, bytes.Length);
            return bytes;
        }
    }

    public sealed class DataWriter
    {
        private readonly List<byte> mBytes = new List<byte>();

        public void WriteBytes(byte[] value)
        {
            mBytes.AddRange(value);
        }

        /// <summary>Hands over the bytes written so far and starts empty again.</summary>
        public IBuffer DetachBuffer()
        {
            var buffer = new ByteBuffer(mBytes.ToArray());
            mBytes.Clear();
            return buffer;
        }
    }

    public sealed class DataReader
    {
        private readonly byte[] mBytes;
        private int mPosition;

        private DataReader(byte[] bytes)
        {
            mBytes = bytes;
        }

        public static DataReader FromBuffer(IBuffer buffer)
        {
            return new DataReader(ByteBuffer.ToArray(buffer));
        }

        public uint UnconsumedBufferLength => (uint)(mBytes.Length - mPosition);

        /// <summary>Fills value from the unread bytes; throws if fewer are left.</summary>
        public void ReadBytes(byte[] value)
        {
            if (value.Length > UnconsumedBufferLength)
            {
                throw new InvalidOperationException("Not enough unread bytes in the buffer.");
            }
            Array.Copy(mBytes, mPosition, value, 0, value.Length);
            mPosition += value.Length;
        }
    }
}
