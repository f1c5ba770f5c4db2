// Names that Hr_Uniform_Info_View.cs read as GARRERIAVariables.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class GARRERIAVariables
	{
		public const string Current_Date = "Current_Date";
		public const string Employee_ID = "Employee_ID";
	}
}
