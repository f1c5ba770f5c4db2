/*
 * Loads rows of hrm_project_human_resources_plan, left-joined to company_setup on
 * Human_Resources_Id so each row also carries an Employee_Id. The constructor loads rows unless
 * isempty is set, then always builds the field list. LoadData filters by Project_Id when it is
 * set, LoadEmptyData fetches columns with no rows, and LoadDataByFrkey fetches one row by
 * humanrh_key. All three fill DataSet under TableName. LoadData and LoadEmptyData then call
 * LoadOtherDm, which adds the humanresource lookup table unless NoDanhmuc is true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public class Dm_Project_Human_Resources_Plan : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// LoadData reads this filter, but the constructor calls LoadData before a caller can set
        /// it, so a non-empty construction loads rows for every project. Set it and call LoadData
        /// again to narrow the rows.
        /// </summary>
        public string Project_Id = string.Empty;

        public Dm_Project_Human_Resources_Plan(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "hrm_project_human_resources_plan", nodanhmuc)
        {
            // With isempty true no query runs, so the field list is built but no plan rows are
            // loaded.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            base.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "humanrh_Key", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Project_Id", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Human_Resources_Id", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Phase_Id", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Type", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Group_Id", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sdf_Type", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SYSDATE", DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Doctype_Id", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "last_email", DbType.DateTime, true));
            ExcludedFieldList = "last_email, hrm_project_human_resources_plan";
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // Skips the load when a table of this name already exists, so repeated LoadData
                // calls do not add the lookup twice.
                if (DataSet.Tables.IndexOf("humanresource") < 0)
                {
                    DataTable tDanhmuc = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "humanresource", "humananhr", "humanrh");
                }
            }
        }

        public override void LoadData()
        {
            // WHERE 1 = 1 lets the optional filter always be appended with AND; for example
            // Project_Id "P01" yields "WHERE 1 = 1 AND Project_Id=@Project_Id" inside the
            // subquery.
            string strQuery = @"SELECT
                        humanrh.*, humananhr.Employee_Id FROM (SELECT
                        * FROM HRM_PROJECT_HUMAN_RESOURCES_PLAN WHERE 1 = 1
";

            if (!string.IsNullOrEmpty(Project_Id))
            {
                strQuery += " AND Project_Id=@Project_Id";
            }
            // The outer join keeps plan rows that have no matching company_setup row; their
            // Employee_Id comes back null.
            strQuery += @") humanrh LEFT OUTER JOIN (SELECT * FROM company_setup) humananhr ON humanrh.`Human_Resources_Id` = humananhr.`Human_Resources_Id` ";

            // Clearing first makes the reload replace the existing rows rather than merge into
            // them.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);
            // The parameter is added even when the filter was not appended, in which case the
            // query does not reference it.
            GARRERIAMain.DbMain.AddInParameter(cmd, "Project_Id", DbType.String, this.Project_Id);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // WHERE 1 = 2 matches nothing, so only the joined column schema is loaded, giving an
            // empty table that new rows can be added to.
            string strQuery = @"SELECT humanrh.*, humananhr.Employee_Id FROM (SELECT
                        humanrh.* 
                        FROM HRM_PROJECT_HUMAN_RESOURCES_PLAN humanrh
                        WHERE 1 = 2) humanrh LEFT OUTER JOIN (SELECT * FROM company_setup) humananhr ON humanrh.`Human_Resources_Id` = humananhr.`Human_Resources_Id`";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // Unlike LoadData, this assigns DataTable to the table that was just filled.
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // Selects the single plan row whose humanrh_key equals fr_key, with the same
            // company_setup join.
            string strQuery = @"SELECT humanrh.*, humananhr.Employee_Id FROM (SELECT
                        humanrh.* 
                        FROM HRM_PROJECT_HUMAN_RESOURCES_PLAN humanrh
                        WHERE humanrh.humanrh_key=@humanrh_key) humanrh LEFT OUTER JOIN (SELECT * FROM company_setup) humananhr ON humanrh.`Human_Resources_Id` = humananhr.`Human_Resources_Id` ";

            if (DataTable != null)
            {
                if (DataTable.Columns.IndexOf("hrm_project_human_resources_plan") >= 0)
                {
                    strQuery += " WHERE hrm_project_human_resources_plan=@Project_Id";
                }
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);
            // fr_key is sent as a string parameter whatever its runtime type.
            GARRERIAMain.DbMain.AddInParameter(cmd, "humanrh_key", DbType.String, fr_key);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}
