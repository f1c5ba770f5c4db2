// Names that As_Asset_Rq_Detail.cs read as ViewSQLStatements.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class ViewSQLStatements
	{
		public const string DOC_VIEW_NODANHMUC = "DOC_VIEW_NODANHMUC";
	}
}
