// Names that Si_Ins_Employee_V1.cs read as SysVarColumnName.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class SysVarColumnName
    {
        public const string SI_DEFAULT_SALARY_TYPE_ID = "SI_DEFAULT_SALARY_TYPE_ID";
    }
}
