namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// The HR tables the position and salary-reason lists read. HR_TABLE.X is the table (it reads
    /// as its name wherever a table name is expected) and HR_TABLE.X.COLUMN its columns.
    /// </summary>
    internal static class HR_TABLE
    {
        internal abstract class Table
        {
            private readonly string mName;

            protected Table(string name)
            {
                mName = name;
            }

            public static implicit operator string(Table table)
            {
                return table.mName;
            }

            public override string ToString()
            {
                return mName;
            }
        }

        internal sealed class DmPrOrganizationTable : Table
        {
            internal DmPrOrganizationTable() : base("DM_PR_ORGANIZATION") { }
            public readonly string CODE = "CODE";
            public readonly string GUID = "GUID";
            public readonly string GUID_PARENT = "GUID_PARENT";
            public readonly string NAME_VN = "NAME_VN";
        }

        internal sealed class DmPrOrganizationPositionMapTable : Table
        {
            internal DmPrOrganizationPositionMapTable() : base("DM_PR_ORGANIZATION_POSITION_MAP") { }
            public readonly string GUID = "GUID";
            public readonly string GUID_PARENT = "GUID_PARENT";
            public readonly string ORGANIZATION_GUID = "ORGANIZATION_GUID";
            public readonly string POSTIION_GUID = "POSTIION_GUID";
            public readonly string POSTIION_GUID_MANAGER = "POSTIION_GUID_MANAGER";
            public readonly string REMARKS = "REMARKS";
            public readonly string TIMEINSERT = "TIMEINSERT";
            public readonly string TIMEUPDATE = "TIMEUPDATE";
            public readonly string USERINSERT = "USERINSERT";
            public readonly string USERUPDATE = "USERUPDATE";
        }

        internal sealed class DmPrPositionTable : Table
        {
            internal DmPrPositionTable() : base("DM_PR_POSITION") { }
            public readonly string GUID = "GUID";
            public readonly string NAME_VN = "NAME_VN";
        }

        internal sealed class HieDmPositionTable : Table
        {
            internal HieDmPositionTable() : base("HIE_DM_POSITION") { }
            public readonly string GUID = "GUID";
            public readonly string NAME = "NAME";
        }

        internal sealed class DmPrProjectTypeTable : Table
        {
            internal DmPrProjectTypeTable() : base("DM_PR_PROJECT_TYPE") { }
            public readonly string CODE = "CODE";
            public readonly string GUID = "GUID";
            public readonly string NAME = "NAME";
        }

        internal sealed class DmReasonsalaryTable : Table
        {
            internal DmReasonsalaryTable() : base("DM_REASONSALARY") { }
            public readonly string CODE = "CODE";
            public readonly string GUID = "GUID";
            public readonly string NAME = "NAME";
            public readonly string TIMEINSERT = "TIMEINSERT";
            public readonly string USERINSERT = "USERINSERT";
        }

        internal sealed class DmPrExpenseTable : Table
        {
            internal DmPrExpenseTable() : base("DM_PR_EXPENSE") { }
            public readonly string TIMEINSERT = "TIMEINSERT";
            public readonly string USERINSERT = "USERINSERT";
        }

        internal static readonly DmPrOrganizationTable DM_PR_ORGANIZATION = new DmPrOrganizationTable();
        internal static readonly DmPrOrganizationPositionMapTable DM_PR_ORGANIZATION_POSITION_MAP = new DmPrOrganizationPositionMapTable();
        internal static readonly DmPrPositionTable DM_PR_POSITION = new DmPrPositionTable();
        internal static readonly HieDmPositionTable HIE_DM_POSITION = new HieDmPositionTable();
        internal static readonly DmPrProjectTypeTable DM_PR_PROJECT_TYPE = new DmPrProjectTypeTable();
        internal static readonly DmReasonsalaryTable DM_REASONSALARY = new DmReasonsalaryTable();
        internal static readonly DmPrExpenseTable DM_PR_EXPENSE = new DmPrExpenseTable();
    }
}
