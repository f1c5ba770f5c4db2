// Names that Ofm_Work_Info.cs read as Names.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class Names
	{
		public const string EmployeeList = "EmployeeList";
		public const string FormOFM_Patrol = "FormOFM_Patrol";
		public const string Positoin = "Positoin";
		public const string Split_Character = "Split_Character";
	}
}
