/*
 * Fills an ObjectBase table named "hr_list_employee" with employees who are candidates for a
 * training course, read from hr_employee and joined to organization, position group, position,
 * training plan and rank tables. Callers set the public filter fields (course number, start day,
 * month counts, certificate flags, ListEmp, Pr_Org_KH, SHOW_PR) before calling a load method,
 * because each method reads those fields while it builds its SQL and parameters. LoadData drops
 * employees who already have a training record ending by the start day, then adds lookup tables
 * through LoadOtherDm and a second table "list_lasikng_sign". LoadDataByNewEmp and LoadDataByCerti
 * apply other filters to the same table. Select_Change then sets the "select" column for rows
 * whose employees appear in training_list_employee with a given pass value.
 */
#region

using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;

#endregion

namespace GARRERIA.HRMBusiness.Training
{
    public class List_Employee : ObjectBase
    {
        #region --[Field Name]--

        private DateTime _dayStart;
        private string _tranNoTrainingCourse = string.Empty;
        public int Month_Remaining;
        /// <summary>
        /// Read only by LoadDataByNewEmp. A value of 1 or more is subtracted as days from today;
        /// zero or less skips the start-date filter.
        /// </summary>
        public int Month_NewEmployee;
        public bool Expired_Certification;
        /// <summary>
        /// LoadData keeps employees whose no_certificate is null or equal to this value.
        /// </summary>
        public bool No_Certification;
        private string _organizationId = string.Empty;
        /// <summary>
        /// Backing field for Org_Id; it is public, so callers can set it either way.
        /// </summary>
        public string pOrg_Id = string.Empty;

        /// <summary>
        /// When non-empty, LoadDataByNewEmp keeps only employees whose pr_org_kh equals this value.
        /// </summary>
        public string Pr_Org_KH = string.Empty;
        /// <summary>
        /// When false (the default), LoadData limits rows to the pr_org_kh values in the current
        /// user's ListPrOrganizationID; true removes that limit.
        /// </summary>
        public bool SHOW_PR;
        public string Position_ID = string.Empty;
        /// <summary>
        /// LoadData and LoadDataByCerti always match it with LIKE '%'+value+'%'; LoadDataByNewEmp
        /// uses it only when it is non-empty.
        /// </summary>
        public string Certification_Id = string.Empty; //kt là lọc theo chứng chỉ

        public string ListEmp = string.Empty;

        /// <summary>
        /// LoadData clears this and then stores the employee_id of the last row it changes;
        /// Select_Change stores the exception text here before rethrowing.
        /// </summary>
        public string error = string.Empty;

        public string Org_Id
        {
            get { return pOrg_Id; }
            set { pOrg_Id = value; }
        }

        public DateTime Day_Start
        {
            get { return _dayStart; }
            set { _dayStart = value; }
        }

        public string Tran_No_Training_Course
        {
            get { return _tranNoTrainingCourse; }
            set { _tranNoTrainingCourse = value; }
        }

        public string OrganizationID
        {
            get { return _organizationId; }
            set { _organizationId = value; }
        }

        #endregion

        #region --[Constructor]--

        /// <summary>
        /// Stores the start day but does not load rows; a caller sets the other filters and then
        /// calls a load method.
        /// </summary>
        public List_Employee(GARRERIAMain garreriaMain, DateTime daystart)
            : base(garreriaMain, "hr_list_employee")
        {
            _dayStart = daystart;
            LoadFields();
        }

        /// <summary>
        /// With isempty false, LoadData runs before LoadFields, while the filter fields still hold
        /// their defaults (empty course, default start day, zero counts).
        /// </summary>
        public List_Employee(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "hr_list_employee")
        {
            if (!isempty)
                LoadData();

            LoadFields();
        }

        /// <summary>
        /// Same as the two-argument constructor, except that nodanhmuc is passed through to the
        /// base constructor.
        /// </summary>
        public List_Employee(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "hr_list_employee", nodanhmuc)
        {
            if (!isempty)
                LoadData();

            LoadFields();
        }

        /// <summary>
        /// Builds only the field list; no rows are loaded.
        /// </summary>
        public List_Employee(GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, "hr_list_employee")
        {
            LoadFields();
        }

        #endregion

        #region --[Methods]--

