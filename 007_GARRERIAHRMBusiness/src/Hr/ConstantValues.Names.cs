// Names that Hr_Employee_Temp_Import.Import_CV_Json.cs reads as ConstantValues.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ConstantValues
    {
        public const string SQL_Character_Empty_Value = "";
        public const int SQL_Fixed_Char_Int = 0;
    }
}
