// Names that the callers read as Pr_Dm_Salary_Type.X and none of its pieces declares.
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Dm_Salary_Type
    {
        public const string boundary_poa = "boundary_poa";
        public const string m_rate = "m_rate";
        public const string salary_type_id = "salary_type_id";
        public const string salary_type_shortname = "salary_type_shortname";
        public const string si = "si";
    }
}
