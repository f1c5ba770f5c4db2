// Names that His_Rate_Com.cs read as ApplicationVariables.X.
namespace GARRERIA.HRMBusiness.HIS
{
	internal static partial class ApplicationVariables
	{
		public const string Company_Id = "Company_Id";
		public const string Department_Id = "Department_Id";
		public const string Department_Name_Viet = "Department_Name_Viet";
		public const string Employee_Id = "Employee_Id";
		public const string Fullname_Vie = "Fullname_Vie";
	}
}
