// Names that As_Asset_Rq_Detail.cs read as ArgenConst.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class ArgenConst
	{
		public const int CONDITTION_VIEW = 0;
		public const int ORDER_VIEW = 0;
		public const int SELECTFIELD = 0;
		public const int TABLENAME = 0;
		public const int VALUE_VIEW = 0;
	}
}
