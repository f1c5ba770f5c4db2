// Names that Hr_Uniform_Info_View.cs read as Hr_Uniform.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal partial class Hr_Uniform
	{
		public const string Employee_id = "Employee_id";
		public const string Org_id = "Org_id";
		public const string Position_id = "Position_id";
		public const string TableName = "Hr_Uniform";
		public const string Uniform_Code = "Uniform_Code";
		public const string Uniform_Name = "Uniform_Name";
		public const string Uniform_id = "Uniform_id";
		public const string Unit_Count = "Unit_Count";
		public const string Unit_Price = "Unit_Price";
	}
}
