/*
 * Loads, edits and saves rows of the Pr_Employee_Salary_Update_Day table through the ObjectBase
 * base class. The constructors set the date range and data type fields, then call LoadData and
 * LoadFields. LoadData filters rows by day range, by a DATA_TYPE prefix built from mData_Type and
 * Employee_Id, and by salary rows whose organization path matches the user's organization list.
 * LoadDataCondition reloads by one exact day and data type. UpdateData stamps new rows with
 * creation data before the base save, and does nothing while Is_lock is true.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;

namespace GARRERIA.HRMBusiness.PR
{
    public class Pr_Employee_Salary_Update_Day : ObjectBase
    {
        /// <summary>
        /// With isempty true, no rows are queried and only the field metadata is built. Otherwise
        /// LoadData runs with the field defaults: today as both start and end, and an empty data
        /// type and Employee_Id.
        /// </summary>
        public Pr_Employee_Salary_Update_Day(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Pr_Employee_Salary_Update_Day")
        {

            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// The fields are assigned before LoadData because LoadData reads them as query parameters.
        /// Employee_Id is still empty here, so data_type "2" gives the DATA_TYPE pattern "2%".
        /// </summary>
        public Pr_Employee_Salary_Update_Day(GARRERIAMain ftsmain, System.DateTime day_start, System.DateTime day_end, string data_type) : base(ftsmain, "Pr_Employee_Salary_Update_Day")
        {
			mData_Type = data_type;
			mDay_Start = day_start;
			mDay_End = day_end;
			LoadData();
            LoadFields();
        }
        /// <summary>
        /// Behaves like the isempty false constructor, querying with today's date and empty data
        /// type and Employee_Id.
        /// </summary>
        public Pr_Employee_Salary_Update_Day(GARRERIAMain ftsmain) : base(ftsmain, "Pr_Employee_Salary_Update_Day")
        {
            LoadData();
            LoadFields();
        }

        #region "Cac field trong table"

        /// <summary>
        /// Nothing here ties this flag to the IS_LOCK column; it is set only through the property,
        /// and UpdateData returns without saving while it is true.
        /// </summary>
        private Boolean __Is_lock;

        public bool Is_lock
        {
            get { return __Is_lock; }
            set { __Is_lock = value; }
        }

        #endregion
       
        #region "Cac ham OVERRIDE cua Class"


        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Each column is registered with its DbType, and every one with the same false flag.
            // REMARK and DATA_TYPE are left out of this list.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day", System.Data.DbType.DateTime, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "APPLY_MONTH", System.Data.DbType.DateTime, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCEPT_INVALID_CONTRACT", System.Data.DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCEPT_MATERNITY", System.Data.DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCEPT_LEAVE_0H", System.Data.DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCEPT_UNPAID_LEAVE_OVERDUE", System.Data.DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCEPT_STOP_BECAUSE_ILLNESS", System.Data.DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCEPT_STOP_WORK_NO_SALARY", System.Data.DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CASUALTY_INSURANCE_END_DAY", System.Data.DbType.DateTime, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SOCIAL_INSURANCE_END_DAY", System.Data.DbType.DateTime, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SUM_PAID_SOCIAL_INSURANCE", System.Data.DbType.Decimal, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SOCIAL_INSURANCE_FLAG", System.Data.DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SUM_PAID_HEALTH_INSURANCE", System.Data.DbType.Decimal, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEALTH_INSURANCE_FLAG", System.Data.DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SUM_PAID_JOB_LOST_INSURANCE", System.Data.DbType.Decimal, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_LOST_INSURANCE_FLAG", System.Data.DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SUM_PAID_UNION_DUE", System.Data.DbType.Decimal, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNION_DUE_FLAG", System.Data.DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_FINANCE", System.Data.DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_MANAGER", System.Data.DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_BOD", System.Data.DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_LOCK", System.Data.DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_DATE", System.Data.DbType.DateTime, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_BY", System.Data.DbType.String, false));
            // The two columns named here are the ones not added to FieldCollection above.
            ExcludedFieldList = "REMARK,DATA_TYPE";
        }

        public override void LoadData()
        {
            DbCommand cmd = null;
            // The DATA_TYPE pattern joins @Data_Type and @Employee_Id and then adds '%', so it is
            // a prefix match: "2" and "E01" match any value starting with "2E01". The subquery
            // keeps only Pr_Salary_ID values from Pr_Employee_Salary rows in the same day range
            // with DATA_TYPE '2' or '3' whose organization path is LIKE @Organization_ids.
            string sql_command = ("SELECT * FROM [Pr_Employee_Salary_Update_Day]  " + 
                                     "WHERE Day >= @Day_Start And Day <= @Day_End and DATA_TYPE like @Data_Type+ @Employee_Id + '%' " +
                                     "and Pr_Salary_ID in (select pr_Salary_id from  Pr_Employee_Salary a inner join pr_organization_structure b on a.Pr_Organization_ID=b.ID WHERE " +
                                     "a.Day >= @Day_Start And a.Day <= @Day_End   " +
                                     "and (a.DATA_TYPE='2' or a.DATA_TYPE='3')  and b.path like @Organization_ids)" +
                                     " ");

        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql_command);
        cmd.CommandType = CommandType.Text;

        // Both ends of the range are inclusive. With the default values, start and end are both
        // today at midnight.
        DbParameter prmDay_Start = cmd.CreateParameter();
        prmDay_Start.ParameterName = "@Day_Start";
        prmDay_Start.DbType = DbType.DateTime;
        prmDay_Start.Direction = ParameterDirection.Input;
        prmDay_Start.Value = this.mDay_Start;
        int p_prmDay_Start = cmd.Parameters.Add(prmDay_Start);
        
        DbParameter prmDay_End = cmd.CreateParameter();
        prmDay_End.ParameterName = "@Day_End";
        prmDay_End.DbType = DbType.DateTime;
        prmDay_End.Direction = ParameterDirection.Input;
        prmDay_End.Value = this.mDay_End;
        int p_prmDay_End = cmd.Parameters.Add(prmDay_End);
        
        DbParameter prmData_Type = cmd.CreateParameter();
        prmData_Type.ParameterName = "@Data_Type";
        prmData_Type.DbType = DbType.String;
        prmData_Type.Direction = ParameterDirection.Input;
        prmData_Type.Value = this.mData_Type;
        int p_prmData_Type = cmd.Parameters.Add(prmData_Type);

        DbParameter prmEmployee_Id = cmd.CreateParameter();
        prmEmployee_Id.ParameterName = "@Employee_Id";
        prmEmployee_Id.DbType = DbType.String;
        prmEmployee_Id.Direction = ParameterDirection.Input;
        // Employee_Id is a public field that no constructor sets, so a caller must assign it and
        // then call LoadData again to narrow the result to one prefix.
        prmEmployee_Id.Value = this.Employee_Id;
        int p_prEmployee_Id = cmd.Parameters.Add(prmEmployee_Id);

        DbParameter prmOrganization_ids = cmd.CreateParameter();
        prmOrganization_ids.ParameterName = "@Organization_ids";
        prmOrganization_ids.DbType = DbType.String;
        prmOrganization_ids.Direction = ParameterDirection.Input;
        // The user's organization list string is used directly as the LIKE pattern. It matches
        // more than one exact path only if the string itself contains wildcards.
        prmOrganization_ids.Value = this.GARRERIAMain.UserInfo.ListPrOrganizationID;
        int p_prOrganization_ids = cmd.Parameters.Add(prmOrganization_ids);


        // LoadDataSet fills the existing table of the same name. Clearing it first stops rows from
        // the previous query from mixing with the new ones.
        if (DataTable != null)
        {
            DataTable.Clear();
        }
        // This literal table name must match TableName for the next line to find the filled table.
        GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Pr_Employee_Salary_Update_Day");
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Matches rows whose Day equals day_start exactly and whose DATA_TYPE equals data_type,
        /// with no employee or organization filter. It doesn't change mDay_Start or mData_Type, so
        /// a later LoadData still uses the earlier values.
        /// </summary>
        public void LoadDataCondition(System.DateTime day_start, System.DateTime day_end, string data_type)
        {
            DbCommand cmd = null;
            // BuildParameterName produces the parameter marker for the provider in use, so the
            // names passed to AddInParameter below have to be the same "Day" and "DATA_TYPE".
            string sql_command = "SELECT * FROM [Pr_Employee_Salary_Update_Day]  WHERE Day = " +
                                     this.GARRERIAMain.BuildParameterName("Day") +
                                     " and DATA_TYPE = " +
                                     this.GARRERIAMain.BuildParameterName("DATA_TYPE");


            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql_command);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Day", DbType.DateTime, day_start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "DATA_TYPE", DbType.String, data_type);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
        }


        /// <summary>
        /// EndEdit runs first so pending edits are committed and RowState reflects them before the
        /// Added check. Only Added rows are stamped, so modified rows keep their original creation
        /// date and user.
        /// </summary>
        public override void UpdateData()
        {
            // A locked object returns before EndEdit, so edits in progress are neither committed
            // nor saved.
            if (Is_lock) return;

            this.EndEdit();
            this.CheckBusinessRules();
            foreach (System.Data.DataRow dr in this.DataTable.Rows)
            {

                if (dr.RowState == DataRowState.Added)
                {
                    dr["CREATED_DATE"] = System.DateTime.Now;
                    dr["CREATED_BY"] = this.GARRERIAMain.UserInfo.UserID;
                    dr.EndEdit();

                }


            }
            base.UpdateData();
        }

        public override void LoadOtherDm()
        {
            // The check is on the name of TablePr_Hr_Organization, the same table whose copy is
            // added, so the copy is added only once.
            if (base.DataSet.Tables.IndexOf(base.GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
            {
                // A DataTable can belong to only one DataSet. The shared table is copied so this
                // DataSet owns its own instance.
                base.DataSet.Tables.Add(base.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
        }

        public override void LoadEmptyData()
        {

            // The always-false condition returns no rows but still gives the table its full column
            // schema, ready for new rows.
            string sql = @"SELECT * FROM Pr_Employee_Salary_Update_Day where 1=2";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // The organization table is added after the empty load, so it is present even when no
            // rows were read.
            LoadOtherDm();

        }


        #endregion

        /// <summary>
        /// These defaults apply whenever a constructor doesn't assign them. Both dates are set to
        /// today at midnight when the object is created.
        /// </summary>
        public System.DateTime mDay_End = System.DateTime.Today;

        public System.DateTime mDay_Start = System.DateTime.Today;

        /// <summary>
        /// Used only as the second part of the DATA_TYPE prefix. Left empty, the prefix is
        /// mData_Type alone.
        /// </summary>
        public string Employee_Id = string.Empty;

        public string mData_Type = string.Empty;

    }
}
