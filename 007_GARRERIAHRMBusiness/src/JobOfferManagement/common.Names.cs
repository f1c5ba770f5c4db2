// Names that GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran.cs, Job_RQ_Post.cs read as common.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class common
	{
		public const string __tableName = "common";
		public const string column_CodeID = "column_CodeID";
		public const string column_CodeName = "column_CodeName";
		public const string column_codedata = "column_codedata";
		public const string column_grpcd = "column_grpcd";
		public const string column_is_delete = "column_is_delete";
		public const string column_order_num = "column_order_num";
	}
}
