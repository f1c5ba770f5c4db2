// Names that Job_Tran_Config_Employee_Step.MergeTableData.cs read as FTSVAR.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class FTSVAR
	{
		public const int PLUS = 0;
		public const int ZERO = 0;
	}
}
