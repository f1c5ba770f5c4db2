// Names that As_Assets_Position_Map.cs read as DIForm.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class DIForm
	{
		public const string Table_HR_Emp_Profile = "Table_HR_Emp_Profile";
	}
}
