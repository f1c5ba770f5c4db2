// Table and column names that Rpt_Evaluation_Pritavio.cs reads as <Table>.TABLE_NAME / <Table>.<Column>.
namespace GARRERIA.HRMUI.JOB
{
	internal static class Hr_Employee_Group_Evaluation
	{
		internal const string TABLE_NAME = "Hr_Employee_Group_Evaluation";
	}

	internal static class Hr_Evaluation_Telrerel
	{
		internal const string Job_Latved = "Job_Latved";
	}

	internal static class Hr_Telrerel_Function
	{
		internal const string TABLE_NAME = "Hr_Telrerel_Function";
	}
}
