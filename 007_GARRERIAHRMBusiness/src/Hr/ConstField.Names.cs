// Names that Hr_Employee_Training.cs reads as ConstField.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ConstField
    {
        public const string Course_Id = "Course_Id";
        public const string Employee_Id = "Employee_Id";
        public const string Source_Type = "Source_Type";
    }
}
