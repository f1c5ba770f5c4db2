/*
 * Loads, creates and keys meal request records of the Ofm_Meal_Customer table through an
 * ObjectBase that holds a shared DataSet and DataTable. The constructor loads data unless asked
 * for an empty object, then registers the field list. LoadEmptyData and LoadOtherDm bring in the
 * table's columns and the lookup tables its rows refer to. LoadDataByStep builds a filtered query
 * from the PrKeys, Start_Date, End_Date and isManager fields, so these must be set before it is
 * called, and LoadDataByPr_Key loads rows by the key GetPr_Key builds and stores. AddNew fills
 * default workflow values, with the system variable Ofm_Meal_View_All choosing an approved or a
 * draft start.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Ofm_Meal_Customer : ObjectBase
    {

        #region Contructor

        /// <summary>
        /// Read only by LoadDataByStep, and only when PrKeys is empty; when true it appends a
        /// status clause in place of the employee and creator filter.
        /// </summary>
        public bool isManager = false;

        /// <summary>
        /// Comma-separated request codes for LoadDataByStep; empty means no code filter, and the
        /// date window and owner filter are applied instead. LoadDataByPr_Key uses the same field
        /// as one exact Pr_Key value.
        /// </summary>
        public string PrKeys = string.Empty;
        /// <summary>
        /// Start_Date and End_Date bound the create_date window in LoadDataByStep, used only when
        /// PrKeys is empty; both default to the moment the object is created.
        /// </summary>
        public DateTime Start_Date = DateTime.Now;
        public DateTime End_Date = DateTime.Now;

        /// <summary>
        /// isEmpty skips LoadData so the object starts with no rows; NoDanhmuc goes to the base and
        /// later stops LoadOtherDm from loading lookup tables.
        /// </summary>
        public Ofm_Meal_Customer(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Ofm_Meal_Customer", NoDanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            // LoadFields runs in both cases, so the field list exists even for an empty object.
            LoadFields();
        }

        /// <summary>
        /// Load datatable with fields information
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt from scratch on each call, one entry per column with its
            // database type.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_Meal_Cus_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Request_Date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reason", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Request_Type", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Creator", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Create_Date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Crtd_On", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Crtd_By", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Chgd_On", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Chgd_By", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Process_Level", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_ID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Department_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Creator_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tran_Status", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tran_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note_Y", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Y", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Next_Procressor", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_N", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note_N", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UserID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Key", DbType.String, true));

            ExcludedFieldList = "PR_Meal_Cus_Code";
        }

        public override void LoadEmptyData()
        {
            // The filter compares the key with null, so under standard SQL null comparison the
            // load brings the table's columns with no rows.
            string strSelect = "select * from Ofm_Meal_Customer where PR_Meal_Cus_Code=null";

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            // Clearing an existing table first keeps LoadDataSet from adding the reload to old
            // rows.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // The reference is taken again from the DataSet so DataTable points at the table
            // LoadDataSet filled.
            DataTable = DataSet.Tables[TableName];

            // Lookup tables are loaded after the main table so one DataSet holds both.
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // NoDanhmuc, set in the constructor, turns off all lookup loading below.
            if (!NoDanhmuc)
            {
                // Each lookup table is loaded only when the DataSet lacks it, so repeated calls
                // add no second copy.
                if (DataSet.Tables.IndexOf("HrPortal_Meal_Customer_Emp") < 0)
                {
                    DataTable dt1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HrPortal_Meal_Customer_Emp", "PR_Meal_Cus_Code", "Employee_ID");
                }

                if (DataSet.Tables.IndexOf("HrPortal_Meal_Type") < 0)
                {
                    DataTable dt3 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HrPortal_Meal_Type", "PR_Meal_Cus_Code", "Meal_Type");
                }
                if (DataSet.Tables.IndexOf("HrPortal_Meal_Type_Ref") < 0)
                {
                    DataTable dt3 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HrPortal_Meal_Type_Ref", "PR_Meal_Cus_Code", "Meal_Type");
                }
                if (DataSet.Tables.IndexOf("HrPortal_Meal_Type_Ref2") < 0)
                {
                    DataTable dt3 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HrPortal_Meal_Type_Ref2", "PR_Meal_Cus_Code", "Meal_Type");
                }
                if (DataSet.Tables.IndexOf("Ofm_Meal_Type_Ref") < 0)
                {
                    DataTable dt3 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Ofm_Meal_Type_Ref", "PR_Meal_Cus_Code", "Meal_Type");
                }
                if (DataSet.Tables.IndexOf("Ofm_Meal_Type_ref2") < 0)
                {
                    DataTable dt3 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Ofm_Meal_Type_ref2", "PR_Meal_Cus_Code", "Meal_Type");
                }

                if (DataSet.Tables.IndexOf("HrPortal_Type_Meal_Manager") < 0)
                {
                    DataTable dt2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HrPortal_Type_Meal_Manager", "PR_Meal_Cus_Code", "Meal_Type");
                }

                if (DataSet.Tables.IndexOf("HrPortal_Meal_Times") < 0)
                {
                    DataTable dt3 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HrPortal_Meal_Times", "PR_Meal_Cus_Code", "Meal_Times");
                }

                // Unlike the other lookups, this table is read with a plain select of all rows
                // rather than through TableManager.
                if (DataSet.Tables.IndexOf("Ofm_Meal_Dsp_Code") < 0)
                {
                    string strSql = "select * from Ofm_Meal_Dsp_Code ";
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql), DataSet, "Ofm_Meal_Dsp_Code");
                }

            }
        }

        #endregion

        public void LoadDataByStep()
        {
            // Ofm_Meal_View_All picks the query form: 0 gives the status-filtered query, any other
            // number the alternate form. A missing or non-numeric value throws in the conversion
            // and is caught, so "1" gives 1 and "abc" gives 0.
            int View_All = 0;
            try
            {
                View_All = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("Ofm_Meal_View_All").ToString());
            }
            catch
            {
                View_All = 0;
            }
            // Old rows are cleared so the load replaces them rather than adding to them.
            if (this.DataTable.Rows.Count > 0)
            {
                this.DataTable.Clear();
            }
            string strsql = string.Empty;
            if (View_All == 0)
            {
                // GetCondition ends in "and" when PrKeys is set, giving "where Pr_Meal_Cus_Code in
                // (...) and Tran_Status in (12,13,16,17)"; with PrKeys empty it gives "where
                // Tran_Status in (12,13,16,17)".
                strsql = "select m.* from Ofm_Meal_Customer as m where" + GetCondition() + " Tran_Status in (12,13,16,17)";
            }
            else
            {
                string[] strs = new string[7];
                strs[0] = "where (employee_id='{0}' and Tran_Status <> '{1}') ;";
                strs[1] = Job_Tran_Status.CANCEL;

                strs[2] = "and pr_key='{0}';";

                strs[3] = GARRERIAMain.UserInfo.EmployeeId;

                strs[4] = "Ofm_Meal";

                strs[5] = GetCondition();

                strs[6] = "and (Tran_Status in (1,4) and Next_Procressor='{0}') ;";
                strsql = string.Concat(strs);
            }
            // Date and owner filters are added only when no request codes were given; with PrKeys
            // set, the code list alone narrows the rows.
            if (string.Empty.Equals(PrKeys, StringComparison.OrdinalIgnoreCase))
            {
                string[] s = new string[5];
                s[0] = strsql;

                // Both bounds are converted with SQL Server style 103 (dd/mm/yyyy); the upper
                // bound casts only the last 10 characters of create_date, so the end check
                // compares that tail against End_Date.
                s[1] = " and (convert(datetime,m.create_date,103) >= convert(datetime,'";

                s[2] = GARRERIA.Base.Utilities.Functions.ParseDate(Start_Date);

                s[3] = "',103)) and (convert(datetime,cast(right(m.create_date,10) as datetime),103) <= convert(datetime,'";

                s[4] = GARRERIA.Base.Utilities.Functions.ParseDate(End_Date) + "',103))";
                strsql = string.Concat(s);
                // isManager is checked before View_All, so a manager never gets the employee and
                // creator filter.
                if (isManager)
                {
                    string[] str = new string[8];
                    str[0] = strsql;
                    str[1] = "and (";

                    str[2] = Job_Tran_Status.DRAFT;
                    str[3] = "or a.Tran_Status ='{0}'";
                    str[4] = Job_Tran_Status.WITHDRAW;
                    str[5] = "or a.Tran_Status ='{0}'";
                    str[6] = Job_Tran_Status.REJECT;
                    str[7] = "or a.Tran_Status ='{0}'))";
                    strsql = string.Concat(str);
                }
                else if (View_All == 0)
                {
                    // Members of this one user group get a clause on m.employee_id only; every
                    // other user is also limited to rows whose crtd_by equals their user name.
                    if (GARRERIAMain.UserInfo.UserGroupID == "2B3B472E-255E-4B5B-A058-127E31405708")
                    {
                        strsql = strsql + "and (m.employee_id='{0}');";
                    }
                    else
                        strsql = string.Concat(strsql, string.Format(" and (m.employee_id='{0}' and m.crtd_by='{1}');", GARRERIAMain.UserInfo.EmployeeId, GARRERIAMain.UserInfo.UserName));
                }
                else
                {
                    // With View_All non-zero, every non-manager sees only rows for their employee
                    // id that they created themselves.
                    strsql = string.Concat(strsql, string.Format(" and (m.employee_id='{0}' and m.crtd_by='{1}');", GARRERIAMain.UserInfo.EmployeeId, GARRERIAMain.UserInfo.UserName));
                }
            }


            // Both parameters are added whichever branch built the text; Pr_Keys feeds the split
            // call that GetCondition inserts.
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Pr_Keys", DbType.String, PrKeys);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Employee_ID", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }


        #region Data Manager

        public override DataRow AddNew()
        {
            // base.AddNew creates the row; the step configuration for the current employee and the
            // MEAL config type is fetched before the defaults are written.
            DataRow drNewRow = base.AddNew();
            DataSet dsStep = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, "Ofm_Meal_Customer", GARRERIAMain.UserInfo.EmployeeId, String.Empty, null, E_Employee_Config_Type.MEAL);
            int View_All = 0;
            try
            {
                View_All = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("Ofm_Meal_View_All").ToString());
            }
            catch
            {
                View_All = 0;
            }
            drNewRow["Creator"] = GARRERIAMain.UserInfo.EmployeeId;
            // With View_All 0 a new request starts approved; otherwise it starts as draft, and the
            // step data below may name its next processor.
            drNewRow["Tran_Status"] = View_All == 0 ? Job_Tran_Status.APPROVED : Job_Tran_Status.DRAFT;
            drNewRow["Feature"] = "Ofm_Meal_Customer";
            drNewRow["Process_Level"] = 1;
            // A fresh Guid is the fallback Status_ID; the step list overwrites it when it supplies
            // one.
            drNewRow["Status_ID"] = Guid.NewGuid();
            drNewRow["UserID"] = GARRERIAMain.UserInfo.UserID;
            // Only the first row of the step employee list is used, and only when View_All is
            // non-zero; a missing table or empty list leaves Next_Procressor and Employee_N unset.
            if (dsStep.Tables.Contains("Job_Tran_Config_Step_Employee_List"))
            {
                if (dsStep.Tables["Job_Tran_Config_Step_Employee_List"].Rows.Count > 0 && View_All != 0)
                {
                    drNewRow["Next_Procressor"] = dsStep.Tables["Job_Tran_Config_Step_Employee_List"].Rows[0]["Next_Procressor"];
                    drNewRow["Employee_N"] = dsStep.Tables["Job_Tran_Config_Step_Employee_List"].Rows[0]["Employee_N"];
                    drNewRow["Status_ID"] = dsStep.Tables["Job_Tran_Config_Step_Employee_List"].Rows[0]["Status_ID"];

                }
            }
            return drNewRow;
        }

        public override void UpdateData()
        {
            base.UpdateData();
        }

        public void SendEmailStep(DataRow RowJob, DataRow Row, string TemplateId)
        {
            // The email template is built for the row's request code with an empty DataTable, then
            // the shared step sender does the mailing; RowJob and TemplateId are passed through as
            // given.
            TemplateHtm tmp = new Rpt_Emai_Ofm_Meal_Customer(GARRERIAMain, new DataTable(), Row["Pr_Meal_Cus_Code"].ToString());
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowJob, Row, tmp, TemplateId, null, null, true);
        }

        private string GetCondition()
        {
            // The fragment ends in "and" so the caller can append its next condition; split runs
            // in the database on the @Pr_Keys parameter, so PrKeys "12,15" matches codes 12 and 15
            // without the codes entering the SQL text.
            if (PrKeys != string.Empty)
            {
                return " Pr_Meal_Cus_Code in (select v from split(@Pr_Keys,',')) and";
            }
            return string.Empty;
        }

        public string GetPr_Key(DataRow row)
        {
            String ResultValue = "";
            // A null row returns an empty string and writes nothing.
            if (row != null)
            {
                // Only the last five characters of the code are kept, or the whole code if
                // shorter: "1234567" gives "34567", while "42" stays "42".
                string Pr_keys = row["PR_Meal_Cus_Code"].ToString().Length < 5 ? row["PR_Meal_Cus_Code"].ToString() : row["PR_Meal_Cus_Code"].ToString().Substring(row["PR_Meal_Cus_Code"].ToString().Length - 5);
                // Key is employee id, shortened code, Request_Date as yyyyMMdd and the current
                // time as yyyyMMddHHmmss, so calls in different seconds give different keys; a
                // Request_Date that cannot convert makes Convert.ToDateTime throw before any
                // update.
                ResultValue = string.Concat(row["Employee_ID"]?.ToString(), Pr_keys, Convert.ToDateTime(row["Request_Date"]).ToString("yyyyMMdd"), DateTime.Now.ToString("yyyyMMddHHmmss"));
                string sql = "UPDATE Ofm_Meal_Customer set Pr_Key= @Pr_Key where Pr_Meal_Cus_Code = @PR_Meal_Cus_Code";
                DbCommand dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCom, "Pr_Key", DbType.String, ResultValue);
                GARRERIAMain.DbMain.AddInParameter(dbCom, "PR_Meal_Cus_Code", DbType.String, row["PR_Meal_Cus_Code"].ToString());
                // The update runs through ExecuteScalar and its result is not read, so the key is
                // returned whether or not a row matched.
                object updateResult = GARRERIAMain.DbMain.ExecuteScalar(dbCom);
            }
            return ResultValue;
        }

        public void LoadDataByPr_Key()
        {
            // This is an exact match, so PrKeys must hold one whole key such as GetPr_Key returns,
            // not a comma list as LoadDataByStep takes.
            string strsql = "select * from Ofm_Meal_Customer where pr_key=@Pr_Keys";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Pr_Keys", DbType.String, PrKeys);
            // Old rows are cleared so the result holds only the rows for this key.
            if (this.DataTable.Rows.Count > 0)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        
        #endregion
    }
}
