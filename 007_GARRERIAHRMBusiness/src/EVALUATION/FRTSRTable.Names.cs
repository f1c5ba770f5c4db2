// Names that Hr_Organization_Manage_Check.cs read as FRTSRTable.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class FRTSRTable
	{
		public const string Hr_Employee = "Hr_Employee";
		public const string Hr_Organization = "Hr_Organization";
		public const string Hr_Organization_Manage_Check = "Hr_Organization_Manage_Check";
	}
}
