// Names that Hr_Employee_Training.cs reads as Table.X (the course lookup table it names in its log) and
// SQLCommand.X (the id of the select it formats with the employee-course table; its SQL text is not in the tree).
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Training
    {
        private static class Table
        {
            public const string DmCOURSE = "DmCOURSE";
        }

        private static class SQLCommand
        {
            public const string Get_Emp_Course_By_Employee_Id = "Get_Emp_Course_By_Employee_Id";
        }
    }
}
