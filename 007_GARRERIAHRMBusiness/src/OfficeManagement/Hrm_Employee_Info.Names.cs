// Names that Ofm_Emp_Out_Info.cs read as Hrm_Employee_Info.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class Hrm_Employee_Info
	{
		public const string Dm_NoScan_Key = "Dm_NoScan_Key";
	}
}
