/*
 * Loads and saves sabbatical-leave records from the hr_sabbatical_leave_hr_v view into this
 * object's DataSet table, and fills new rows with default values. LoadEmptyData fetches only the
 * schema and sets a seven-column primary key. It also reads the reason and wait-status system
 * variables into fields that AddNew later uses. LoadData filters rows by the Day_Start/Day_End
 * range and by organization. Every load path calls LoadOtherDm, which adds the lookup tables to
 * the same DataSet once each. CheckBusinessRules validates pending rows and gives added or
 * modified rows a new id value.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using Hr_Employee_Leave_Status = GARRERIA.IIBusiness.HR.Hr_Employee_Leave_Status;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_V1 : ObjectBase
    {
        #region Basic

        public override void LoadEmptyData()
        {
            string strSQL = "";
            // TOP 0 returns no rows, only the column layout, so the table can be created empty
            // with the right schema.
            strSQL = @"SELECT TOP 0 * FROM hr_sabbatical_leave_hr_v";

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // Clearing existing rows makes the load start from an empty table instead of merging
            // into rows left from an earlier load.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            //load primarykey
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["organization_id"], this.DataTable.Columns["createdby"], this.DataTable.Columns["createddatetime"], this.DataTable.Columns["employee_id"], this.DataTable.Columns["day_start"], this.DataTable.Columns["day_end"], this.DataTable.Columns["reason"] };
            LoadOtherDm();
            // The value has every % removed and then loses its last two characters when it is
            // longer than two, e.g. "%ab12%" becomes "ab12" and then "ab". A value of two
            // characters or fewer is kept after the % removal only.
            Sabbatical_Reason_Id = GARRERIAMain.SystemVars["Sabbatical_reason"].ToString();
            Sabbatical_Reason_Id = Sabbatical_Reason_Id.Replace("%", "");
            if (Sabbatical_Reason_Id.Length > 2)
            {
                Sabbatical_Reason_Id = Sabbatical_Reason_Id.Substring(0, Sabbatical_Reason_Id.Length - 2);
            }
            c9708bde1d27dcaf59acc361e00c30f83 = GARRERIAMain.SystemVars["Employee_Leave_Status_Wait"].ToString();

        }

        /// <summary>
        /// Builds a query for rows whose start and end both fall inside [Day_Start, Day_End] and
        /// whose document_status is not 'D', then adds organization filters by rewriting the WHERE
        /// keyword.
        /// </summary>
        public override void LoadData()
        {
            string strSQL = @"SELECT * FROM hr_sabbatical_leave_hr_v";

            string[] strDemand = new string[7];
            strDemand[0] = strSQL;
            strDemand[1] = " WHERE (day_start>=";
            strDemand[2] = GARRERIAMain.DbMain.BuildParameterName("Day_Start");
            strDemand[3] = ") AND (day_end<=";
            strDemand[4] = GARRERIAMain.DbMain.BuildParameterName("Day_End");
            strDemand[5] = ")";
            strDemand[6] = "  and document_status <> 'D' ";


            strSQL = string.Concat(strDemand);
            // Every user except the one fixed organization ID gets the organization filter put in
            // front of the date condition.
            if (this.GARRERIAMain.UserInfo.OrganizationID != "N6H668Y96YK3")
            {
                strSQL = strSQL.Replace(" WHERE ", " WHERE (" + this.GetOrganizationFilter() + ") AND ");
            }
            // This replacement runs after the previous one and targets the same " WHERE ", so the
            // result reads " WHERE (pr filter or buss_organization_id is null) AND (org filter)
            // AND (day_start>=...". Rows with no buss_organization_id pass the pr-organization
            // check.
            if (this.GARRERIAMain.UserInfo.ListPrOrganizationID != "")
            {
                strSQL = strSQL.Replace(" WHERE ", " WHERE (" + this.GetPrOrganizationFilter().Replace("(pr_org", "(organization_id") + " or buss_organization_id is null) AND ");
            }
            // Removes every [PRESTRING] token from the assembled text, including any carried in by
            // the filter strings.
            strSQL = strSQL.Replace("[PRESTRING]", "");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.DateTime, this.Day_Start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.DateTime, this.Day_End);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            // Constraints are switched off during the fill so rows from the view cannot throw on
            // the primary key set in LoadEmptyData. Afterwards the table's constraints are
            // dropped, so they are not checked again later.
            this.DataSet.EnforceConstraints = false;
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            if (this.DataTable != null) { this.DataTable.Constraints.Clear(); }
        }

        public override void LoadDataByID(object idvalue)
        {
            // Loads the single row whose IdField equals idvalue, bound as a parameter of type
            // IdFieldType.
            string strSQL = string.Concat("SELECT * FROM ", this.TableName + " WHERE ((" + this.IdField, "=@", this.IdField, ")");
            if (this.DataTable != null) { this.DataTable.Clear(); }
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        public override void LoadDataByIDList(string lisIdKey)
        {
            string strSQL = "SELECT * FROM hr_sabbatical_leave_hr_v WHERE (id IN (@id))";
            if (this.DataTable != null) { this.DataTable.Clear(); }
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "id", DbType.String, lisIdKey);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }
        #endregion Basic
        #region DM

        /// <summary>
        /// Adds each lookup table to the DataSet only when a table of that name is not already
        /// present, so repeated calls do not reload them. Setting NoDanhmuc skips all of them.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("hr_employee_leave_status_active_v") < 0)
                {
                    // The pr-organization filter's "(pr_org" prefix is renamed to
                    // "(organization_id" so it matches this view's column. It is joined to the
                    // organization filter with AND.
                    DataTable tb = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hr_employee_leave_status_active_v", "ma_dm, ten_dm, idfieldname, tablename,document_type_status_display", this.GetOrganizationFilter() + " AND  " + this.GetPrOrganizationFilter().Replace("(pr_org", "(organization_id"));
                }
                if (this.DataSet.Tables.IndexOf("hr_doc_type_hr_v") < 0)
                {
                    // Web clients also get the code column in the document-type lookup.
                    if (GARRERIAMain.IsWeb == true)
                    {
                        DataTable tbDocType = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hr_doc_type_hr_v", "ma_dm", "code,ten_dm");
                    }
                    else
                    {
                        DataTable tbDocType = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hr_doc_type_hr_v", "ma_dm", "ten_dm");
                    }
                }
                if (this.DataSet.Tables.IndexOf("hr_Employee") < 0)
                {
                    DataTable tbemp = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hr_Employee", "id", "employee_finger_id,employee_fullname,employee_leave_day");
                }

                if (this.DataSet.Tables.IndexOf("hr_org_info_hr") < 0)
                {
                    DataTable tbOrgInfo = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hr_org_info_hr", "id", "ma_dm, ten_dm");
                }
                if (this.DataSet.Tables.IndexOf("hr_Organization") < 0)
                {
                    DataTable tbOrg = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hr_Organization", "id", "ma_dm, ten_dm");
                }
                if (this.DataSet.Tables.IndexOf("hr_pr_org") < 0)
                {
                    // Unlike the status lookup, hr_pr_org keeps the pr-organization filter
                    // unchanged, wrapped in parentheses together with the organization filter.
                    String strFillter = string.Concat("(", this.GetOrganizationFilter(), ") AND (", this.GetPrOrganizationFilter(), ")");
                    DataTable tbPrOrg = GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "hr_pr_org", "ma_dm", "ten_dm", strFillter);

                }
            }
        }

        /// <summary>
        /// Does nothing; the lookups come only from the parameterless overload.
        /// </summary>
        public override void LoadOtherDm(string table_name)
        {
        }

        public override void RefreshDm()
        {

        }
        #endregion DM
        #region Check Role

        public override void SetRole()
        {
            // Only one of the two permission fields is set, depending on which security model is
            // active.
            if (this.GARRERIAMain.IsCheckSecurityNew == true)
            {
                this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_LEAVE_ABOUT;
            }
            else
            {
                this.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_EMPLOYEE_LEAVE_ABOUT;
            }
        }
        #endregion Check Role
        #region Add, Close, Delete

        /// <summary>
        /// Fills the base row with defaults: the current employee, the pr organization, and the
        /// user and network of the creator. One server timestamp is shared by createddatetime,
        /// modifieddatetime and ngay_ct, and the rejection fields are reset to DBNull.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            // Falls back to the built-in Wait status when the system variable read in
            // LoadEmptyData was blank.
            if (c9708bde1d27dcaf59acc361e00c30f83.Trim().Length == 0)
                c9708bde1d27dcaf59acc361e00c30f83 = Hr_Employee_Leave_Status.Wait;

            DateTime systemDate = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);
            row["employee_id"] = Employee_id;
            if (row.Table.Columns.Contains("createdby"))
            {
                row["createdby"] = this.GARRERIAMain.UserInfo.EmployeeId;
            }
            row["pr_organization_id"] = Pr_org_name;
            row["modifiedby"] = this.GARRERIAMain.UserInfo.EmployeeId;
            row["local_network"] = this.GARRERIAMain.UserInfo.Local_network;
            row["createddatetime"] = systemDate;
            row["modifieddatetime"] = systemDate;
            row["ngay_ct"] = systemDate;
            row["rejectedby"] = System.DBNull.Value;
            row["rejecteddatetime"] = System.DBNull.Value;
            row["rejectedreason"] = System.DBNull.Value;
            // A fresh Guid is written only when the table has an id column.
            if (row.Table.Columns.Contains("id"))
            {
                row["id"] = Guid.NewGuid();
            }
            // EndEdit commits the assigned values to the row before it is returned.
            row.EndEdit();
            return row;
        }
        #endregion

        #region Business Rules

        /// <summary>
        /// Runs the base checks, then validates every row that is not deleted against one server
        /// time read once for the whole pass.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int line = 0;
            DateTime systemDate = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);

            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    try
                    {
                        OnRowValidating(row, line, systemDate);
                        // Added or modified rows get a new id. A row whose document_status equals
                        // the cancel status gets its id_temp value back instead.
                        if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                        {
                            if (row["document_status"].ToString() == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL)
                            {
                                row["id"] = row["id_temp"];
                            }
                            else
                                row["id"] = Guid.NewGuid();
                        }
                    }
                    catch (GARRERIA.Base.Systems.GARRERIAException fex)
                    {
                        throw fex;
                    }
                    // The counter moves by two for each row that is not deleted, so the rows
                    // passed to OnRowValidating get the numbers 0, 2, 4 and so on.
                    line += 2;
                }
            }
        }
        #endregion Business Rules
    }
}
