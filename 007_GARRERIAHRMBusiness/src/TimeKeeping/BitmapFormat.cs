// The fingerprint-image helper that FrmConnect_Device and FrmConnectSensorSignature (part 008) call as
// BitmapFormat.GetBitmap(raw, width, height, ref stream): the reader gives a raw image of one grey
// byte a pixel, row by row from the top, and the screens show it as a bitmap read from the stream.
using System.IO;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public static class BitmapFormat
    {
        /// <summary>
        /// Writes the raw image into the stream as an 8-bit grey BMP of width x height and puts the
        /// stream back at its start.
        /// </summary>
        public static void GetBitmap(byte[] buffer, int width, int height, ref MemoryStream stream)
        {
            int rowSize = (width + 3) / 4 * 4;
            int dataOffset = 14 + 40 + 256 * 4;
            BinaryWriter writer = new BinaryWriter(stream);
            // File header
            writer.Write((byte)'B');
            writer.Write((byte)'M');
            writer.Write(dataOffset + rowSize * height);
            writer.Write(0);
            writer.Write(dataOffset);
            // Info header
            writer.Write(40);
            writer.Write(width);
            writer.Write(height);
            writer.Write((short)1);
            writer.Write((short)8);
            writer.Write(0);
            writer.Write(rowSize * height);
            writer.Write(0);
            writer.Write(0);
            writer.Write(256);
            writer.Write(0);
            // Grey palette
            for (int i = 0; i < 256; i++)
            {
                writer.Write((byte)i);
                writer.Write((byte)i);
                writer.Write((byte)i);
                writer.Write((byte)0);
            }
            // A BMP holds its rows from the bottom up.
            byte[] padding = new byte[rowSize - width];
            for (int y = height - 1; y >= 0; y--)
            {
                writer.Write(buffer, y * width, width);
                writer.Write(padding);
            }
            writer.Flush();
            stream.Position = 0;
        }
    }
}
