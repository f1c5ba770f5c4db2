/*
 * Decodes one embedded manifest resource into a shared byte array the first time the class is
 * touched, then reads typed values and length-prefixed blocks from it by byte offset. Callers rely
 * on offsets that match the layout of the decoded bytes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace CastHelpers
{
    internal class EmbeddedDataReader
    {
       /// <summary>
       /// Shared by every reader method and filled once in the static constructor; a wrong offset
       /// makes the BitConverter calls throw.
       /// </summary>
       internal static readonly byte[] Payload;
       internal readonly int PayloadStart;
       internal readonly int PayloadLength;
       static EmbeddedDataReader()
       {
           if (Payload == null)
           {
               Stream str = Assembly.GetExecutingAssembly().GetManifestResourceStream(Encoding.UTF8.GetString((Convert.FromBase64String("RlRTLkJhc2Ul"))));
               // Decoding happens before any static reader can run, because the runtime finishes
               // the static constructor first.
               Payload = PayloadDecoder.DecodeSafe(97L, str);
           }
       }

       internal static int ReadInt32(int offset)
       {
           // BitConverter uses the machine's byte order and needs four bytes from offset onward.
           return BitConverter.ToInt32(Payload, offset);
       }

       internal static long ReadInt64(int offset)
       {
           return BitConverter.ToInt64(Payload, offset);
       }

       internal static float ReadSingle(int offset)
       {
           return BitConverter.ToSingle(Payload, offset);
       }

       internal static double ReadDouble(int offset)
       {
           return BitConverter.ToDouble(Payload, offset);
       }

       /// <summary>
       /// Reads a 1-, 2- or 4-byte length header at offset and copies that many following bytes
       /// into the start of destination.
       /// </summary>
       internal static void CopyLengthPrefixedBlock(Array destination, int offset)
       {
           int len = 0;
           // Top bit clear gives a one-byte length, so 0x05 gives 5.
           if ((Payload[offset] & 0x80) == 0)
           {
               len = Payload[offset];
               offset++;
           }
           else if ((Payload[offset] & 0x40) == 0)
           {
               // Bits 10 give a 14-bit length, so 0x81 0x02 gives (0x01 << 8) | 0x02 = 258.
               len = (Payload[offset] & ~0x80) << 8;
               len |= Payload[offset + 1];
               offset += 2;
           }
           else
           {
               // Bits 11 give a 30-bit length from four bytes.
               len = (Payload[offset] & ~0xC0) << 24;
               len |= Payload[offset + 1] << 16;
               len |= Payload[offset + 2] << 8;
               len |= Payload[offset + 3];
               offset += 4;
           }

           // A zero length copies nothing and leaves destination untouched.
           if (len > 0)
               Buffer.BlockCopy(Payload, offset, destination, 0, len);
       }
    }
}
