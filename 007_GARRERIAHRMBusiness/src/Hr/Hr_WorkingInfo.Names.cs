// Names that Import_Dm_From_Excel.ImportEmployeeHistory.cs reads as Hr_WorkingInfo.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_WorkingInfo
    {

        internal static class FN
        {
            public const string CTRLSTATUS = "CTRLSTATUS";
            public const string EMPLOYEE_ID = "EMPLOYEE_ID";
            public const string EMP_DATE = "EMP_DATE";
        }
    }
}
