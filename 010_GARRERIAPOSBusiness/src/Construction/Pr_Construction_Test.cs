/*
 * Loads, edits and validates rows of the PR_CONSTRUCTION_TEST table inside a DataSet, and keeps
 * lookup tables for employees and active constructions beside it. Each constructor chooses whether
 * rows are read at once, left empty, or taken from a DataSet passed in, and each one ends by
 * building the field metadata. LoadData builds one SELECT from the optional field list, the
 * condition, the organization filter and the ordering, then calls LoadOtherDm so the lookups exist
 * alongside the rows. AddNew stamps each new row with the transaction id held in TranId, and
 * CheckBusinessRules rejects the first live row that lacks a test type or a construction.
 */
using System;
using GARRERIA.Base.Classes;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.POSBusiness.Construction
{
    public class Pr_Construction_Test : ObjectBase
    {
        /// <summary>
        /// Transaction id written into TRAN_ID of each row created by AddNew. It stays empty unless
        /// the four-argument constructor or a caller sets it.
        /// </summary>
        public string TranId
        {
            get { return mTranId; }
            set { mTranId = value; }
        }
        string mTranId = string.Empty;
        /// <summary>
        /// Reads the table's rows right away, so LoadData and its lookup loading run before the
        /// field list is built.
        /// </summary>
        public Pr_Construction_Test(GARRERIAMain ftsmain) : base(ftsmain, "PR_CONSTRUCTION_TEST")
        {
            this.LoadData();
            this.LoadFields();
        }
        
        /// <summary>
        /// When isempty is true no query runs and only the field metadata is set up, for callers
        /// that will fill the table later.
        /// </summary>
        public Pr_Construction_Test(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "PR_CONSTRUCTION_TEST")
        {
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Works on the rows already held in the given DataSet and runs no query.
        /// </summary>
        public Pr_Construction_Test(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "PR_CONSTRUCTION_TEST")
        {
            this.LoadFields();
        }

        /// <summary>
        /// Keeps tran_id so that later AddNew calls can copy it into every new row.
        /// </summary>
        public Pr_Construction_Test(GARRERIAMain ftsmain, DataSet dataset, string tran_id)
            : base(ftsmain, dataset, "PR_CONSTRUCTION_TEST", true)
        {
            this.TranId = tran_id;
            this.LoadFields();
        }

        #region Load fields
        /// <summary>
        /// Rebuilds the metadata list from a new List on each call, so calling it again does not
        /// duplicate entries. PR_KEY is the only field passed true as the last argument, and
        /// FILE_SCAN is typed as Object.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", System.Data.DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONSTRUCTION_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CLASSIFY_TEST", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_TEST", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_TEST", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OPINION_CUSTOMER", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OPINION_ORGANIZATION_TEST", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_INTERNAL", System.Data.DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_OUT", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REPRESENTATIVE", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FILE_SCAN", System.Data.DbType.Object, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NAME_SCAN", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE_ORG_TEST", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RESULT_CONSTRUCTION_TEST", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", System.Data.DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", System.Data.DbType.String, false));
        }
        #endregion

        #region Common Methods
        //Lay du lieu tuong ung da dc thiet lap
        public override void LoadData()
        {
            // The default query takes all columns of TableName. A non-empty FieldList replaces it
            // with only those columns, read from TableNameOrig.
            string sql = "select " + TableName + ".* from " + TableName;
            if (FieldList.Length > 0)
            {
                sql = "select " + FieldList + " from " + TableNameOrig;
            }
            // Every branch appends an organization restriction, either GetOrganizationFilter or
            // the IdManager expression for the user's organization. For example, with Condittion
            // "TRAN_ID = 'A'" and IsOrganizationFilter true, the text becomes select ... where
            // TRAN_ID = 'A' AND followed by the organization filter.
            if (Condittion.Length > 0)
            {
                if (IsOrganizationFilter)
                {
                    sql = sql + " where " + Condittion + " AND " + this.GetOrganizationFilter();
                }
                else
                {
                    sql = sql + " where " + Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                }
            }
            else
                if (IsOrganizationFilter)
                {
                    sql = sql + " where " + this.GetOrganizationFilter();
                }
                else
                {
                    sql = sql + " where " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                }

            // Rows are sorted only when IdField is configured. Otherwise they come back in
            // whatever order the database returns them.
            if (IdField.Length > 0)
            {
                sql = sql + " order by " + IdField;
            }

            // Existing rows are cleared first so that a reload replaces the table contents instead
            // of adding to them. On the first load DataTable is still null, so this step is
            // skipped.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            // The lookups load after the main rows, and each one loads only if its table is not
            // yet in the DataSet.
            LoadOtherDm();
        }

        //Lay du lieu rong
        public override void LoadEmptyData()
        {
            base.LoadEmptyData();
        }

        public override void LoadOtherDm()
        {
            // Loads only active employees, and only their id and name columns.
            if (!DataSet.Tables.Contains("HR_EMPLOYEE_INFO"))
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME", "ACTIVE=1");
            if (!DataSet.Tables.Contains("DM_CONSTRUCTION"))
            {
                // The left join keeps constructions that have no matching DM_PR_DETAIL row, with
                // PR_DETAIL_NAME left null. Only active constructions of the user's organization
                // are read.
                string sql = "select DM_CONSTRUCTION.*,DM_PR_DETAIL.PR_DETAIL_NAME from DM_CONSTRUCTION left join DM_PR_DETAIL on DM_CONSTRUCTION.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID where DM_CONSTRUCTION.ACTIVE=1 AND " + GARRERIAMain.IdManager.GetStringValue("DM_CONSTRUCTION", GARRERIAMain.UserInfo.OrganizationID);
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, "DM_CONSTRUCTION");
                // Keying the lookup on CONSTRUCTION_ID lets callers find a construction with
                // Rows.Find.
                DataSet.Tables["DM_CONSTRUCTION"].PrimaryKey = new DataColumn[] { DataSet.Tables["DM_CONSTRUCTION"].Columns["CONSTRUCTION_ID"] };
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, this reloads both lookups whether or not they are already present.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME", "ACTIVE=1");
            string sql = "select DM_CONSTRUCTION.*,DM_PR_DETAIL.PR_DETAIL_NAME from DM_CONSTRUCTION left join DM_PR_DETAIL on DM_CONSTRUCTION.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID where DM_CONSTRUCTION.ACTIVE=1 AND " + GARRERIAMain.IdManager.GetStringValue("DM_CONSTRUCTION", GARRERIAMain.UserInfo.OrganizationID);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, "DM_CONSTRUCTION");
        }

        //Phan quyen
        public override void SetRole()
        {
            // Binds this object to the PR_CONSTRUCTION_TEST entry of the function collection.
            this.GARRERIAFunction = GARRERIAFunctionCollection.PR_CONSTRUCTION_TEST;
        }

        //Cap nhat du lieu
        public override void UpdateData()
        {
            base.UpdateData();
            
        }

        #endregion

        #region AddNew
        public override System.Data.DataRow AddNew()
        {
            System.Data.DataRow nRow = base.AddNew();
            // TRAN_ID is filled after the base class creates the row, and EndEdit then commits the
            // edit on that row.
            nRow["TRAN_ID"] = this.TranId;
            nRow.EndEdit();
            return nRow;
        }
        #endregion

        #region Business functions

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // detailIndex counts every row, deleted ones included, so the index given to the
            // exception matches the row's position in DataTable.Rows.
            int detailIndex = 0;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != System.Data.DataRowState.Deleted)
                {
                    // Blank or whitespace-only values fail, and so does DBNull, because its
                    // ToString is empty. Checking stops at the first failure: with rows [valid,
                    // deleted, CONSTRUCTION_ID blank], the exception names CONSTRUCTION_ID at
                    // index 2.
                    if (dr["CLASSIFY_TEST"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "Loại kiểm tra không được để trắng", this.TableName, "CLASSIFY_TEST", detailIndex);
                    }

                    if (dr["CONSTRUCTION_ID"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "Công trình không được để trắng", this.TableName, "CONSTRUCTION_ID", detailIndex);
                    }
                }
                detailIndex++;
            }

        }

        #endregion
    }
}
