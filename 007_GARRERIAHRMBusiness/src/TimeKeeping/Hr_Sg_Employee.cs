/*
 * Manages the rows that link employees to staffing plans: assignment rows from Hr_Sg_Plan_Employee
 * joined with plan header fields from Hr_Sg_Plan. It is built on ObjectBase and exposes the row
 * table and its lookup tables through a shared DataSet. LoadData either calls a stored procedure,
 * when IsTempData is set, or runs a join query bounded by Start_day and End_day and optionally
 * narrowed to one Employee_Id. Lookup tables for positions, work locations, working times and
 * organizations are added to the same DataSet only when absent. Rows are checked by
 * CheckBusinessRules before UpdateData saves them and raises IsUpdate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Hr_Sg_Employee : ObjectBase
    {
        /// <summary>
        /// Empty string means the join query in LoadData adds no employee condition. The
        /// stored-procedure path passes the value as it is.
        /// </summary>
        public string Employee_Id = string.Empty;
        /// <summary>
        /// Raised only after base.UpdateData returns without throwing. Nothing in this class clears
        /// it again.
        /// </summary>
        public bool IsUpdate;
        /// <summary>
        /// When true, LoadData fetches rows through the stored procedure instead of the join query.
        /// </summary>
        public bool IsTempData;

        #region Fields
        /// <summary>
        /// Both bounds default to today. A LoadData run before the caller sets them therefore
        /// covers a single day.
        /// </summary>
        DateTime start_day = DateTime.Today;
        DateTime end_day = DateTime.Today;
        #endregion
        #region Properties
        public DateTime Start_day
        {
            get { return start_day; }
            set { start_day = value; }
        }

        public DateTime End_day
        {
            get { return end_day; }
            set { end_day = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Wraps a caller-supplied DataSet and loads the field list and lookup tables, but no rows.
        /// </summary>
        public Hr_Sg_Employee(GARRERIAMain ftsmain, DataSet dataset)
            : base(ftsmain, dataset, "Hr_Sg_Employee", true)
        {
            LoadFields();
            LoadOtherDm();            
        }

        /// <summary>
        /// LoadEmptyData runs first, giving an empty table with the query's schema plus the lookup
        /// tables; the field list is built afterwards.
        /// </summary>
        public Hr_Sg_Employee(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Sg_Employee")
        {
            this.LoadEmptyData();
            this.LoadFields();
        }
        /// <summary>
        /// Binds to a table already present in ds under tablename. Lookup tables are not loaded
        /// here.
        /// </summary>
        public Hr_Sg_Employee(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Hr_Sg_Employee")
        {
            this.LoadFields();
        }
        /// <summary>
        /// With isempty false, rows load at once with the default filters: today to today, no
        /// employee, join-query path. Those filters are set before the caller can change them.
        /// </summary>
        public Hr_Sg_Employee(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Sg_Employee")
        {
            if (!isempty)
                LoadData();
            this.LoadFields();
            this.LoadOtherDm();
        }

        /// <summary>
        /// NoDanhMuc is handed to the base, and LoadOtherDm is not called at all.
        /// </summary>
        public Hr_Sg_Employee(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhMuc)
            : base(ftsmain, "Hr_Sg_Employee", NoDanhMuc)
        {
            if (!isEmpty)
                LoadData();
            this.LoadFields();
        }
        #endregion
        /// <summary>
        /// The list is rebuilt on every call, so repeated calls do not accumulate duplicate
        /// entries.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Id", DbType.Int32, true));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Organization_Id", DbType.String, true));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Chucvu_Id", DbType.String, true));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ngayvao", DbType.DateTime, true));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tenvt_Lv", DbType.String, true));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ngay_Nghiviec", DbType.DateTime, true));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Lydo_Nghiviec", DbType.String, true));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Mota_Tinhtrang_Nghiviec", DbType.String, true));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ngayhieuluc", DbType.DateTime, true));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dinhbien", DbType.Int32, true));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tenpb", DbType.String, true));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Soluong_Dinhbien", DbType.Int32, true));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Plan_Type", DbType.Int32, true));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Record_Status", DbType.Int32, true));

            // Names listed here are skipped by the base field handling.
            this.ExcludedFieldList = "Category_Id_o,Category_Id_t,Category_Id_c, Info_Status";

        }

        /// <summary>
        /// Both ends are inclusive, and any time of day on daystart is kept on every entry. For
        /// example, a start on day 1 and an end on day 3 gives three entries. A start later than
        /// the end gives an empty list.
        /// </summary>
        public static List<DateTime> GetDateList(DateTime daystart, DateTime dayend)
        {
            List<DateTime> list = new List<DateTime>();
            DateTime ngay = daystart;
            // The loop stops at the first date past dayend.
            while (ngay <= dayend)
            {
                list.Add(ngay);
                ngay = ngay.AddDays(1);
            }

            return list;
        }
        /// <summary>
        /// Each lookup load is guarded by a table-exists check, so repeated calls keep the first
        /// loaded copy instead of reloading.
        /// </summary>
        public override void LoadOtherDm()
        {
            // NoDanhmuc short-circuits all lookup loading, matching the constructor that passes
            // NoDanhMuc.
            if (NoDanhmuc) return;
            // Rows whose Info_Status is 9 are filtered out of the position and work-location
            // lookups.
            if (DataSet.Tables.IndexOf("Pr_Hr_Chucvu") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Hr_Chucvu", "Info_Status", "Where Info_Status<>9");
            if (DataSet.Tables.IndexOf("Pr_Hr_Location_Work") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Hr_Location_Work", "Info_Status", "Where Info_Status<>9");

            // Working times are limited by the user's organization filter, applied to
            // Charge_Organization_Id. Rows with Record_Status 99 are excluded.
            if (DataSet.Tables.IndexOf("Hr_Sg_Workingtime") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Sg_Workingtime", "Charge_Organization_Id",
                    this.GetOrganizationFilter() + " and " +
                    this.GetPrOrganizationFilter().Replace("Organization_Id", "Charge_Organization_Id")+
                    "And Record_Status<>99");

            // Takes a copy of the organization table cached on GARRERIAMain instead of querying
            // it.
            if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
            {
                this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
        }

        /// <summary>
        /// Loads a single named lookup. Any name other than the two handled below returns with
        /// nothing loaded.
        /// </summary>
        public override void LoadOtherDm(string tablename)
        {
            // An unknown table name exits silently instead of throwing.
            if (tablename != "Hr_Sg_Workingtime" && tablename != "Pr_Hr_Organization") return;

            if (tablename == "Hr_Sg_Workingtime")
            {
                if (DataSet.Tables.IndexOf("Hr_Sg_Workingtime") < 0)
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Sg_Workingtime", "Workingtime_Id",
                         this.GetOrganizationFilter() + " and " +
                         this.GetPrOrganizationFilter().Replace("Organization_Id", "Charge_Organization_Id")+
                         "And Record_Status<>99");
            }

            if (tablename == "Pr_Hr_Organization")
            {                
                // For a multi-organization setup and a user organization other than "0000", only
                // Organization_Type '00' rows within the user's organization filter are loaded,
                // and the method returns.
                if (this.GARRERIAMain.IsMultiOrganization)
                {
                    if (this.GARRERIAMain.UserInfo.OrganizationID != "0000")
                    {
                        string filter = "(Organization_Type='00' " +
                            this.GetOrganizationFilter() +
                            ") and Record_Status<>99  ";
                        DataTable tableorg = this.GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Pr_Hr_Organization", "Organization_Id",
                            "Info_Status", filter);
                        return;
                    }
                }

                // Reached when the setup is single-organization or the user organization is
                // "0000": every organization row except Record_Status 99 is loaded.
                string filter1 = " Record_Status<>99";
                DataTable table1 = this.GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Pr_Hr_Organization", "Organization_Id",
                        "Info_Status", filter1);

             

            }

           
        }

        /// <summary>
        /// A new row gets today as its Ngayvao default.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newdr = base.AddNew();
            newdr["Ngayvao"] = DateTime.Today;
            // EndEdit commits the default so the row does not stay in edit mode.
            newdr.EndEdit();
            return newdr;
        }

        /// <summary>
        /// Reloads the position lookup unconditionally, unlike LoadOtherDm, which skips tables
        /// already present.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable tablechucvu = this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Pr_Hr_Chucvu", "Where Info_Status<>9");

     

            string filter = string.Empty;

            // The cached organization table is preferred whenever GARRERIAMain holds one. It is
            // copied in only if the DataSet lacks it.
            if (GARRERIAMain.TablePr_Hr_Organization != null)
            {
                if (this.DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                    this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            else
            {
                // With no cached table, the organization and plan-organization filters are
                // combined and rows with Info_Status 9 are excluded.
                filter = " where " + this.GetOrganizationFilter() + " and " + this.GetPrOrganizationFilter() + " and Info_Status<>9";

                DataTable tableorg = this.GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Pr_Hr_Organization", "Organization_Id",
                        "Info_Status", filter);
            }
        }

        /// <summary>
        /// Callers set IsTempData, Start_day, End_day and Employee_Id before calling. The existing
        /// rows are cleared first.
        /// </summary>
        public override void LoadData()
        {
            // Clearing first keeps LoadDataSet from merging new rows into old ones under the same
            // table name.
            if (this.DataTable != null)
                this.DataTable.Clear();


            // FromDate, ToDate and Employee_Id are passed straight to the stored procedure.
            if (this.IsTempData)
            {
                string strQuery = "usp_Hr_Sg_Employee_Plan_LoadData";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);
                cmd.CommandType = CommandType.StoredProcedure;
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "FromDate", DbType.DateTime, this.Start_day);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "ToDate", DbType.DateTime, this.End_day);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_Id", DbType.String, this.Employee_Id);
                // DataTable is re-read from the DataSet after loading, since LoadDataSet may
                // create the table.
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];


            }
            else
            {
                // Assignment rows are joined to their plan on Plan_Id, adding plan columns such as
                // Dinhbien and Record_Status. Month is compared against bound date parameters and
                // limited to the user's plan organizations on b.Organization_Id.
                string strQuery = "select a.*,b.Dinhbien,b.Tenpb,b.Soluong_Dinhbien,b.Plan_Type, " +
                                 "       b.Record_Status from dbo.Hr_Sg_Plan_Employee a join Hr_Sg_Plan b " +
                                 " on a.Plan_Id = b.Plan_Id where " +
                                GARRERIAMain.BuildParameterName("01") + "<b.Month and b.Month< " + GARRERIAMain.BuildParameterName("01") +
                                " and " + GARRERIAMain.BuildParameterName("01") + " >= b.Month and " +
                                this.GetPrOrganizationFilter().Replace("Organization_Id", "b.Organization_Id");
                // The employee condition is appended only when an Employee_Id is set.
                if (Employee_Id != string.Empty)
                {
                    strQuery = strQuery + " And a.Employee_Id = @Employee_Id";
                }
                strQuery = strQuery + " order by b.Month";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "01", DbType.DateTime, this.Start_day);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "01", DbType.DateTime, this.End_day);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_Id", DbType.Int32, this.Employee_Id);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }

        }
        /// <summary>
        /// Loads the Hr_Sg_Plan_Employee schema without rows, then the lookup tables.
        /// </summary>
        public override void LoadEmptyData()
        {
            if (this.DataTable != null)
                this.DataTable.Clear();
            // The condition 1>1 is always false, so the query returns column definitions only.
            string strQuery = "select * from Hr_Sg_Plan_Employee where 1>1";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Called here so the lookups exist before LoadFields runs in the constructor.
            this.LoadOtherDm();




        }

        /// <summary>
        /// base.UpdateData does the save. If it throws, IsUpdate stays unchanged.
        /// </summary>
        public override void UpdateData()
        {
          
            base.UpdateData();
            IsUpdate = true;
        }
        /// <summary>
        /// Runs the base checks first, then validates every row that is not deleted. The first
        /// failing row throws.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Counts only non-deleted rows, so the index reported in an exception skips deleted
            // rows.
            int countrow = 0;
            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Deleted rows are skipped because their values are not readable through the
                // normal indexer.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Employee_Id and Organization_Id must be non-blank after trimming. Each
                    // failure raises a localized message naming the table, id field and row index.
                    if (dr["Employee_Id"].ToString().Trim() == "") throw new GARRERIAException(null, GARRERIAMain.ResourceManager.GetLocalizedText("HR.Pr_Hr_Workingtime", "HR.Pr_Hr_Workingtime_001"), this.TableName, this.IdField, countrow);

                    if (dr["Organization_Id"].ToString().Trim() == "") throw new GARRERIAException(null, GARRERIAMain.ResourceManager.GetLocalizedText("HR.Pr_Hr_Workingtime", "HR.Pr_Hr_Workingtime_002"), this.TableName, this.IdField, countrow);

                    if (dr["Ngayvao"] == null) throw new GARRERIAException(null, GARRERIAMain.ResourceManager.GetLocalizedText("HR.Pr_Hr_Workingtime", "HR.Pr_Hr_Workingtime_036"), this.TableName, this.IdField, countrow);
                    // Thong bao loi
                    // Vui long chọn ngày vào

                    countrow = countrow + 1;

                }
            }

        }

        /// <summary>
        /// Ties this object to the CRUD_HR_SG_EMPLOYEE_PLAN function entry.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_SG_EMPLOYEE_PLAN;
        }
    }
}
