namespace GARRERIA.ShareBusiness.HR
{
    // Column names the HR list forms (014) bind and lay out these lists by; each value is the
    // name the member states.
    public partial class Dm_Pr_Organization_Position_Map
    {
        public const string POSITION_ID = "POSITION_ID";
        public const string HR_JOB_POSITION_ID = "HR_JOB_POSITION_ID";
        public const string POSITION_LEVEL = "POSITION_LEVEL";
        public const string NOTE = "NOTE";
        public const string DESCRIPTION = "DESCRIPTION";
        public const string ACTIVED = "ACTIVED";
    }

    public partial class Dm_Employee_Level
    {
        public static class FieldName
        {
            public const string emplevelcode = "emplevelcode";
            public const string emplevelname = "emplevelname";
            public const string noteinternal = "noteinternal";
            public const string remark = "remark";
        }
    }

    public partial class Dm_Education
    {
        public static class FieldName
        {
            public const string educode = "educode";
            public const string eduname = "eduname";
            public const string edudescription = "edudescription";
            public const string edusortorder = "edusortorder";
            public const string edustatus = "edustatus";
        }
    }

    public partial class Dm_Cabinet
    {
        public const string CABINETCODE_FLD = fldcabinet_code;
        public const string CABINETNAME_FLD = fldcabinet_name;
        public const string LEVELSHARE_FLD = "levelshare";
    }

    public partial class Hr_Employee_Info
    {
        public const string EName = "EName";
    }
}
