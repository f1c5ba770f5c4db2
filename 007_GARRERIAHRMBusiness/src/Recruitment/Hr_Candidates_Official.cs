/*
 * Loads, filters and creates rows of the hr_candidates_official table through the ObjectBase
 * data-object pattern, and sends workflow mail for a row. The caller sets the public filter fields
 * before LoadData runs. LoadData builds a SQL string from fixed fragments and the two private
 * clause helpers, binds four parameters and fills this.DataSet under this.TableName. LoadEmptyData
 * instead fetches the table's columns with no rows, then pulls two localized lookup tables. AddNew
 * seeds a draft row from the current user's employee id and the manager-step data returned for
 * that employee.
 */
namespace GARRERIA.HRMBusiness.Recruitment
{
    using GARRERIA.Base.Systems;
    using GARRERIA.HRMBusiness.JobOfferManagement;
    using GARRERIA.HRMBusiness.TempHtml;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    public class Hr_Candidates_Official : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// When true and Pr_Key is empty, LoadData keeps only rows whose JOT_TRAN employee is the
        /// current user or reports to that user as manager or direct manager. It also hides DRAFT,
        /// WITHDRAW and REJECT rows that the user did not create.
        /// </summary>
        public bool isManager;

        // filter
        public string Rec_Job_Id = string.Empty;
        /// <summary>
        /// Compared with T.tran_status in LoadData. When non-empty it also turns off the manager,
        /// job and position-existence filters, so only the status (and letter status, if set)
        /// narrows the result.
        /// </summary>
        public string Pr_Key = string.Empty;
        /// <summary>
        /// Compared with T.letter_tran_status in LoadData. When non-empty, with Pr_Key and
        /// Rec_Job_Id empty, it also drops the clause that requires a matching
        /// hr_candidates_position row.
        /// </summary>
        public string Pr_Key_Candidates_Position = string.Empty;
        /// <summary>
        /// Field initializers run before this body, so a load triggered here always sees empty
        /// filters and isManager false. That first load therefore applies only the
        /// hr_candidates_position existence clause.
        /// </summary>
        public Hr_Candidates_Official(GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc)
            : base(ftsmain, "hr_candidates_official", NoDanhmuc)
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>
            {
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "category",DbType.String, true),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "candidate_id",DbType.String, true),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "full_name",DbType.String, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_of_birth" ,DbType.Date , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "permanent_address" ,DbType.String , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "culture_in_english" , DbType.String , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "tran_status" , DbType.String , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "letter_tran_status" , DbType.String , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "type_of_letter" , DbType.String , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "completed_by_employee_id" , DbType.String , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "completed_date" , DbType.Date , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "sent_by_employee_id" , DbType.String , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "sent_date" , DbType.Date , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "mobile" , DbType.String , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "school" , DbType.String , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "contact_address" , DbType.String , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "company_email" , DbType.String , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "company_address" , DbType.String , true),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "phone_number" , DbType.String , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "company_name" , DbType.String , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "company_department" , DbType.String , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id" , DbType.String , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "tran_id" , DbType.String , true),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "email" , DbType.String , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_name" , DbType.String , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "department_name" , DbType.String , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "verify" , DbType.Int64 , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "candidate_position" , DbType.String , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "candidates_position_id" , DbType.String , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "submittal_date" , DbType.Date , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "note" , DbType.String , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "equest_reason" , DbType.String , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "previous_response" , DbType.String , false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "type_of_application" , DbType.String , false)
            };

            // Both names stay registered in FieldCollection above. This list is a separate
            // comma-separated string handed to the base class.
            this.ExcludedFieldList = "letter_tran_status,verify";

        }

        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                // Each lookup table is loaded only if the DataSet lacks it, so calling this again,
                // for example from every LoadEmptyData, adds no duplicate tables.
                if (this.DataSet.Tables.IndexOf("hr_candidates_official_multi") < 0)
                {
                    DataTable Cd_dm_Tmp = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hr_candidates_official_multi", "PHAN_LOAI", "THU_HIEN_LEN");
                }

                if (this.DataSet.Tables.IndexOf("hr_candidates_official_typof") < 0)
                {
                    DataTable Cd_dm_Tmp = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hr_candidates_official_typof", "PHAN_LOAI", "THU_HIEN_LEN");
                }
            }
        }

        public override void LoadEmptyData()
        {
            // WHERE 1 <> 1 is never true, so the fill yields the column schema with zero rows. The
            // joins add no columns because only the literal tran_status and t.* are selected.
            string Query = "SELECT 'DRAFT' as tran_status,t.* FROM hr_candidates_official t left join hr_candidates c on t.candidate_id = c.candidate_id left join jot_tran jt on jt.tran_id = t.tran_id  WHERE 1 <> 1";
            DbCommand Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Query);
            GARRERIAMain.DbMain.LoadDataSet(Cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Lookup tables are loaded here after the main table; LoadData does not load them.
            this.LoadOtherDm();
        }

        #region End and Found

        public override void LoadData()
        {
            // Clearing before the refill means DataTable must already be non-null when LoadData
            // runs, including when called from the constructor.
            this.DataTable.Clear();
            // Slots 1 and 3 are filled below with optional clauses, and the single-space slots
            // keep them apart. The base ends in "WHERE 1 = 1 " so every added clause can start
            // with AND. Example: Pr_Key empty and Pr_Key_Candidates_Position set gives the base,
            // then "AND T.letter_tran_status = @letter_tran_status", then two spaces.
            string[] subJoin = {
                "SELECT T.* FROM hr_candidates_official T LEFT JOIN HR_CANDIDATES C ON C.candidate_id = T.candidate_id LEFT JOIN JOT_TRAN JT ON JT.tran_id = T.tran_id LEFT JOIN cd_department AS cd ON cd.department_id = t.company_department WHERE 1 = 1 ",
                string.Empty,
                " ",
                string.Empty,
                " "
            };
            subJoin[1] = getsattusreject();
            subJoin[3] = getstatusapprove();
            string completeQuery = string.Concat(subJoin);
            // Manager, job and position filters are added only when no status is requested through
            // Pr_Key.
            if (string.IsNullOrEmpty(this.Pr_Key))
            {
                if (this.isManager)
                {
                    // This fragment opens with AND and no leading space, relying on the trailing
                    // space left by the concatenation above. It ends with a space so a later
                    // EXISTS clause stays separate.
                    string[] subJoinM = new string[] {
                        completeQuery,
                        "AND ((T.TRAN_STATUS NOT IN ('",
                        Job_Tran_Status.DRAFT,
                        "', '",
                        Job_Tran_Status.WITHDRAW,
                        "', '",
                        Job_Tran_Status.REJECT,
                        "') OR T.CREATED_BY = ",
                        "@employee_id",
                        ") AND (JT.EMPLOYEE_ID = ",
                        GARRERIAMain.BuildParameterName("@employee_id"),
                        " OR JT.EMPLOYEE_ID IN (SELECT EMPLOYEE_ID FROM hr_employee WITH (NOLOCK) WHERE MANAGER_ID = ",
                        GARRERIAMain.BuildParameterName("@employee_id"),
                        " OR DIRECT_MANAGER_ID = ",
                        GARRERIAMain.BuildParameterName("@employee_id"),
                        "))) "
                    };
                    completeQuery = string.Concat(subJoinM);
                }
                // A job id keeps only candidates whose current position row appears in
                // hr_candidates_position_history for that job. Otherwise, unless a letter status
                // filter is set, a candidate needs at least one hr_candidates_position entry.
                if (!string.IsNullOrEmpty(this.Rec_Job_Id))
                {
                    completeQuery = string.Concat(completeQuery, "AND EXISTS (SELECT 1 FROM hr_candidates_position_history as cph WHERE cph.candidates_position_id = t.candidates_position_id AND cph.candidate_id = T.candidate_id AND cph.rec_job_id = @rec_job_id)");
                }
                else
                {
                    completeQuery = string.Concat(completeQuery, string.IsNullOrEmpty(this.Pr_Key_Candidates_Position) ? "AND EXISTS (SELECT 1 FROM hr_candidates_position as cp WHERE t.candidate_id = cp.candidate_id)" : "");
                }
            }

            DbCommand Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(completeQuery);

            // All four parameters are bound on every call, whether or not the query text uses
            // them. An empty Pr_Key or Pr_Key_Candidates_Position is bound as an empty string
            // while its clause is absent.
            GARRERIAMain.DbMain.AddInParameter(Cmd, "@tran_status", DbType.String, Pr_Key);
            GARRERIAMain.DbMain.AddInParameter(Cmd, "@letter_tran_status", DbType.String, Pr_Key_Candidates_Position);
            // The current user's employee id supplies every @employee_id reference in the manager
            // clause.
            GARRERIAMain.DbMain.AddInParameter(Cmd, "@employee_id", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(Cmd, "@rec_job_id", DbType.String, Rec_Job_Id);
            GARRERIAMain.DbMain.LoadDataSet(Cmd, this.DataSet, this.TableName);
            // The table reference is read again after the fill, so it points at the table
            // LoadDataSet filled under this name.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        #endregion

        /// <summary>
        /// Add New
        /// </summary>
        /// <returns></returns>
        public override DataRow AddNew()
        {
            DataRow newRow = base.AddNew();
            newRow["category"] = "HR_CANDIDATES_OFFICIAL";
            // New rows start as DRAFT with the current user as completer. That employee id is then
            // used to fetch manager-step data for the HR_CANDIDATES_OFFICIAL category.
            newRow["tran_status"] = Job_Tran_Status.DRAFT;
            newRow["completed_by_employee_id"] = GARRERIAMain.UserInfo.EmployeeId;

            DataSet dsTran_Manager_Step = Job_Tran_Config_Employee_Step.
                GetManager(this.GARRERIAMain, "HR_CANDIDATES_OFFICIAL", newRow["completed_by_employee_id"].ToString(), "");

            // Each of the three result tables is optional. A value is copied from its first row
            // only when the table exists and has at least one row; otherwise the column keeps
            // whatever base.AddNew gave it.
            if (dsTran_Manager_Step.Tables.IndexOf("C_Branch") >= 0)
            {
                if (dsTran_Manager_Step.Tables["C_Branch"].Rows.Count > 0)
                {
                    newRow["branch_id"] = dsTran_Manager_Step.Tables["C_Branch"].Rows[0]["branch_id"];
                    // contact_address gets this fixed code only when a branch row was found,
                    // together with branch_id.
                    newRow["contact_address"] = "0002";
                }
            }
            if (dsTran_Manager_Step.Tables.IndexOf("CD_Job_Title") >= 0)
            {
                if (dsTran_Manager_Step.Tables["CD_Job_Title"].Rows.Count > 0)
                {
                    // The position name is taken from the department_name column of the
                    // CD_Job_Title table.
                    newRow["candidate_position_name"] = dsTran_Manager_Step.Tables["CD_Job_Title"].Rows[0]["department_name"];
                }
            }
            if (dsTran_Manager_Step.Tables.IndexOf("CD_Department") >= 0)
            {
                if (dsTran_Manager_Step.Tables["CD_Department"].Rows.Count > 0)
                {
                    newRow["company_department"] = dsTran_Manager_Step.Tables["CD_Department"].Rows[0]["department_name"];
                }
            }
            return newRow;
        }

        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            // The report object is built from the row's tran_id. It is then passed to
            // SendEmailStep with the transfer row, the data row and TemplateId.
            Rpt_Hr_Candidate_Official TemplateHtm = new Rpt_Hr_Candidate_Official(this.GARRERIAMain, Row["tran_id"]);

            Job_Tran_Config_Employee_Step.
                SendEmailStep(this.GARRERIAMain, RowTransfer, Row, TemplateHtm, TemplateId, null, null, true);
        }

        #region functionProvate

        /// <summary>
        /// Returns the tran_status clause when Pr_Key is set; otherwise returns an empty string,
        /// leaving slot 3 blank.
        /// </summary>
        private string getstatusapprove()
        {
            string kq = string.Empty;
            if (!string.IsNullOrEmpty(this.Pr_Key))
            {
                kq = "AND T.tran_status = @tran_status";
            }
            return kq;
        }
        /// <summary>
        /// Returns the letter_tran_status clause when Pr_Key_Candidates_Position is set; otherwise
        /// returns an empty string for slot 1.
        /// </summary>
        private string getsattusreject()
        {
            string kq = string.Empty;
            if (!string.IsNullOrEmpty(this.Pr_Key_Candidates_Position))
            {
                kq = "AND T.letter_tran_status = @letter_tran_status";
            }
            return kq;
        }

        #endregion

    }
}
