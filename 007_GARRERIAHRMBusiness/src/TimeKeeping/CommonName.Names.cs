// Names that Hr_Employee_Other_Temp.cs read as CommonName.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class CommonName
    {
        public const string EMPLOYEE_END_DATE_FIELD_NAME = "EMPLOYEE_END_DATE_FIELD_NAME";
        public const string PIN2_FIELD_NAME = "PIN2_FIELD_NAME";
    }
}
