// Names that Hr_Employee_Temp_Import.Import_CV_New_Scan.cs reads as Dm_HR_Employee_Bank.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dm_HR_Employee_Bank
    {

        internal static class Column
        {
            public const string EmployeeID = "EmployeeID";
            public const string XH = "XH";
        }
    }
}
