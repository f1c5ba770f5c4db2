using System.Data;
using System.Drawing.Imaging;

namespace GARRERIA.HRMUI.ASM
{
	// Array lengths read by FrmAs_Assets_Editdetail.Layout.cs, widened to nuint as the length helpers
	// of 003 CastHelpers (FileInfoArrayLength) and 012 Messages.Designer.cs do; the length is never
	// negative, so no value is lost.
	internal static class ByteLengthHelper
	{
		internal static nuint GetByteLength(byte[] array) { return (nuint)array.Length; }
	}

	internal static class ImageCodecArrayLength
	{
		internal static nuint GetLength(ImageCodecInfo[] array) { return (nuint)array.Length; }
	}

	internal static class DataColumnArrayCounter
	{
		internal static nuint CountColumns(DataColumn[] columns) { return (nuint)columns.Length; }
	}
}
