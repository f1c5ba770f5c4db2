// Names that Hr_Employee_View_Quick.LoadEmptyData.cs reads as Hr_1_EmployeeCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_1_EmployeeCollection
    {
        public const string FIELD_Name = "Name";
        public const string PROGRESS_TERMINATION = "PROGRESS_TERMINATION";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
