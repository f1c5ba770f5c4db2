// Names that Emp_Internal_Request.cs reads as Pr_Org.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Pr_Org
    {
        public const string ID_FIELD_NAME = "ID_FIELD_NAME";
        public const string NAME_FIELD_NAME = "NAME_FIELD_NAME";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
