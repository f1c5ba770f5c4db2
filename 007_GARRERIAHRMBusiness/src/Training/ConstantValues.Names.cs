// Names that Hr_Training_Course_Manager.cs read as ConstantValues.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class ConstantValues
	{
		public static class ConstantValue
		{
			public const string CONFIG_NAME_CROSSORG_ENABLE = "CONFIG_NAME_CROSSORG_ENABLE";
			public const string CONFIG_NAME_ISSALARYFORMULA = "CONFIG_NAME_ISSALARYFORMULA";
			public const string CONFIG_VALUE_EY = "CONFIG_VALUE_EY";
			public const string FORM_CODE_HUMAN_SALARY = "FORM_CODE_HUMAN_SALARY";
		}
	}
}
