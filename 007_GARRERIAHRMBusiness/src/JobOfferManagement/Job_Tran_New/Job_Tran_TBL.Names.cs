// Names that Job_Tran_Step.LoadDataAndManage.cs read as Job_Tran_TBL.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
	internal static partial class Job_Tran_TBL
	{
		public const string SQL_AND = "";
		public const string SQL_WHERE = "";
	}
}
