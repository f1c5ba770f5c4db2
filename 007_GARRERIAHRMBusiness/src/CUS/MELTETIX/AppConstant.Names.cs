// Names that MELTETIX_QRCode_Type.cs read as GARRERIA.Base.Systems.AppConstant.X.
namespace GARRERIA.Base.Systems
{
	internal static partial class AppConstant
	{
		public const string DXQRCODE_HEADER_ORDER_NO = "DXQRCODE_HEADER_ORDER_NO";
		public const string DXQRCODE_HEADER_SERIES = "DXQRCODE_HEADER_SERIES";
		public const string DXQRCODE_SPACE = "DXQRCODE_SPACE";
	}
}
