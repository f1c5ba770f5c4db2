// Names that Hr_Employee_Leave_About_Web.LoadDataByStep.cs reads as Group_Position_Columns.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Group_Position_Columns
    {
        public const string Group_Position_Id = "Group_Position_Id";
    }
}
