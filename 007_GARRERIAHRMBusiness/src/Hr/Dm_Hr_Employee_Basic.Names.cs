// Names that Hr_Employee_Position_Edit.cs reads as Dm_Hr_Employee_Basic.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dm_Hr_Employee_Basic
    {
        public const string LIST_DESTINATION_DECISION = "LIST_DESTINATION_DECISION";
    }
}
