// Names that Hrm_Job.Hr_Employee_Task_Assign.cs read as L_DICTIONARY.X.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	internal static partial class L_DICTIONARY
	{
		public const string CONGTACVIEC = "CONGTACVIEC";
	}
}
