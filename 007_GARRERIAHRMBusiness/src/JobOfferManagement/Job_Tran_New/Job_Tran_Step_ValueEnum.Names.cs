// Names that Job_Tran_Step.ObjectDataSubCondition.cs read as Job_Tran_Step_ValueEnum.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
	internal static partial class Job_Tran_Step_ValueEnum
	{
		public const int Refuse = 0;
	}
}
