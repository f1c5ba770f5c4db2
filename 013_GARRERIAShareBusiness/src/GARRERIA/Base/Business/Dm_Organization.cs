using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Business
{
    /// <summary>
    /// The organizations (DM_ORGANIZATION): a tree by PARENT_ORGANIZATION_ID. The static members
    /// answer questions on that tree for a table of its rows (ORGANIZATION_ID,
    /// PARENT_ORGANIZATION_ID, ORGANIZATION_TYPE, IS_SUB_PR); a null table means the active
    /// organizations of the database.
    /// </summary>
    public class Dm_Organization : ObjectBase
    {
        public const string TABLE_NAME = "DM_ORGANIZATION";
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string PARENT_ORGANIZATION_ID = "PARENT_ORGANIZATION_ID";
        public const string ORGANIZATION_TYPE = "ORGANIZATION_TYPE";
        public const string IS_SUB_PR = "IS_SUB_PR";
        public const string ORG_NAME = "ORG_NAME";

        /// <summary>Whether the list screens let the user edit the organizations in the grid.</summary>
        public static bool IcondeEdit = true;
        /// <summary>Whether the list screens show the text footer.</summary>
        public static bool IcondePrint = false;

        public Dm_Organization(GARRERIAMain ftsmain)
            : base(ftsmain, TABLE_NAME)
        {
            LoadData();
            LoadFields();
        }

        public Dm_Organization(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, TABLE_NAME)
        {
            if (isempty)
                LoadData();
            LoadFields();
        }

        public Dm_Organization(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, TABLE_NAME)
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ORGANIZATION_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PARENT_ORGANIZATION_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ORGANIZATION_TYPE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_SUB_PR, DbType.Int16, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Int16, true));
        }

        #region Tree
        private static DataTable Organizations(GARRERIAMain ftsmain, DataTable dmorganization)
        {
            if (dmorganization != null)
                return dmorganization;
            return ftsmain.TableManager.LoadLocalizedTableDefinition(TABLE_NAME, "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_SUB_PR", "ACTIVE=1");
        }

        private static DataRow FindRow(DataTable dmorganization, string organizationid)
        {
            foreach (DataRow row in dmorganization.Rows)
                if (row.RowState != DataRowState.Deleted && row[ORGANIZATION_ID].ToString() == organizationid)
                    return row;
            return null;
        }

        private static string Parent(DataRow row)
        {
            return row[PARENT_ORGANIZATION_ID] == DBNull.Value ? string.Empty : row[PARENT_ORGANIZATION_ID].ToString();
        }

        private static bool IsIndependent(DataRow row)
        {
            return OrganizationType.IsIndependent(row[ORGANIZATION_TYPE].ToString().Trim());
        }

        /// <summary>
        /// The organization and the ones above it, nearest first. A parent that is not in the
        /// table, or one already met, ends the walk.
        /// </summary>
        public static List<string> GetParentOrganizationList(DataTable dmorganization, string organizationid)
        {
            List<string> list = new List<string>();
            DataRow row = FindRow(dmorganization, organizationid);
            while (row != null && !list.Contains(row[ORGANIZATION_ID].ToString()))
            {
                list.Add(row[ORGANIZATION_ID].ToString());
                row = FindRow(dmorganization, Parent(row));
            }
            return list;
        }

        public static string GetParentOrganizationStringList(DataTable dmorganization, string organizationid)
        {
            return string.Join(",", GetParentOrganizationList(dmorganization, organizationid).ToArray());
        }

        public static string GetIdNodeParents(DataTable dmorganization, string organizationid)
        {
            return GetParentOrganizationStringList(dmorganization, organizationid);
        }

        /// <summary>
        /// The organization and every organization below it, depth first.
        /// </summary>
        public static List<string> GetChildOrganizationArrayList(DataTable dmorganization, string organizationid)
        {
            List<string> list = new List<string>();
            AddChildren(dmorganization, organizationid, list, false);
            return list;
        }

        /// <summary>
        /// Adds organizationid and the organizations below it; with dependentonly, a child that
        /// keeps its own books is left out with its subtree.
        /// </summary>
        private static void AddChildren(DataTable dmorganization, string organizationid, List<string> list, bool dependentonly)
        {
            if (list.Contains(organizationid))
                return;
            list.Add(organizationid);
            foreach (DataRow row in dmorganization.Rows)
            {
                if (row.RowState == DataRowState.Deleted || Parent(row) != organizationid)
                    continue;
                if (dependentonly && IsIndependent(row))
                    continue;
                AddChildren(dmorganization, row[ORGANIZATION_ID].ToString(), list, dependentonly);
            }
        }

        public static List<string> GetChildOrganizationList(DataTable dmorganization, string organizationid)
        {
            return GetChildOrganizationArrayList(dmorganization, organizationid);
        }

        /// <summary>
        /// The organization and those below it, separated by commas.
        /// </summary>
        public static string GetChildOrganization(DataTable dmorganization, string organizationid)
        {
            return string.Join(",", GetChildOrganizationArrayList(dmorganization, organizationid).ToArray());
        }

        public static string GetIdNodeChild(DataTable dmorganization, string organizationid)
        {
            return GetChildOrganization(dmorganization, organizationid);
        }

        /// <summary>
        /// The organization and those below it whose payables and receivables it keeps
        /// (IS_SUB_PR = 1); a child with IS_SUB_PR = 0 keeps its own, with its subtree.
        /// </summary>
        public static List<string> GetSubPRChildOrganizationList(DataTable dmorganization, string organizationid)
        {
            List<string> list = new List<string>();
            AddSubPRChildren(dmorganization, organizationid, list);
            return list;
        }

        private static void AddSubPRChildren(DataTable dmorganization, string organizationid, List<string> list)
        {
            if (list.Contains(organizationid))
                return;
            list.Add(organizationid);
            foreach (DataRow row in dmorganization.Rows)
            {
                if (row.RowState == DataRowState.Deleted || Parent(row) != organizationid)
                    continue;
                if (dmorganization.Columns.Contains(IS_SUB_PR) && row[IS_SUB_PR] != DBNull.Value && Convert.ToInt32(row[IS_SUB_PR]) == 0)
                    continue;
                AddSubPRChildren(dmorganization, row[ORGANIZATION_ID].ToString(), list);
            }
        }

        /// <summary>
        /// Whether child is organizationid or below it.
        /// </summary>
        public static bool IsChildOrSame(DataTable dmorganization, string child, string organizationid)
        {
            return child == organizationid || GetParentOrganizationList(dmorganization, child).Contains(organizationid);
        }

        /// <summary>
        /// The nearest organization at or above organizationid that keeps its own books; the
        /// top of the tree when none does, organizationid when it is not in the table.
        /// </summary>
        public static string GetIndependantParentOrganization(DataTable dmorganization, string organizationid)
        {
            string top = organizationid;
            foreach (string id in GetParentOrganizationList(dmorganization, organizationid))
            {
                top = id;
                if (IsIndependent(FindRow(dmorganization, id)))
                    return id;
            }
            return top;
        }

        private static string GetParentOfType(DataTable dmorganization, string organizationid, string type)
        {
            foreach (string id in GetParentOrganizationList(dmorganization, organizationid))
                if (FindRow(dmorganization, id)[ORGANIZATION_TYPE].ToString().Trim() == type)
                    return id;
            return organizationid;
        }

        /// <summary>
        /// The nearest company at or above the organization (itself when there is none).
        /// </summary>
        public static string GetCompanyParentOrganization(DataTable dmorganization, string organizationid)
        {
            return GetParentOfType(dmorganization, organizationid, OrganizationType.COMPANY);
        }

        public static string GetCorpParentOrganization(DataTable dmorganization, string organizationid)
        {
            return GetParentOfType(dmorganization, organizationid, OrganizationType.CORP);
        }

        public static string GetParentOrganizationID(GARRERIAMain ftsmain, DataTable dmorganization, string organizationid)
        {
            return GetIndependantParentOrganization(Organizations(ftsmain, dmorganization), organizationid);
        }

        /// <summary>
        /// Whether the organization keeps its books within an organization above it.
        /// </summary>
        public static bool IsSubOrganization(GARRERIAMain ftsmain, DataTable dmorganization, string organizationid)
        {
            DataRow row = FindRow(Organizations(ftsmain, dmorganization), organizationid);
            return row != null && !IsIndependent(row) && Parent(row) != string.Empty;
        }

        /// <summary>
        /// Whether child is organizationid or below it through organizations that keep their books
        /// within it.
        /// </summary>
        public static bool IsDependentChild(GARRERIAMain ftsmain, DataTable dmorganization, string child, string organizationid)
        {
            List<string> list = new List<string>();
            AddChildren(Organizations(ftsmain, dmorganization), organizationid, list, true);
            return list.Contains(child);
        }

        /// <summary>
        /// ORGANIZATION_ID limited to the user's organization (or organizationid) and the
        /// organizations that keep their books within it.
        /// </summary>
        public static string GetOrganizationFilter(GARRERIAMain ftsmain, DataTable dmorganization)
        {
            return GetOrganizationFilter(ftsmain, dmorganization, ftsmain.UserInfo.OrganizationID);
        }

        public static string GetOrganizationFilter(GARRERIAMain ftsmain, DataTable dmorganization, string organizationid)
        {
            List<string> list = new List<string>();
            AddChildren(Organizations(ftsmain, dmorganization), organizationid, list, true);
            string[] quoted = new string[list.Count];
            for (int i = 0; i < list.Count; i++)
                quoted[i] = "'" + list[i].Replace("'", "''") + "'";
            return "ORGANIZATION_ID IN (" + string.Join(",", quoted) + ")";
        }

        /// <summary>
        /// The next key of tablename (one more than its largest).
        /// </summary>
        public static decimal GetCurrentChildOrganization(string tablename, GARRERIAMain ftsmain)
        {
            return App.Input.ParameterValues.CalculateNextId(tablename, ftsmain);
        }
        #endregion
    }
}
