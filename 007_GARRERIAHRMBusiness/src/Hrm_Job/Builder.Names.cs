// Names that Dm_Project_Expense_Plan.cs calls as Builder.X: the pieces of an SQL text joined in order.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	internal static partial class Builder
	{
		public static string C(params object[] parts)
		{
			return string.Concat(parts);
		}

		public static string CC(params object[] parts)
		{
			return string.Concat(parts);
		}
	}
}
