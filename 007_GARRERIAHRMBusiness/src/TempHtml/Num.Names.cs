// Names that Rpt_Email_Reset_Password.cs read as Num.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class Num
	{
		public const string _0 = "_0";
		public const string _1 = "_1";
		public const string _14 = "_14";
		public const string _2 = "_2";
		public const string _3 = "_3";
		public const string _4 = "_4";
		public const string _5 = "_5";
		public const string _6 = "_6";
		public const string _7 = "_7";
		public const string _8 = "_8";
	}
}
