// Names that Ofm_Meal_Customer.cs read as E_Employee_Config_Type.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class E_Employee_Config_Type
	{
		public const string MEAL = "MEAL";
	}
}
