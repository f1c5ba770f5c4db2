// Names that Emp_Internal_Request.cs reads as Position_Fnc.Position_Fnc.X.
namespace GARRERIA.HRMBusiness.HR.Position_Fnc
{
    internal static class Position_Fnc
    {
        public const string ID_FIELD_NAME = "ID_FIELD_NAME";
        public const string NAME_FIELD_NAME = "NAME_FIELD_NAME";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
