using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.HR
{
    // Names the HRM business classes (007) read from these lists: tables and columns (each value
    // is the name the member states) and the list values they compare with.
    public partial class Dm_Type_Premission_Approval
    {
        public const string TABLE_NAME = "DM_TYPE_PERMISSION_APPROVAL";
        public const string ID_FIELD = "ID";
        public const string NAME_FIELD = "NAME";
        public static string V1_TASK_ASSIGN_CUSTOMER = "V1_TASK_ASSIGN_CUSTOMER";
        public static string V1_TASK_ASSIGN_EMPLOYEE = "V1_TASK_ASSIGN_EMPLOYEE";
    }

    public partial class Hr_Reason_Type
    {
        public const string TABLE_NAME = "HR_REASON_TYPE";
        public const string HR_REASON_TYPE = TABLE_NAME;
        public const string REASON_TYPE_ID = "REASON_TYPE_ID";
        public const string Reason_Type_Id = REASON_TYPE_ID;
    }

    public partial class Hr_Employee_Info
    {
        public const string DEFAULT_TABLE_NAME = Const.TABLE_HR_EMPLOYEE;
        public const string EMPLOYEE_ID_FIELD = "EMPLOYEE_ID";
        public const string NAME_FIELD = Const.FD_EMPLOYEE_NAME;
    }

    public static partial class RoleType
    {
        /// <summary>The table the role list is kept in, in a DataSet.</summary>
        public const string TableName = "RoleType";
    }

    public static partial class RelationshipStatus
    {
        /// <summary>The table the relationship status list is kept in, in a DataSet.</summary>
        public const string TableName = "RelationshipStatus";
    }

    public partial class Dm_Hr_Leave_Reason
    {
        public const string ObjectName = "DM_HR_LEAVE_REASON";
    }

    public partial class Hr_Vm_Register_Status
    {
        /// <summary>Message id of the subject of the registration mail (the id is the name).</summary>
        public const string MAILSUBJECT = "MAILSUBJECT";
    }

    public partial class Hr_Employee_Sex
    {
        public const string OBJECT_NAME = "HR_EMPLOYEE_SEX";
    }

    public partial class Dm_Pr_Organization
    {
        public const string PR_ORGANIZATION = "PR_ORGANIZATION";
        public const string __TableName = "Dm_Pr_Organization";
        public const string __View = "Dm_Pr_Organization";
        public const string _F_ObjectID = "organization_id";
        public const string _F_HierarchyID = "HierarchyID";
        public const string _F_IsLock = "IsLock";
        public const string _F_TimeTracking = "TimeTracking";

        /// <summary>The organizations below _Organization_Id, as GetChildOrganization_Hr lists them.</summary>
        public static string GetChildOrganization_HR(DataTable _Table, string _Organization_Id)
        {
            return GetChildOrganization_Hr(_Table, _Organization_Id);
        }

        /// <summary>The name of an organization, or empty when there is none of that id.</summary>
        public static string GetOrganizationName(GARRERIAMain ftsmain, string organization_id)
        {
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand("SELECT organization_name_vn FROM Dm_Pr_Organization WHERE organization_id = " + ftsmain.BuildParameterName("organization_id"));
            ftsmain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, organization_id);
            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, __TableName);
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : string.Empty;
        }

        /// <summary>The organization and the ones above it (see Dm_Organization.GetIdNodeParents).</summary>
        public static string GetIdNodeParents(GARRERIAMain ftsmain, object organization_id)
        {
            return GARRERIA.Base.Business.Dm_Organization.GetIdNodeParents(LoadTree(ftsmain), organization_id.ToString());
        }

        /// <summary>The topmost organization above organization_id (itself when it has no parent).</summary>
        public static string GetRootOrganizationID(GARRERIAMain ftsmain, string organization_id)
        {
            System.Collections.Generic.List<string> chain = GARRERIA.Base.Business.Dm_Organization.GetParentOrganizationList(LoadTree(ftsmain), organization_id);
            return chain.Count > 0 ? chain[chain.Count - 1] : organization_id;
        }

        private static DataTable LoadTree(GARRERIAMain ftsmain)
        {
            return ftsmain.DbMain.LoadDataTable(ftsmain.DbMain.GetSqlStringCommand("SELECT organization_id, parent_organization_id FROM Dm_Pr_Organization"), __TableName);
        }
    }
}
