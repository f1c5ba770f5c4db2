// Names that Hr_Employee_Modify_Id.cs reads as FieldProperty.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class FieldProperty
    {
        public const string CAN_NULL = "CAN_NULL";
        public const string NOT_NULL = "NOT_NULL";
    }
}
