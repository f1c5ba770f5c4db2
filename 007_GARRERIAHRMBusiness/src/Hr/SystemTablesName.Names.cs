// Names that Hrm_Job_Desc_Position_Level.cs reads as SystemTablesName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SystemTablesName
    {
        public const string Hrm_Adm_MD_Work_Place = "Hrm_Adm_MD_Work_Place";
        public const string Hrm_Job_Def_Job_Level = "Hrm_Job_Def_Job_Level";
        public const string Hrm_Job_Desc_Position_Level = "Hrm_Job_Desc_Position_Level";
        public const string Hrm_Job_Description = "Hrm_Job_Description";
        public const string Hrm_Job_Description_Position_Level = "Hrm_Job_Description_Position_Level";
        public const string Hrm_Job_Position = "Hrm_Job_Position";
        public const string Hrm_Job_def_Job_Position = "Hrm_Job_def_Job_Position";
        public const string Hrm_Job_def_Job_Title = "Hrm_Job_def_Job_Title";
    }
}
