using System;
using ICSharpCode.SharpZipLib.Checksum;

namespace GARRERIA.Base.Utilities
{
    /// <summary>CRC-32 of data given block by block (SharpZipLib's Crc32).</summary>
    internal sealed class Crc32Accumulator
    {
        private readonly Crc32 crc = new Crc32();

        public void BeginAccumulation()
        {
            crc.Reset();
        }

        public void Accumulate(byte[] data, int index, int length)
        {
            crc.Update(new ArraySegment<byte>(data, index, length));
        }

        public void EndAccumulation()
        {
        }

        public long Value
        {
            get { return crc.Value; }
        }
    }

    /// <summary>Message ids of the zip builder, each its own name.</summary>
    internal static class SR
    {
        public const string HasErrorZipBuilderEmptyOutput = "HasErrorZipBuilderEmptyOutput";
        public const string HasErrorZipBuilderEmptyInput = "HasErrorZipBuilderEmptyInput";
        public const string ZipperArchiveOutput = "ZipperArchiveOutput";
        public const string ZipperArchiveProcessing = "ZipperArchiveProcessing";
        public const string ZipperCrcChecksumPosition = "ZipperCrcChecksumPosition";
        public const string ZipperCompressionPosition = "ZipperCompressionPosition";
        public const string ZipperContextHelp = "ZipperContextHelp";
    }
}
