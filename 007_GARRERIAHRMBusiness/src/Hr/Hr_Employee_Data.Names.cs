// Names that Hr_Employee_Position_Edit.cs reads as Hr_Employee_Data.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Data
    {
        public const string C_ROW_EDIT = "C_ROW_EDIT";
    }
}
