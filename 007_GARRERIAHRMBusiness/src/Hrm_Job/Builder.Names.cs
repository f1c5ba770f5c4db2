// Names that Dm_Project_Expense_Plan.cs read as Builder.X.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	internal static partial class Builder
	{
		public const string CC = "CC";
	}
}
