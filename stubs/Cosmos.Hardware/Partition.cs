// Stand-in for the Cosmos kit's partition (a device, not rebuilt): holds its blocks in a byte array.
using System;

namespace Cosmos.Hardware.BlockDevice
{
    public class Partition
    {
        private byte[] data;

        public ulong BlockSize { get; }
        public ulong BlockCount { get; }

        public Partition(byte[] aData, ulong aBlockSize)
        {
            data = aData;
            BlockSize = aBlockSize;
            BlockCount = (ulong)aData.Length / aBlockSize;
        }

        public void WriteBlock(ulong aBlockNo, uint aBlockCount, byte[] aData)
        {
            Array.Copy(aData, 0, data, (long)(aBlockNo * BlockSize), (long)(aBlockCount * BlockSize));
        }
    }
}
