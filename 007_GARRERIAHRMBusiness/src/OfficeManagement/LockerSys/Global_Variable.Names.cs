// Names that Rpt_Job_Production_Order.cs read as Global_Variable.X.
namespace GARRERIA.HRMBusiness.OfficeManagement.LockerSys
{
	internal static partial class Global_Variable
	{
		public static class SysTableName
		{
			public const string Hr_Job = "Hr_Job";
			public const string Hr_Job_Progress = "Hr_Job_Progress";
		}
	}
}
