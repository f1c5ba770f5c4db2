/*
 * Loads an employee's in-company history rows and derives display and duration columns for them.
 * The constructor fixes the employee id, builds the column list, then runs LoadData. LoadData
 * reads the stored history in FROM_DATE order. It may append one row built from the employee's
 * current info record. It then walks the rows in order: consecutive rows with the same
 * JOB_STATUS_ID are merged, and each kept row is closed by the next row's start date.
 * LoadEmptyData gives the same table with no rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Business object bound to the HR_EMPLOYEE_HISTORY_INCOMPANY table, always scoped to a single
    /// employee id.
    /// </summary>
    public class Hr_Employee_History_InCompany : ObjectBase
    {
        /// <summary>
        /// Empty string means no employee, and LoadData then returns the schema with no rows.
        /// </summary>
        private String mEMPLOYEE_ID = String.Empty;

        public Hr_Employee_History_InCompany(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, "HR_EMPLOYEE_HISTORY_INCOMPANY")
        {
            this.mEMPLOYEE_ID = employee_id;
            // LoadFields must run before LoadData so the field collection exists before any rows
            // are read; changing EMPLOYEE_ID later has no effect until LoadData is called again.
            this.LoadFields();
            this.LoadData();
        }

        public String EMPLOYEE_ID
        {
            get { return this.mEMPLOYEE_ID; }
            set { this.mEMPLOYEE_ID = value; }
        }

        #region "Function in ObjectBase"

        /// <summary>
        /// Hàm load cấu trúc bảng dữ liệu sẽ được sử dụng ở đối tượng Business
        /// </summary>
        public override void LoadFields()
        {
            //Điền cấu trúc bảng, thứ tự cột chính theo thứ tự Add vào collection
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECORD_ID", DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_CODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FROM_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_STATUS_ID", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORG_STRUCTURE_ITEM_ID", DbType.Guid));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGCH_STRUCTURE_ITEM_ID", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BRANCH_ID", DbType.Guid));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPARTMENT_ID", DbType.Guid));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEAM_ID", DbType.Guid));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_ID", DbType.Guid));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_TITLE_ID", DbType.Guid));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_LEVEL_ID", DbType.Guid));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTRACT_STATUS", DbType.Guid));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PROBATION_FROM_DATE"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PROBATION_TO_DATE"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PERIOD_OF_PROBATION", DbType.Decimal));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TO_DATE", DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PERIOD_OF_WORK_COUNTRY", DbType.Decimal));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PERIOD_OF_WORK_COMPANY", DbType.Decimal));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FROM_DATE_VN"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PROBATION_FROM_DATE_VN"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PROBATION_TO_DATE_VN"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TO_DATE_VN"));
        }

        /// <summary>
        /// Hàm thực hiện load dữ liệu
        /// </summary>
        public override void LoadData()
        {
            string strSql = String.Empty;
            System.Data.Common.DbCommand dbCommand = null;

            // The id is passed as a Guid parameter, so a non-empty value that is not a valid Guid
            // fails when the command runs.
            if (this.mEMPLOYEE_ID.Length > 0)
            {
                strSql = String.Empty;
                strSql = @"SELECT *
                          FROM [HR_EMPLOYEE_HISTORY_INCOMPANY]
                         WHERE [HR_EMPLOYEE_HISTORY_INCOMPANY].[EMPLOYEE_ID] = @EMPLOYEE_ID
                         ORDER BY HR_EMPLOYEE_HISTORY_INCOMPANY.FROM_DATE";
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.Guid, this.mEMPLOYEE_ID);
            }
            else
            {
                // WHERE 1=0 returns only the column layout, so callers still get a usable empty
                // table.
                strSql = @"SELECT *
                          FROM [HR_EMPLOYEE_HISTORY_INCOMPANY]
                         WHERE 1=0                  ";

                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            }

            // Clearing first means a reload replaces the previous rows instead of adding to them.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];

            if(this.mEMPLOYEE_ID.Length >0)
            {
                // The current-info row is appended only when the employee already has at least one
                // stored history row.
                if (this.DataTable.Rows.Count > 0)
                {
                    // Rows whose STATUS_CODE equals the default employee status are excluded. The
                    // appended row below is given exactly that status.
                    strSql = @"SELECT * FROM HR_EMPLOYEE_INFO WHERE EMPLOYEE_ID=@EMPLOYEE_ID AND STATUS_CODE <> @STATUS_CODE";

                    dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", System.Data.DbType.Guid, this.mEMPLOYEE_ID);
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "STATUS_CODE", System.Data.DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);

                    // The INFO table stays in the shared DataSet between loads, so it is emptied
                    // before refilling.
                    if (this.DataSet.Tables["INFO"] != null)
                    {
                        this.DataSet.Tables["INFO"].Clear();
                    }

                    this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "INFO");

                    // Only the first matching info row is used; if none match, nothing is
                    // appended.
                    if (this.DataSet.Tables["INFO"].Rows.Count > 0)
                    {
                        System.Data.DataRow drEmp = this.DataSet.Tables["INFO"].Rows[0];

                        // The appended row takes a fresh RECORD_ID and copies the current
                        // placement fields. Its probation start is the info FROM_DATE. Because it
                        // is added last, it comes after the FROM_DATE-ordered rows. It is never
                        // given a TO_DATE, since the loop only closes the row before the current
                        // one.
                        System.Data.DataRow drHistoryIncopany = this.DataTable.NewRow();
                        drHistoryIncopany["RECORD_ID"] = Guid.NewGuid();
                        drHistoryIncopany["EMPLOYEE_ID"] = drEmp["EMPLOYEE_ID"];
                        drHistoryIncopany["FROM_DATE"] = drEmp["FROM_DATE"];
                        drHistoryIncopany["FROM_DATE_VN"] = drEmp["FROM_DATE_VN"];
                        drHistoryIncopany["PROBATION_FROM_DATE"] = drEmp["FROM_DATE"];
                        drHistoryIncopany["PROBATION_FROM_DATE_VN"] = drEmp["FROM_DATE_VN"];
                        drHistoryIncopany["BRANCH_ID"] = drEmp["BRANCH_ID"];
                        drHistoryIncopany["DEPARTMENT_ID"] = drEmp["DEPARTMENT_ID"];
                        drHistoryIncopany["ORG_STRUCTURE_ITEM_ID"] = drEmp["ORG_STRUCTURE_ITEM_ID"];
                        drHistoryIncopany["ORGCH_STRUCTURE_ITEM_ID"] = drEmp["ORGCH_STRUCTURE_ITEM_ID"];
                        drHistoryIncopany["STATUS_CODE"] = Hr_Default_Values.EMPLOYEE_STATUS;
                        // Periods start at zero; the loop below overwrites them only for rows that
                        // are followed by another row.
                        drHistoryIncopany["PERIOD_OF_WORK_COUNTRY"] = 0;
                        drHistoryIncopany["PERIOD_OF_WORK_COMPANY"] = 0;
                        drHistoryIncopany["POSITION_ID"] = drEmp["POSITION_ID"];
                        drHistoryIncopany["JOB_TITLE_ID"] = drEmp["JOB_TITLE_ID"];
                        drHistoryIncopany["JOB_LEVEL_ID"] = drEmp["JOB_LEVEL_ID"];
                        drHistoryIncopany["TEAM_ID"] = drEmp["TEAM_ID"];
                        drHistoryIncopany["CONTRACT_STATUS"] = drEmp["CONTRACT_STATUS"];
                        drHistoryIncopany["JOB_STATUS_ID"] = drEmp["JOB_STATUS_ID"];
                        this.DataTable.Rows.Add(drHistoryIncopany);
                    }
                }
            }
            // Despite its name, this holds the JOB_STATUS_ID text of the last row that started a
            // run, and toDate holds that row's FROM_DATE.
            string tempProbation_From_Date = String.Empty;
            DateTime toDate = DateTime.Today;
            for (int i = 0; i < this.DataTable.Rows.Count; i++)
            {
                if (this.DataTable.Rows[i].RowState != DataRowState.Deleted)
                {
                    // A row with the same JOB_STATUS_ID as the run's start inherits the run's
                    // start date, and the row before it is deleted. For statuses X, X, Y, the
                    // second X takes the first X's FROM_DATE and the first X is removed. Y then
                    // closes the second X. Deletion always hits an earlier index, so unvisited
                    // rows keep their positions.
                    if (i > 0 && this.DataTable.Rows[i]["JOB_STATUS_ID"].ToString() == tempProbation_From_Date)
                    {
                        this.DataTable.Rows[i]["FROM_DATE"] = toDate;
                        this.DataTable.Rows[i]["FROM_DATE_VN"] = toDate.ToShortDateString();
                        this.DataTable.Rows[i].EndEdit();
                        this.DataTable.Rows[i - 1].Delete();
                    }
                    else
                    {
                        // A new status starts a run. Its FROM_DATE becomes the reference date and
                        // its display date is reformatted in the current culture's short date
                        // form.
                        toDate = Convert.ToDateTime(this.DataTable.Rows[i]["FROM_DATE"]);
                        tempProbation_From_Date = this.DataTable.Rows[i]["JOB_STATUS_ID"].ToString();
                        this.DataTable.Rows[i]["FROM_DATE_VN"] = toDate.ToShortDateString();
                        if (i - 1 >= 0)
                        {
                            // The previous row ends the day before this row starts, so consecutive
                            // periods never overlap.
                            this.DataTable.Rows[i - 1]["TO_DATE"] = toDate.AddDays(-1);
                            DateTime from = Convert.ToDateTime(this.DataTable.Rows[i - 1]["FROM_DATE"]);
                            DateTime to = Convert.ToDateTime(this.DataTable.Rows[i - 1]["TO_DATE"]);
                            this.DataTable.Rows[i - 1]["TO_DATE_VN"] = StringTools.ConvertDateRangeToVN(from.ToShortDateString(), " đến ", to.ToShortDateString());
                            // Whole-month difference that ignores days. From the 15th of month 1
                            // to the 9th of month 3 of the following year gives 1*12 + (3-1) = 14.
                            this.DataTable.Rows[i - 1]["PERIOD_OF_WORK_COUNTRY"] = ((to.Year - from.Year) * 12 + (to.Month - from.Month));
                            // The month count is converted by StringTools into the value stored in
                            // PERIOD_OF_WORK_COMPANY.
                            this.DataTable.Rows[i - 1]["PERIOD_OF_WORK_COMPANY"] = StringTools.ConvertToYearMonthDay(Convert.ToDecimal(this.DataTable.Rows[i - 1]["PERIOD_OF_WORK_COUNTRY"]), 0);
                            this.DataTable.Rows[i - 1].EndEdit();
                        }
                    }
                }
            }

            // Accepting changes removes the rows deleted in the merge for good. It also marks
            // every computed value and the appended row as unchanged, so none of them appear as
            // pending edits.
            this.DataTable.AcceptChanges();
        }

        /// <summary>
        /// Thiết lập quyền trên từng đối tượng Business
        /// </summary>
        public override void SetRole()
        {
            //Mặc định gán quyền SEMS.
            this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_HISTORY_INCOMPANY;
        }

        /// <summary>
        /// Hàm load các đối tượng khác có liên quan
        /// </summary>
        public override void LoadOtherDm()
        {
        }

        /// <summary>
        /// Hàm thực hiện cập nhật lại dữ liệu tại đối tượng Business
        /// </summary>
        public override void RefreshDm()
        {

        }
          
        /// <summary>
        /// Hàm load dữ liệu cho bảng dữ liệu rỗng
        /// </summary>
        public override void LoadEmptyData()
        {
            string strSql = String.Empty;

            // Same schema-only query as the no-employee branch of LoadData, but the existing table
            // is not cleared first.
            strSql = @"SELECT *
                          FROM [HR_EMPLOYEE_HISTORY_INCOMPANY]
                         WHERE 1=0";

            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql), this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
            // Related data is loaded after the table is bound so it can rely on DataTable being
            // set.
            this.LoadOtherDm();
        }

        /// <summary>
        /// Hàm thực hiện cập nhật dữ liệu
        /// </summary>
        public override void UpdateData()
        {

        }
        #endregion
    }
}
