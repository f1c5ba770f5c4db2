// Names that the callers read as Pr_Dm_Salary_Type.X and none of its pieces declares.
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Dm_Salary_Type
    {
        /// <summary>The catalogue table that the static lookups and the constructors name (the SQL of LoadData reads it).</summary>
        public new const string TableName = "GARRERIA_PR_DM_SALARY_TYPE";
        public const string bhtn = "bhtn";
        public const string bhxh = "bhxh";
        public const string bhyt = "bhyt";
        public const string count_check = "count_check";
        public const string created_date = "created_date";
        public const string creator = "creator";
        public const string formular = "formular";
        public const string inactive = "inactive";
        public const string inactive_date = "inactive_date";
        public const string m_boundary_poa_auto = "m_boundary_poa_auto";
        public const string m_is_de_supplement = "m_is_de_supplement";
        public const string m_order = "m_order";
        public const string m_salarymethod = "m_salarymethod";
        public const string m_show_tax = "m_show_tax";
        public const string modified_date = "modified_date";
        public const string modifier = "modifier";
        public const string note = "note";
        public const string org_id = "org_id";
        public const string record_status = "record_status";
        public const string salary_type_description = "salary_type_description";
        public const string si_employer = "si_employer";
        public const string si_extra = "si_extra";
        public const string si_labour = "si_labour";
        public const string tncntt = "tncntt";
        public const string boundary_poa = "boundary_poa";
        public const string m_rate = "m_rate";
        public const string salary_type_id = "salary_type_id";
        public const string salary_type_shortname = "salary_type_shortname";
        public const string si = "si";
    }
}
