// Names that Hr_Employee_Leave_About_New.LoadFields.cs reads as DataType.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class DataType
    {
        public const string NUMBER_VAL_2 = "NUMBER_VAL_2";
    }
}
