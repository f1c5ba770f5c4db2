// Names that Hr_Organization_Manage_Check.cs read as FRTFRTable.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class FRTFRTable
	{
		public const string Branch_ID = "Branch_ID";
		public const string Branch_Name = "Branch_Name";
		public const string Employee_ID = "Employee_ID";
		public const string Employee_Name = "Employee_Name";
		public const string Employee_Status = "Employee_Status";
		public const string M_Organizational_Unit_Code = "M_Organizational_Unit_Code";
		public const string Org_Id = "Org_Id";
		public const string Org_Lv = "Org_Lv";
		public const string Org_Parent = "Org_Parent";
		public const string Org_Path = "Org_Path";
		public const string Position_ID = "Position_ID";
		public const string Position_Name = "Position_Name";
	}
}