        /// <summary>
        /// Load các thông tin của các trường dữ liệu
        /// </summary>
        public override void LoadFields()
        {
            // Field descriptors for TableName, each pairing a column name with the DbType used for
            // it, e.g. "select" as Boolean and "is_pass" as Int16.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.AnsiStringFixedLength, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "name", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "birthday", DbType.Date, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "training_plan_employee_id", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "list_rank_perform_id", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "list_tran_training_other_course", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status_training", DbType.AnsiStringFixedLength, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "select", DbType.Boolean, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_pass", DbType.Int16, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "rank_code", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "rank_name", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "trans_level_id", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "organization_id", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "org_name", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_org_kh", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_org_name", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status_id", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sal_level", DbType.Double, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "factor_level", DbType.Double, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "start_date", DbType.Date, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "position_id", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pos_name", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "position_group_id", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pos_group_name", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_position_group_id", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_pos_group_name", DbType.String, false)
            };
        }

        /// <summary>
        /// Load dữ liệu rỗng
        /// Thường dùng khi thêm mới dữ liệu, trả về bảng dữ liệu nhưng không có dòng dữ liệu nào
        /// </summary>
        public override void LoadEmptyData()
        {
            try
            {
                // The condition 0 = 1 is never true, so only the column schema of hr_list_employee
                // comes back.
                string strSQL = @"SELECT * FROM hr_list_employee WHERE (0 = 1)";
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                // Loads the lookup tables so that bindings have their sources even when the main
                // table has no rows.
                LoadOtherDm();
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the exception with its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Cập nhật dữ liệu
        /// </summary>
        public override void UpdateData()
        {
        }

        /// <summary>
        /// Load dữ liệu chính
        /// </summary>
        public override void LoadData()
        {
            try
            {
                DbCommand dbCommand;

                // Derived table B holds each employee's non-deleted training_list_employee records
                // whose end date (today, when the end is null and the status is 'F') falls on or
                // before @day_start. For example, a record ending five days before the start day
                // gives -5 <= 0, so it enters B, and "b.employee_id IS NULL" then drops that
                // employee. The plan join matches only non-deleted plan rows for the same date and
                // course, and rank is read through the plan's rank_id.
                string strSQL = @"SELECT hr.birthday, training_plan_employee_id, 
                                                list_rank_perform_id, list_tran_training_other_course, 
                                                status_training, [select], 
                                                is_pass, rank.rank_code, 
                                                rank.rank_name, rank.trans_level_id, hr.organization_id,
                                                org.org_name, hr.pr_org_kh, org_pr.org_name AS pr_org_name, 
                                                hr.status_id, hr.sal_level, hr.factor_level,
                                                hr.start_date, hr.position_id, pos.pos_name, 
                                                hr.position_group_id, pos_group.pos_group_name, hr.pr_position_group_id,
                                                pos_group_pr.pos_group_name AS pr_pos_group_name
                                            FROM 
                                                hr_employee hr
                                                LEFT JOIN hr_organization org on org.organization_id = hr.organization_id
                                                LEFT JOIN hr_organization org_pr on org_pr.organization_id = hr.pr_org_kh
                                                LEFT JOIN hr_position_group pos_group on pos_group.position_group_id = hr.position_group_id
                                                LEFT JOIN hr_position_group pos_group_pr on pos_group_pr.position_group_id = hr.pr_position_group_id
                                                LEFT JOIN hr_position pos on pos.position_id = hr.position_id
                                                LEFT JOIN list_training_plan_employee lp on lp.[date_training] = @day_start
                                                                                        AND lp.content_training_id = @tran_no_training_course  
                                                                                        AND lp.delete_flag = 0 
                                                                                        AND hr.employee_id = lp.employee_id
                                                LEFT JOIN hr_rank rank on rank.rank_id = lp.rank_id 
                                                LEFT JOIN (
                                                SELECT
                                                     employee_id
                                                    ,status_training
                                                    ,MIN([date_end]) AS [date_end] 
                                                FROM 
                                                    training_list_employee b
                                                WHERE
                                                    DATEDIFF(DAY, CAST(@day_start AS DATE), CASE WHEN [date_end] IS NULL AND status_training = 'F' THEN  CAST(GETDATE() AS DATE) ELSE [date_end]  END) <= 0 
                                                    AND b.delete_flag = 0
                                                GROUP BY employee_id,status_training
                                            )  B on B.employee_id = hr.employee_id
                                            WHERE b.employee_id IS NULL
                                            AND hr.[status_id] IN @status_id
                                            AND hr.certificate_id LIKE '%'+@certificate_id+'%'
                                            AND DATEDIFF(DAY, CASE WHEN [date_end] IS NULL AND status_training = 'F' THEN  CAST(GETDATE() AS DATE) ELSE [date_end]  END,CAST(@day_start AS DATE)) >=  @month_remaining
                                            AND (hr.no_certificate is null or hr.no_certificate = @no_certificate)
                                            AND (hr.quitting_date is null or hr.quitting_date = @quitting_date)
                                            AND hr.delete_flag = 0";

                // The IN list text is built by Functions.PopulateString from the user's
                // organization list and appended to the SQL.
                if (!SHOW_PR)
                {
                    strSQL += " and hr.[pr_org_kh] in " +
                              Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID);
                }

                // Keeps employees whose quitting date, or today when there is none, is on or after
                // the start day. A quit ten days after the start gives -10 and is kept. A start
                // day later than today drops employees who have no quitting date.
                strSQL += @" and DATEDIFF(DAY,CAST(ISNULL(hr.[quitting_date],GETDATE()) AS DATE),CAST(@day_start AS DATE)) <= 0 ";

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@day_start", DbType.DateTime, _dayStart);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@tran_no_training_course", DbType.String,
                    _tranNoTrainingCourse);
                // The default employee status used by @status_id comes from Hr_Default_Values.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@status_id", DbType.String,
                    Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain));
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@certificate_id", DbType.String, Certification_Id);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@month_remaining", DbType.Int32, Month_Remaining);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@no_certificate", DbType.Boolean, No_Certification);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@quitting_date", DbType.Boolean, Expired_Certification);

                // Clears rows from an earlier call so they do not stay beside the new result in
                // the shared DataSet.
                if (DataTable != null)
                {
                    DataTable.Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];

                System.Data.DataRow row;
                error = string.Empty;
                // Computed once before the loop; every changed row gets this same value.
                decimal tranid = GetTranId(_tranNoTrainingCourse);
                for (int i = 0; i < DataTable.Rows.Count; i++)
                {
                    row = DataTable.Rows[i];

                    // Only rows whose state is not Unchanged are stamped with the course's highest
                    // trans level and the Recevied_Apply status.
                    if (row.RowState != System.Data.DataRowState.Unchanged)
                    {
                        error = row["employee_id"].ToString();
                        row["trans_level_id"] = tranid;
                        row["status_training"] = Status_Training.Recevied_Apply;
                    }
                }

                // Lookup tables are added after the main fill, into the same DataSet.
                LoadOtherDm();

                // Reads employee_id and is_wait_approve for this course into a separate table,
                // "list_lasikng_sign", in the same DataSet.
                strSQL = @"select *
                    from 
                    (
                	    select employee_id, is_wait_approve 
                	    from list_commonly_reason_leave_leataff where tran_id = @tran_no_training_course ";
                strSQL = strSQL + @") T";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@tran_no_training_course", DbType.String,
                    _tranNoTrainingCourse);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "list_lasikng_sign");
            }
            catch (Exception ex)
            {
                // The catch rethrows the exception, so callers still see the failure.
                throw ex;
            }
        }

        /// <summary>
        /// Load danh sách theo thâm niên
        /// </summary>
        public void LoadDataByNewEmp()
        {
            // Holds the certificate-date clause, which is appended last, after the status and
            // start-date filters.
            string strWhere = "";

            DbCommand dbCommand;
            // Drops any employee who has a training_list_employee row with a delete_flag of 0 or
            // null, whatever its dates. LoadData instead looks at end dates against the start day.
            string strSQL = @"SELECT hr.birthday, 
            training_plan_employee_id, 
            list_rank_perform_id, list_tran_training_other_course, 
                                                status_training, [select], 
                                                is_pass, rank.rank_code, 
                                                rank.rank_name, rank.trans_level_id, hr.organization_id,
                                                org.org_name, hr.pr_org_kh, org_pr.org_name AS pr_org_name, 
                                                hr.status_id, hr.sal_level, hr.factor_level,
                                                hr.start_date, hr.position_id, pos.pos_name, 
                                                hr.position_group_id, pos_group.pos_group_name, hr.pr_position_group_id,
                                                pos_group_pr.pos_group_name AS pr_pos_group_name
            FROM hr_employee hr
            left join hr_organization org on org.organization_id = hr.organization_id
            left join hr_organization org_pr on org_pr.organization_id = hr.pr_org_kh
            left join hr_position_group pos_group on pos_group.position_group_id = hr.position_group_id
            left join hr_position_group pos_group_pr on pos_group_pr.position_group_id = hr.pr_position_group_id
            left join hr_position pos on pos.position_id = hr.position_id
            LEFT JOIN training_list_employee B on B.employee_id = hr.employee_id AND ISNULL(B.delete_flag,0) = 0
            WHERE B.employee_id IS NULL";

            // Each optional clause is added only when its field is set. The parameter blocks below
            // repeat the same tests so that every placeholder in the SQL gets exactly one bound
            // value; changing one side without the other breaks the command.
            if (!string.IsNullOrEmpty(Pr_Org_KH))
            {
                strSQL += " AND hr.pr_org_kh = @org_pr";
            }

            if (!string.IsNullOrEmpty(ListEmp))
            {
                strSQL += " AND hr.employee_id NOT IN (@lisEmp)";
            }

            if (!string.IsNullOrEmpty(Certification_Id))
            {
                // Excludes employees flagged no_certificate = 1 (null counts as 0) and matches
                // certificate_id with LIKE.
                strSQL += " AND ISNULL(hr.no_certificate,0) != 1  AND hr.certificate_id LIKE '%'+@certificate_id+'%'";
                strWhere = @" AND hr.certificate_date <= @day_cerfi";
            }

            // Only employees with status 'A' or 'F' are kept.
            strSQL += " AND hr.status_id IN ('A','F')";

            // A positive DATEDIFF from @day_new to start_date means the employee started after
            // @day_new.
            if (Month_NewEmployee >= 1)
                strSQL += " AND DATEDIFF(DAY, @day_new , hr.start_date) > 0";


            strSQL += strWhere;

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            if (!string.IsNullOrEmpty(Pr_Org_KH))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@org_pr", DbType.String, Pr_Org_KH);
            }

            if (!string.IsNullOrEmpty(ListEmp))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@lisEmp", DbType.String, ListEmp);
            }

            if (!string.IsNullOrEmpty(Certification_Id))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@certificate_id", DbType.String, Certification_Id);
                // Example: Month_Remaining 6 gives a cutoff six months after today, so
                // certificates dated up to that day qualify.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@day_cerfi", DbType.Date, DateTime.Now.Date.AddMonths(Month_Remaining));
            }

            // Example: Month_NewEmployee 30 gives @day_new as 30 days before today, so someone who
            // started 10 days ago passes.
            if (Month_NewEmployee >= 1)
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@day_new", DbType.Date,
                    DateTime.Now.Date.AddDays(-Month_NewEmployee));

            // Clears the previous result before refilling; unlike LoadData, this method does not
            // call LoadOtherDm afterwards.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Selects a single NULL column for each matching employee, so the filled rows mark which
        /// employees qualify but carry no employee data. The certificate filters are always applied
        /// here: status 'A' or 'F', a LIKE match, no_certificate null or 0, and certificate_date on
        /// or before today plus Month_Remaining months. DataTable is not cleared first, so what
        /// happens to earlier rows depends on how LoadDataSet fills an existing table.
        /// </summary>
        public void LoadDataByCerti()
        {
            DbCommand dbCommand;
            string strSQL = @"SELECT NULL
                                    FROM hr_employee hr
                                    WHERE hr.delete_flag = 0
                                    ";
            if (!string.IsNullOrEmpty(ListEmp))
            {
                strSQL += " AND hr.employee_id NOT IN (@lisEmp) ";
            }
            strSQL += " AND hr.status_id IN ('A','F') ";
            strSQL += " AND hr.certificate_id LIKE '%'+@certificate_id+'%' ";
            strSQL += " AND (hr.no_certificate is null or hr.no_certificate = 0) ";
            strSQL += " AND hr.certificate_date <= @day_cerfi ";


            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            if (!string.IsNullOrEmpty(ListEmp))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@lisEmp", DbType.String, ListEmp);
            }
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@certificate_id", DbType.String, Certification_Id);
            // Same cutoff rule as LoadDataByNewEmp: today's date plus Month_Remaining months.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@day_cerfi", DbType.Date,
                DateTime.Now.Date.AddMonths(Month_Remaining));

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// phân quyền
        /// </summary>
        public override void SetRole()
        {

        }

        /// <summary>
        /// Runs only when NoDanhmuc is false. Each lookup table is added only if the DataSet does
        /// not already have it, so repeated loads do not add duplicates.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
                {
                    // A copy is added, so changes made in this DataSet do not reach the shared
                    // table held by GARRERIAMain.
                    DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (DataSet.Tables.IndexOf("hr_position_group") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(
                        DataSet, "hr_position_group", "hr_position_group_category", "UpdateDataComboBox");
                }

                if (DataSet.Tables.IndexOf("hr_position") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(
                        DataSet, "hr_position", "hr_position_category", "UpdateDataComboBox");
                }

                if (DataSet.Tables.IndexOf("hr_rank") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(
                        DataSet, "hr_rank", "hr_rank_category", "UpdateDataComboBox");
                }

                if (DataSet.Tables.IndexOf("training_plan_employee") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(
                        DataSet, "training_plan_employee", "training_plan_employee_category",
                        "UpdateDataComboBox");
                }

                if (DataSet.Tables.IndexOf("hr_organization") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(
                        DataSet, "hr_organization", "hr_organization_category", "UpdateDataComboBox");
                }

                // Only trans level entries whose start_day..end_day range contains the current
                // server time are loaded.
                if (DataSet.Tables.IndexOf("training_category_trans_level") < 0)
                {
                    string sWhere = @"getdate() between start_day and end_day";
                    this.GARRERIAMain.TableManager.LoadTableByCommand(
                        DataSet, "training_category_trans_level",
                        "training_category_trans_level_category", "UpdateDataComboBox", sWhere);
                }
            }
        }

        /// <summary>
        /// refresh lại cac dm sau khi insert, update, delete
        /// </summary>
        public override void RefreshDm()
        {
            // Reloads all seven lookup tables through TableManager whatever NoDanhmuc is,
            // including Pr_Hr_Organization, which LoadOtherDm copies from GARRERIAMain instead.
            DataTable temdtb = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,
                "Pr_Hr_Organization", "Pr_Hr_Organization_category", "UpdateDataComboBox");
            temdtb = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_position_group",
                "hr_position_group_category", "UpdateDataComboBox");

            temdtb = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_position",
                "hr_position_category", "UpdateDataComboBox");

            temdtb = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_rank",
                "hr_rank_category", "UpdateDataComboBox");

            temdtb = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "training_plan_employee",
                "training_plan_employee_category", "UpdateDataComboBox");

            temdtb = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_organization",
                "hr_organization_category", "UpdateDataComboBox");

            temdtb = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,
                "training_category_trans_level", "training_category_trans_level_category",
                "UpdateDataComboBox");
        }

        // lấy số tt sau
        private decimal GetTranId(string content_traing_id)
        {
            // Returns 0 when the course has no trans level rows.
            decimal tran_id = 0;

            // trans_level_id is converted to numeric before MAX, so "3" and "12" give 12 rather
            // than the text maximum "3"; a non-numeric value makes the query fail. ISNULL turns
            // the empty-set result into 0.
            string strSql = @"select isnull(max(convert(numeric(18,0),trans_level_id)),0) as trans_level_id from training_category_trans_level where content_training_id = " + "@content_training_id";

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@content_training_id", DbType.String, content_traing_id);
            DataTable tem = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "AA");
            // MAX returns one row even when nothing matches; the row-count check guards the read
            // anyway.
            if (tem.Rows.Count > 0)
            {
                tran_id = Convert.ToDecimal(tem.Rows[0]["trans_level_id"]);
            }

            return tran_id;
        }

        public void Select_Change(string content_training_id, int select, Int16 is_pass)
        {
            //update danh sách chọn
            try
            {
                // Collects the employees that already have a training_list_employee record for
                // this course with the given is_pass value.
                string strSql = @" SELECT employee_id FROM training_list_employee
                                        where content_training_id = " + "@content_training_id" +
                                @" and is_pass = " + "@is_pass" + " ";

                DbCommand dbCommand;
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@content_training_id", DbType.String, content_training_id);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@is_pass", DbType.Int16, is_pass);

                DataTable temtb = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "UpdateEmp");
                DataTable tem = temtb;
                // Setting the primary key enables Rows.Find. Duplicate employee_ids in the result
                // make this throw, which reaches the catch below. tem and temtb refer to the same
                // table.
                tem.PrimaryKey = new[] { temtb.Columns["employee_id"] };

                // For each loaded row whose employee is in that set, "select" is set to the passed
                // value; other rows keep their current value.
                for (int i = 0; i < DataTable.Rows.Count; i++)
                {
                    DataRow row = DataTable.Rows[i];
                    DataRow emp = temtb.Rows.Find(row["employee_id"]);
                    if (emp != null)
                    {

                        if (emp["employee_id"].ToString() == row["employee_id"].ToString())
                        {
                            row["select"] = select;
                            // Ends the edit on the row so the change takes effect before the next
                            // row is processed.
                            row.EndEdit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text is kept in error, and the exception is rethrown
                // unchanged.
                error = ex.ToString();
                throw;
            }
        }

        #endregion --[Methods]--
    }
}
