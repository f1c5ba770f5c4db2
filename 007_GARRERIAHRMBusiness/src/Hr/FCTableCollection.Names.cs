// Names that Hr_Employee_Info_Temp_New_View.cs reads as FCTableCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class FCTableCollection
    {
        public const string HR_EMPLOYEE_INFO_TEMP_NEW_VIEW = "HR_EMPLOYEE_INFO_TEMP_NEW_VIEW";
        public const string PR_ORGANIZATION = "PR_ORGANIZATION";
    }
}
