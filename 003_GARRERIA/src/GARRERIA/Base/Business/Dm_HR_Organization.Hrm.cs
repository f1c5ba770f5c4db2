namespace GARRERIA.Base.Business
{
    public partial class Dm_HR_Organization
    {
        // The table and column names the HRM classes read through this class, each the name it
        // states (FLD_X is column X).
        public const string TABLE_NAME = cls_Dm_HR_Organization.TableName;
        public const string FLD_ID_PARENT = "ID_PARENT";
        public const string FLD_ID_DEPARTMENT = "ID_DEPARTMENT";
        public const string FLD_ID_DESCRIPTION = "ID_DESCRIPTION";
        public const string FLD_ID_POSITION = "ID_POSITION";
        public const string FLD_ID_JOB_RANK = "ID_JOB_RANK";
        public const string ORG_UNIT_ID = "ORG_UNIT_ID";
        public const string PARENT_ORG_UNIT_CD = "PARENT_ORG_UNIT_CD";

        /// <summary>Columns of the employee import rows that carry the organization.</summary>
        public static class Column
        {
            public const string GroupDepartment = "GroupDepartment";
            public const string EmployeeName = "EmployeeName";
        }
    }
}
