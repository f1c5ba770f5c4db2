/*
 * Loads, refreshes and creates rows of the PR_ACTUAL_BUDGET table for one salary formula and a
 * date range. The date range and Salary_Type_ID feed LoadData, which picks a period query when a
 * formula ID is set and otherwise a query that matches no rows. LoadData swaps in the fresh table
 * and then calls LoadOtherDm, which loads the lookup tables SERVICE_COLUMN, HRM_CANDIDATE and
 * PRODUCT_SERIAL_LOG only if they are missing. AddNew builds each new row from the field list that
 * LoadFields sets up, then stamps it with the current organization, the dates and the formula ID.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Ngân sách lương thực tế theo kỳ
    /// </summary>
    public class Pr_Actual_Budget : ObjectBase
    {
        #region Biến hệ thống
        /// <summary>
        /// Backing field of DayStart. It is used both as the DAY_START query parameter and as the
        /// DAY_START value of new rows.
        /// </summary>
        private DateTime dt_Pr_Actual_Budget1in = DateTime.Today;
        private DateTime dt_Pr_Actual_Budget2in = DateTime.Today;
        /// <summary>
        /// Backing field of List_Organization. LoadOtherDm overwrites it with the current
        /// organization filter on every load.
        /// </summary>
        private string str_Pr_Actual_Budget2in = string.Empty;
        /// <summary>
        /// Backing field of Salary_Type_ID. LoadData and LoadEmptyData bind it to the
        /// TIMEKEEPING_ID parameter, and AddNew writes it to SALARY_TYPE_ID. When it is empty,
        /// LoadData uses the no-rows query.
        /// </summary>
        private string str_Pr_Actual_Budget1in = string.Empty;
        #endregion

        #region Khởi tạo
        /// <summary>
        /// Class hệ thống
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        /// <param name="day_start">Ngay tu</param>
        /// <param name="day_end">ngay den</param>
        public Pr_Actual_Budget(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain, "PR_ACTUAL_BUDGET")
        {
            // The dates must be stored before LoadData runs, because LoadData reads them. The
            // formula ID is not set in this constructor, so LoadData sees the value the field
            // already holds, which starts empty.
            this.dt_Pr_Actual_Budget1in = day_start;
            this.dt_Pr_Actual_Budget2in = day_end;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Class hệ thống
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        /// <param name="isempty">Có dữ liệu hay ko</param>
        public Pr_Actual_Budget(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "PR_ACTUAL_BUDGET")
        {
            // When isempty is true, no rows or lookup tables are loaded and only the field list is
            // built.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Class hệ thống
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        /// <param name="ds">Dataset</param>
        public Pr_Actual_Budget(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "PR_ACTUAL_BUDGET")
        {
            // Only the field list is built here; no query is run.
            LoadFields();
        }
        #endregion

        #region Dữ liệu

        /// <summary>
        /// Mã Công thức tính lương
        /// </summary>  
        public string Salary_Type_ID
        {
            // Setting this does not reload anything. Call LoadData afterwards to query with the
            // new ID.
            get { return str_Pr_Actual_Budget1in; }
            set { str_Pr_Actual_Budget1in = value; }
        }


        /// <summary>
        /// Danh sách đơn vị
        /// </summary>  
        public string List_Organization
        {
            // After any LoadData or LoadEmptyData call, this returns the organization filter
            // string that LoadOtherDm stored, not the value last set here.
            get { return str_Pr_Actual_Budget2in; }
            set { str_Pr_Actual_Budget2in = value; }
        }

        /// <summary>
        /// Ngày bắt đầu
        /// </summary>  
        public DateTime DayStart
        {
            get { return dt_Pr_Actual_Budget1in; }
            set { dt_Pr_Actual_Budget1in = value; }
        }
        /// <summary>
        /// Ngày kết thúc
        /// </summary>  
        public DateTime DayEnd
        {
            get { return dt_Pr_Actual_Budget2in; }
            set { dt_Pr_Actual_Budget2in = value; }
        }

        #endregion

        #region Method
        /// <summary>
        /// Nạp danh sách trường
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt from scratch, so calling this again replaces the list rather
            // than adding duplicates. AddNew walks it in this order.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName, "TIMESHEET_ID", System.Data.DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName, "SALARY_TYPE_ID", System.Data.DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName, "PROCEDURE_ID", System.Data.DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName, "CREATEDDATE", System.Data.DbType.DateTime));
            
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName, "ORGANIZATION_ID", System.Data.DbType.String));
            // TIMESHEET_ID is also the one field AddNew skips when filling a new row.
            this.ExcludedFieldList = "TIMESHEET_ID";
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName, "DAY_START", System.Data.DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName, "DAY_END", System.Data.DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName, "EMPLOYEE_ID", System.Data.DbType.String));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName, "SALARY_BASIC_ID", System.Data.DbType.String));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName, "ACTUAL_GROUP_ID", System.Data.DbType.String));


            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName, "TIMEKEEPING_ID", System.Data.DbType.String));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName, "SALARY_VALUE", System.Data.DbType.Decimal));
        }
        /// <summary>
        /// Vai trò
        /// </summary>
        public override void SetRole()
        {
        }
        /// <summary>
        /// Nạp dữ liệu khác
        /// </summary>
        public override void LoadOtherDm()
        {	
            // Each lookup table is loaded only when the DataSet lacks it, so repeated LoadData
            // calls reuse tables already loaded. RefreshDm is the path that reloads them.
            if (DataSet.Tables.IndexOf("SERVICE_COLUMN") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.
                    LoadLocalizedTable(this.DataSet, "SERVICE_COLUMN", 
                    "TABLE_NAME", "'PR_ACTUAL_BUDGET'");
            }


            if (DataSet.Tables.IndexOf("HRM_CANDIDATE") < 0)
            {
                // Candidates are limited by the organization filter and to rows whose
                // OLD_CANDIDATE_ID is empty or null.
                string sql = this.GARRERIAMain.SqlTextManager.
                    GetSqlText("PR_ACTUAL_BUDGET_HRM_CANDIDATE_QUERY",
                    this.GetOrganizationFilter(), "where (a.OLD_CANDIDATE_ID = '' or a.OLD_CANDIDATE_ID is null)");
                DbCommand dc = null;
                dc = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.LoadDataSet(dc, DataSet, "HRM_CANDIDATE");
            }

            if (DataSet.Tables.IndexOf("PRODUCT_SERIAL_LOG") < 0)
            {
                // The filter 1 = 2 matches no row, so this adds the PRODUCT_SERIAL_LOG table to
                // the DataSet with no data in it.
                DataTable gg = this.GARRERIAMain.TableManager.
                    LoadTableByFilter(this.DataSet, "PRODUCT_SERIAL_LOG", " 1 = 2 ");

            }
            // This runs on every call, so List_Organization is refreshed even when every lookup
            // table was already present.
            str_Pr_Actual_Budget2in = this.GetOrganizationFilter();
        }


        /// <summary>
        /// Nạp dữ liệu
        /// </summary>
        public override void LoadData()
        {           
            string sql = string.Empty;
            DbCommand dc = null;
            // The branch depends only on whether the formula ID is non-empty; the dates are used
            // only in this branch.
            if (str_Pr_Actual_Budget1in.Length > 0)
            {
                // Slots 0 to 3 are overwritten below, with the ID, the two formatted dates and
                // GPS. Slot 4 keeps whatever GetParamArray put there.
                string[] arr = SharedMethods.GetParamArray("TIMEKEEPING_ID", "SALARY_TYPE_ID", "DAY_START", "DAY_END", "IS AUTO_TIMESHEET");
                arr[0] = str_Pr_Actual_Budget1in;
                arr[1] = this.GARRERIAMain.DbMain.FormatSqlString(this.dt_Pr_Actual_Budget1in);
                arr[2] = this.GARRERIAMain.DbMain.FormatSqlString(this.dt_Pr_Actual_Budget2in);
                arr[3] = "GPS";
                sql = this.GARRERIAMain.SqlTextManager.
                   GetSqlText("PR_TIMESHEET_QUERYBYPERIOD_STRING", arr);
            }
            else
            {
                sql = this.GARRERIAMain.SqlTextManager.
                   GetSqlText("PR_TIMESHEET_QUERY", " 1 = 2 ");
            }
            

            // In multi-organization mode, an ORGANIZATION_ID condition built from the organization
            // filter is appended to whichever query was chosen.
            if (this.GARRERIAMain.IsMultiOrganization)
            {
                sql = SharedMethods.SQLStringAddWhereConditionAndOperator(sql, "TIMESHEET.ORGANIZATION_ID", this.GetOrganizationFilter().Replace("TIMESHEET.ORGANIZATION_ID", "'TIMESHEET.ORGANIZATION_ID"));
            }


            dc = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Parameters are bound only under the same condition that chose the period query, so
            // the 1 = 2 query gets none.
            if (str_Pr_Actual_Budget1in.Length > 0)
            {
                this.GARRERIAMain.DbMain.AddInParameter(dc, "TIMEKEEPING_ID", DbType.String, str_Pr_Actual_Budget1in);
                this.GARRERIAMain.DbMain.AddInParameter(dc, "DAY_START", DbType.DateTime, dt_Pr_Actual_Budget1in);
                this.GARRERIAMain.DbMain.AddInParameter(dc, "DAY_END", DbType.DateTime, dt_Pr_Actual_Budget2in);
            }

            // The old table is cleared, detached and removed from the DataSet, so no table or rows
            // from a previous load remain under TableName when LoadDataSet fills it.
            if (DataTable != null)
            {
                DataTable.Clear();
                DataTable = null;
                if (DataSet.Tables.Contains(TableName))
                {

                    DataSet.Tables.Remove(TableName);
                }
            }


            this.GARRERIAMain.DbMain.LoadDataSet(dc, DataSet, TableName);
            // DataTable must be reassigned here, because it was set to null above whenever a table
            // existed.
            DataTable = DataSet.Tables[TableName];


            // Lookup tables load after the main table. As a side effect, this updates
            // List_Organization.
            LoadOtherDm();
        }


        /// <summary>
        /// Works like LoadData but always uses the employee period query and never appends the
        /// organization condition. Parameters are still bound only when the formula ID is
        /// non-empty.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = string.Empty;
            DbCommand dc = null;
            sql = this.GARRERIAMain.SqlTextManager.
                   GetSqlText("PR_TIMESHEET_QUERYBYPERIOD_EMPLOYEE");
            dc = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (str_Pr_Actual_Budget1in.Length > 0)
            {
                this.GARRERIAMain.DbMain.AddInParameter(dc, "TIMEKEEPING_ID", DbType.String, str_Pr_Actual_Budget1in);
                this.GARRERIAMain.DbMain.AddInParameter(dc, "DAY_START", DbType.DateTime, dt_Pr_Actual_Budget1in);
                this.GARRERIAMain.DbMain.AddInParameter(dc, "DAY_END", DbType.DateTime, dt_Pr_Actual_Budget2in);
            }

            // The same table replacement as in LoadData, so no stale rows stay under TableName.
            if (DataTable != null)
            {
                DataTable.Clear();
                DataTable = null;
                if (DataSet.Tables.Contains(TableName))
                {

                    DataSet.Tables.Remove(TableName);
                }
            }


            this.GARRERIAMain.DbMain.LoadDataSet(dc, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];


            LoadOtherDm();
        }

        /// <summary>
        /// Nạp lại dữ liệu khác
        /// </summary>
        public override void RefreshDm()
        {
            

            // Unlike LoadOtherDm, all three tables are reloaded whether or not they exist.
            // List_Organization is not updated here.
            DataTable aa = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                "SERVICE_COLUMN", "TABLE_NAME", "'PR_ACTUAL_BUDGET'");

            // HRM_CANDIDATE is reloaded through the organization filter alone, without the
            // OLD_CANDIDATE_ID condition that LoadOtherDm applies.
            DataTable dr = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet,
                "HRM_CANDIDATE", this.GetOrganizationFilter());

            DataTable fm = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet,
                "PRODUCT_SERIAL_LOG", " 1 = 2 ");

            
        }


        /// <summary>
        /// Thêm mới
        /// </summary>
        /// <returns>Hàng</returns>
        public override DataRow AddNew()
        {
            // The row is created from the current DataTable, so LoadData or LoadEmptyData must
            // have run first, or DataTable is null.
            DataRow myrow = DataTable.NewRow();           
            bool idFieldMatched = false;

           

            #region Thông tin hệ thống
            // Each bound field except TIMESHEET_ID gets a starting value. An entry in
            // DefaultHashTable then overrides that value, the key included.
            foreach (FieldInfo myfieldinfo in this.FieldCollection)
            {
                if (myfieldinfo.FieldName != "TIMESHEET_ID")
                {
                    if (myfieldinfo.IsBound)
                    {
                        if (myfieldinfo.FieldName == IdField)
                        {
                            if (myfieldinfo.FieldType == DbType.String)
                            {
                                // A string key gets a new GUID. Any other key type gets the next
                                // code from CodeManager.
                                myrow[myfieldinfo.FieldName] = Guid.NewGuid();
                                
                            
                            }
                            else
                            {
                                myrow[myfieldinfo.FieldName] =
                                this.GARRERIAMain.CodeManager.AutoCode(TableName, GARRERIAMain);
                            }
                            idFieldMatched = true;
                        }
                        else if (myfieldinfo.FieldName == "CREATEDUSERID")
                        {
                            myrow[myfieldinfo.FieldName] = GARRERIAMain.UserInfo.UserID;
                        }
                        else if (myfieldinfo.FieldName == "LOCKED")
                        {
                            myrow[myfieldinfo.FieldName] = 0;
                        }
                        else if (myfieldinfo.FieldName == "LINEORDER")
                        {
                            // The row is numbered one past the last order. For example, a last
                            // order of 4 gives 5.
                            myrow[myfieldinfo.FieldName] = GetLastOrder() + 1;
                        }
                        else if (!myfieldinfo.AllowDbNull)
                        {
                            // Non-nullable fields without a special rule get a neutral value: an
                            // empty string, the working day for dates, and 0 otherwise.
                            if (myfieldinfo.FieldType == DbType.String)
                            {
                                myrow[myfieldinfo.FieldName] = string.Empty;
                            }
                            else if (myfieldinfo.FieldType == DbType.DateTime)
                            {
                                myrow[myfieldinfo.FieldName] = GARRERIAMain.WorkingDay;
                            }
                            else
                            {
                                myrow[myfieldinfo.FieldName] = 0;
                            }
                        }

                        if (this.DefaultHashTable[myfieldinfo.FieldName] != null)
                        {
                            myrow[myfieldinfo.FieldName] = this.DefaultHashTable[myfieldinfo.FieldName];
                        }
                    }
                }
            }

            // idFieldMatched is false when no bound field matched IdField; the key then comes from
            // GetNextKey, but only for string key types and only when a non-empty key comes back.
            if (!idFieldMatched)
            {
                if (this.IdFieldType == DbType.String)
                {
                    // An empty result leaves the key column unset.
                    string strid = this.GARRERIAMain.TableManager.GenerateNewId(this.TableName);
                    if (strid != string.Empty)
                    {
                        myrow[this.IdField] = strid;

                    }
                }
            }

            // These four assignments come after the loop and the defaults, so they win over any
            // DefaultHashTable entry for the same columns.
            myrow["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
            myrow["DAY_START"] = dt_Pr_Actual_Budget1in;
            myrow["DAY_END"] = dt_Pr_Actual_Budget2in;
            myrow["SALARY_TYPE_ID"] = str_Pr_Actual_Budget1in;

            // The row is attached to the table before it is returned, so callers get a row that is
            // already added, not a detached one.
            DataTable.Rows.Add(myrow);

            return myrow;

            #endregion
        }
        #endregion
    }
}
