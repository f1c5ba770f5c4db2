// Names that Rpt_Email_Reset_Password.cs read as Num.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class Num
	{
		public const int _0 = 0;
		public const int _1 = 1;
		public const int _14 = 14;
		public const int _2 = 2;
		public const int _3 = 3;
		public const int _4 = 4;
		public const int _5 = 5;
		public const int _6 = 6;
		public const int _7 = 7;
		public const int _8 = 8;
	}
}
