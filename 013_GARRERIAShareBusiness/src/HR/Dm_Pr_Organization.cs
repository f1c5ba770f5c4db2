/*
 * Maintains an organization catalog table with a stored parent-path and descendant-path for each
 * row, built on the shared ObjectBase load/save cycle. The constructors load data and register the
 * table's fields, SetRole picks the permission to check, and the lookup methods fill the table in
 * the DataSet. Before each save, UpdateData rewrites id_node_parents and id_node_children for
 * every row from the rows in memory. The static helpers build the same comma-joined descendant
 * list either from database queries or from a DataTable, walking the parent links recursively.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Pr_Organization : ObjectBase
    {
        public Dm_Pr_Organization(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Pr_Organization")
        {
            this.LoadData();
            LoadFields();
        }

        /// <summary>
        /// Data is loaded only when isempty is true; with false, only the field list is built.
        /// </summary>
        public Dm_Pr_Organization(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Pr_Organization")
        {
            if (isempty == true)
            {
                this.LoadData();
            }
            LoadFields();

        }

        /// <summary>
        /// Works on the caller's DataSet and loads nothing itself.
        /// </summary>
        public Dm_Pr_Organization(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Pr_Organization")
        {
            LoadFields();
        }

        /// <summary>
        /// Rebuilds the field list from scratch on each call, so repeated calls do not add
        /// duplicates; only organization_id is passed true as the last argument.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "organization_id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_user", DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "users", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "order", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "organization_name_vn", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "organization_name_en", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "description_vn", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "link", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "id_node_children", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "id_node_parents", DbType.String, false));
        }

        /// <summary>
        /// Sets exactly one of the two permission members, chosen by the IsCheckSecurityNew flag.
        /// </summary>
        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew == true)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_PR_ORGANIZATION;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.DM_PR_ORGANIZATION;
            }
        }
        /// <summary>
        /// Loads the localized table only when the DataSet has no table of that name yet, so
        /// repeated calls do not reload it; RefreshDm below loads it every time.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("Dm_Pr_Organization") < 0)
            {
                DataTable tbltmp = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Pr_Organization", "users_people_in_organization", "Dm_Pr_Organization");
            }
        }

        public override void RefreshDm()
        {
            DataTable tbltmp = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Pr_Organization", "users_people_in_organization", "Dm_Pr_Organization");
        }

        /// <summary>
        /// The path columns are computed before base.UpdateData so the recomputed values are part
        /// of what gets saved.
        /// </summary>
        public override void UpdateData()
        {
            this.GetChildandParentOrganization();
            base.UpdateData();
        }
        /// <summary>
        /// Every row is recomputed, not only changed ones, because moving one node changes the
        /// paths of its ancestors and descendants.
        /// </summary>
        private void GetChildandParentOrganization()
        {
            foreach (DataRow row in this.DataTable.Rows)
            {
                var organization_id = row["organization_id"];
                row["id_node_parents"] = GARRERIA.Base.Business.Dm_Organization.GetIdNodeParents(this.DataTable, organization_id.ToString());
                // Children are resolved only against rows currently in this.DataTable, not the
                // database.
                row["id_node_children"] = GetChildOrganization(this.DataTable, organization_id.ToString());
                row.EndEdit();
            }
        }
        /// <summary>
        /// Runs one query per node visited, depth first; a node with no children yields an empty
        /// string.
        /// </summary>
        public static string GetIdNodeChild(GARRERIAMain ftsmain, object parent_organization_id)
        {
            string _StrSql = string.Concat("select * from Dm_Pr_Organization where parent_organization_id = ", ftsmain.BuildParameterName("parent_organization_id"));
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(_StrSql);
            ftsmain.DbMain.AddInParameter(cmd, "parent_organization_id", DbType.String, parent_organization_id);

            DataTable dtb = ftsmain.DbMain.LoadDataTable(cmd, "Dm_Pr_Organization");

            var result = "";
            foreach (DataRow row in dtb.Rows)
            {
                // Each id is prefixed with ", ", so the result starts with a separator: for P with
                // children A (which has child A1) and B, the result is ", A, A1, B".
                result = string.Concat(result, ", ", row["organization_id"].ToString());
                result = string.Concat(result, GetIdNodeChild(ftsmain, row["organization_id"].ToString()));
            }
            return result;
        }

        /// <summary>
        /// Only the first level follows parent_organization_id_hr; deeper levels are found through
        /// GetIdNodeChild, which follows parent_organization_id.
        /// </summary>
        public static string GetIdNodeChild_Hr(GARRERIAMain ftsmain, object parent_organization_id)
        {
            string _StrSql = string.Concat("select * from Dm_Pr_Organization where parent_organization_id_hr = ", ftsmain.BuildParameterName("parent_organization_id_hr"));
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(_StrSql);
            ftsmain.DbMain.AddInParameter(cmd, "parent_organization_id_hr", DbType.String, parent_organization_id);

            DataTable dtb = ftsmain.DbMain.LoadDataTable(cmd, "Dm_Pr_Organization");
            var result = "";
            foreach (DataRow row in dtb.Rows)
            {
                result = string.Concat(result, ", ", row["organization_id"].ToString());
                result = string.Concat(result, GetIdNodeChild(ftsmain, row["organization_id"].ToString()));
            }
            return result;

        }
        /// <summary>
        /// In-memory counterpart of GetIdNodeChild_Hr: the first level matches
        /// parent_organization_id_hr, deeper levels use GetChildOrganization.
        /// </summary>
        private static string GetChildOrganization_Hr(DataTable _Table, string _Organization_Id)
        {
            var result = string.Empty;
            foreach (DataRow row in _Table.Rows)
            {
                if (row["parent_organization_id_hr"].ToString() == _Organization_Id)
                {
                    result = string.Concat(result, ", ", row["organization_id"].ToString());
                    result = string.Concat(result, GetChildOrganization(_Table, row["organization_id"].ToString()));
                }
            }
            return result;
        }
        /// <summary>
        /// Scans the whole table at each level and compares parent ids as strings, so DBNull
        /// parents become "" and match only an empty id.
        /// </summary>
        private static string GetChildOrganization(DataTable _Table, string _Organization_Id)
        {
            var result = string.Empty;
            foreach (DataRow row in _Table.Rows)
            {
                if (row["parent_organization_id"].ToString() == _Organization_Id)
                {
                    result = string.Concat(result, ", ", row["organization_id"].ToString());
                    result = string.Concat(result, GetChildOrganization(_Table, row["organization_id"].ToString()));
                }
            }
            return result;
        }
    }
}
