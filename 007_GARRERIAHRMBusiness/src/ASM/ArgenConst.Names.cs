// Names that As_Asset_Rq_Detail.cs read as ArgenConst.X: the slots of the view statement that
// StringHelper.GetString gives and StringHelper.BuildSql joins.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class ArgenConst
	{
		public const int SELECTFIELD = 0;
		public const int TABLENAME = 1;
		public const int CONDITTION_VIEW = 2;
		public const int VALUE_VIEW = 3;
		public const int ORDER_VIEW = 4;
	}
}
