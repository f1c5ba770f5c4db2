/*
 * Data-access object for asset crash-report records, built on ObjectBase: it defines the table's
 * field list, loads rows into a shared DataSet under several filters, creates new rows with
 * workflow defaults, checks for duplicate open reports, and fills in missing codes before saving.
 * LoadData, LoadEmptyData and LoadDataStep all start from GetSelectViewCommand, pass through
 * GetFilter, and then add role, status and step conditions through ConcatFilter. Before a load
 * runs, the caller must set the public fields Start, End, Employee_Id, Status, Step_Employee_Id
 * and listPrKey, because they feed both the SQL text and its parameters. CheckBusinessRules and
 * UpdateData act only on rows whose RowState is not Unchanged.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    /// <summary>
    /// Each load replaces this.DataTable with the table of the same name in this.DataSet. Any
    /// lookup tables that LoadOtherDm adds are kept in that same DataSet.
    /// </summary>
    public class Asm_MT_Crash_Report : ObjectBase
    {
        #region fields
        /// <summary>
        /// Start and End are sent as the Start_Date and End_Date parameters by LoadData and
        /// LoadDataStep. Both start at the moment the object is built.
        /// </summary>
        public DateTime Start = DateTime.Now;
        public DateTime End = DateTime.Now;
        public string Job_Tran_Status_Id = string.Empty;
        public bool IsManage = false;
        public bool isGetManager;
        public bool IsViewer;
        public string PrkeyList = string.Empty;
        public string Job_Tran_Id = string.Empty;
        public string Step_Employee_Id;
        /// <summary>
        /// A non-empty listPrKey does two things in LoadDataStep: it adds the
        /// RECORD_TRANSACTION_FILTER sub-select, and it skips the role, status and step conditions
        /// there.
        /// </summary>
        public string listPrKey = string.Empty;
        public string Status = string.Empty;
        public string Employee_Id { get; set; }
        public int Years;
        public int MaxTime = 0;
        #endregion


        /// <summary>
        /// Field initializers run before this body, so a LoadData call made here sees IsViewer as
        /// false and Start and End as the construction time. As a result, the viewer filter never
        /// applies to the load done at construction. LoadFields runs in both cases, so the field
        /// list exists even for an empty object.
        /// </summary>
        public Asm_MT_Crash_Report(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, GARRERIAConstant.TableName.Asm_MT_Crash_Report, NoDanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Load field contain Insert, Update, Delete Command
        /// </summary>
        public override void LoadFields()
        {

            // FieldCollection is rebuilt from scratch on each call, so calling it again does not
            // add duplicate entries. It lists twenty columns, each with its DbType. These types
            // describe the parameters used by the insert, update and delete commands.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
          
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableConstant.Pr_Key, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableConstant.Code, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableConstant.Name, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableConstant.Start_Date, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableConstant.End_Date, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableConstant.Employee_Id, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableConstant.Id_Num, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableConstant.Approved_Id, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableConstant.Job_Tran_Id, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableConstant.Job_Tran_Status_Id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableConstant.Note, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableConstant.Status, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableConstant.Create_Id, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableConstant.Update_Id, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableConstant.Status_Name, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableConstant.Step_Employee_Id, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableConstant.Reject_Noti, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableConstant.Asset_Tag, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableConstant.Assets_Id, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableConstant.Step_Config_Id, DbType.Guid, true));
            // ExcludedFieldList is set to the table name followed by a semicolon.
            this.ExcludedFieldList = TableName + ";";

        }
        #region Load data functions \\
        /// <summary>
        /// This is the base SELECT that every load builds on. The load methods add their WHERE text
        /// and conditions after it.
        /// </summary>
        private string GetSelectViewCommand()
        {
            string sSQLcommand = string.Empty;


            sSQLcommand = "SELECT * FROM " + TableName;




            return sSQLcommand;
        }

        /// <summary>
        /// When strFilter is empty, it falls back to the bare SELECT. It then adds the
        /// master-string IN ('2',' ') condition and a Tablename match on this object's table.
        /// Callers such as LoadEmptyData pass a SELECT that already has a WHERE clause, so these
        /// pieces can start with AND-style text.
        /// </summary>
        private string GetFilter(string strFilter = "")
        {
            if (string.IsNullOrEmpty(strFilter))
            {
                strFilter = GetSelectViewCommand();
            }
            string[] oparam = new string[3];
            oparam[0] = strFilter;
            oparam[1] = GARRERIARegister.WhereMasterString + " IN ('2',' ') ";
            oparam[2] = " AND Tablename='" + TableName + "'";
            return GARRERIAStringUtil.ConcatFilter(oparam);
        }


        /// <summary>
        /// It returns an empty string when Step_Employee_Id is empty. Otherwise it returns " AND
        /// &lt;step&gt; = &lt;Step_Employee_Id parameter&gt; ". An empty step argument swaps in the
        /// register's STEP_1 column. With the default "STEP_1", the result is " AND STEP_1 = "
        /// followed by the built parameter name.
        /// </summary>
        private string GetStep(string step = "STEP_1")
        {
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                if (string.IsNullOrEmpty(step))
                {
                    return GARRERIAStringUtil.ConcatFilter("AND " + GARRERIARegister.WhereMasterStringTABLECONFIG_Step_Employee_STEP_1 + "= ", GARRERIAMain.DbMain.BuildParameterName(TableConstant.Step_Employee_Id), " ");
                }

                string[] oparam = new string[5];
                oparam[0] = " AND ";
                oparam[1] = step;
                oparam[2] = " = ";
                oparam[3] = GARRERIAMain.DbMain.BuildParameterName(TableConstant.Step_Employee_Id);
                oparam[4] = " ";
                return GARRERIAStringUtil.ConcatFilter(oparam);

            }

            return string.Empty;

        }


        private string GetListPrKeyFilter()
        {
            if (!string.IsNullOrEmpty(listPrKey))
            {
                return $" AND {TableName}.{TableConstant.Pr_Key} IN (SELECT * FROM RECORD_TRANSACTION_FILTER) ";
            }
            return string.Empty;
        }

        public override void LoadEmptyData()
        {
            // "Where 1=2" matches no rows. The load therefore brings back only the table's schema,
            // so new rows can be added against the correct columns.
            string strFilter =GARRERIAStringUtil.ConcatFilter(GetSelectViewCommand(), " Where 1=2");

            string sSQLcommand = GetFilter(strFilter);

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQLcommand);

            // Existing rows are cleared before the reload so that LoadDataSet does not merge old
            // rows with the new result.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[TableName];
            // The lookup tables are loaded only on this schema-only path and not in LoadData. A
            // form that needs them should start from LoadEmptyData.
            LoadOtherDm();
        }

        /// <summary>
        /// The query joins the table to a numbered sub-select of itself. That sub-select applies
        /// GetFilter, the optional key-list filter and the non-REJECT condition. The outer WHERE
        /// then keeps only rows whose Job_Tran_Status_Id is WAITING or UPDATE.
        /// </summary>
        public void LoadDataStep()
        {
            DbCommand cmd = null;
            string strFilter =GARRERIAStringUtil.ConcatFilter(GetSelectViewCommand(), " Where 1=1");

            string[] oparam = new string[10];
            oparam[0] = " INNER JOIN(SELECT";
	        // ROW_NUMBER gives each matching row a number based on pr_key order. The sub-select
	        // returns that number and RECORD_TRANSACTION_FILTER, and the join on Pr_Key uses the
	        // second of these.
	        oparam[1] =" ROW_NUMBER() OVER(ORDER BY pr_key asc) AS RECORD_TRANSACTION_NO";
	        oparam[2] = " ,RECORD_TRANSACTION_FILTER";
            oparam[3] = " FROM";
            oparam[4] = GetFilter(strFilter);
            oparam[5] = GetListPrKeyFilter();
            // This condition sits inside the sub-select. Rejected rows are removed before
            // numbering, so they never receive a RECORD_TRANSACTION_NO.
            oparam[6] = " AND Job_Tran_Status_Id <>'"+ Job_Tran_Status.REJECT + "'";
            oparam[7] = $") T{TableName} ON {TableName}.Pr_Key = T{TableName}.RECORD_TRANSACTION_FILTER WHERE {TableName}.Job_Tran_Status_Id IN ('WAITING','UPDATE')";
            // GetStep adds a condition only when Step_Employee_Id is set. It uses its default
            // "STEP_1" column here.
            oparam[8] = GetStep();
            // This ORDER BY is kept aside and appended after the Employee_Id, status and step
            // conditions below, so it ends the final text.
            string sOrderBy = " ORDER BY TABLECONFIG_REJECT_NOTI_RECORD_TRANSACTION_NO";
            oparam[9] = string.Empty;
	
            string sSQLcommand = GARRERIAStringUtil.ConcatFilter(oparam);

            // The employee condition is added to the SQL only when Employee_Id is set. Its
            // parameter is bound later in every case.
            if (!string.IsNullOrEmpty(Employee_Id))
            {
                sSQLcommand = GARRERIAStringUtil.ConcatFilter(sSQLcommand, " AND " + GARRERIARegister.WhereMasterStringTABLECONFIG_Employee_Id + " = " + GARRERIAMain.DbMain.BuildParameterName(TableConstant.Employee_Id));
            }
            if (string.IsNullOrEmpty(listPrKey))
            {
                // Managers and viewers lose rows in WITHDRAW or DRAFT status. Other callers keep
                // them unless another condition removes them.
                if (IsManage || IsViewer)
                {
                    string[] oparam2 = new string[2];
                    oparam2[0] = sSQLcommand;
                    oparam2[1] = " AND " + GARRERIARegister.WhereMasterStringTABLECONFIG_Job_Tran_Status_Id + " NOT IN ('" + Job_Tran_Status.WITHDRAW + "','" + Job_Tran_Status.DRAFT + "')";
                        sSQLcommand = GARRERIAStringUtil.ConcatFilter(oparam2);

                    }
                    if (!string.IsNullOrEmpty(Status))
                    {
                        sSQLcommand = GARRERIAStringUtil.ConcatFilter(sSQLcommand, " AND "+ GARRERIARegister.WhereMasterStringTABLECONFIG_Status +" = " + GARRERIAMain.DbMain.BuildParameterName(TableConstant.Status) + " ");

                    }

                    // With a step employee, the query also requires status WAITING and Status '0'.
                    // These conditions apply on top of the STEP_1 condition that GetStep already
                    // added.
                    if (!string.IsNullOrEmpty(Step_Employee_Id))
                    {
                        string[] oparam2 = new string[7];
                        oparam2[0] = sSQLcommand;
                        oparam2[1] = " AND " +GARRERIARegister.WhereMasterStringTABLECONFIG_Step_Employee;
                        oparam2[2] = " = " + GARRERIAMain.DbMain.BuildParameterName(TableConstant.Step_Employee_Id);

                        oparam2[3] = " AND " + GARRERIARegister.WhereMasterStringTABLECONFIG_Job_Tran_Status_Id ;
                        oparam2[4] = " = " + GARRERIAMain.QuotedStr(Job_Tran_Status.WAITING);
                        oparam2[5] = " AND " + GARRERIARegister.WhereMasterStringTABLECONFIG_Status;
                        oparam2[6] = " = " + GARRERIAMain.QuotedStr("0");
                        sSQLcommand = GARRERIAStringUtil.ConcatFilter(oparam2);
                    }

                }
                // The ORDER BY is added last on every path, including the one where listPrKey is
                // set.
                sSQLcommand = GARRERIAStringUtil.ConcatFilter(sSQLcommand, sOrderBy);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQLcommand);
                #region add parameter

                // All seven parameters are bound whatever conditions were built, so the SQL text
                // can refer to any subset of them. Parameters that a condition does not refer to
                // still travel with the command.
                GARRERIAMain.DbMain.AddInParameter(cmd, TableConstant.Employee_Id, DbType.Guid, this.Employee_Id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@PARAM_LIST_PRKEY", DbType.String, this.listPrKey);
                // This parameter is named after the register's step-employee column. Its value is
                // Step_Employee_Id passed through ConvertInputString with "'%" and "%'".
                GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIARegister.WhereMasterStringTABLECONFIG_Step_Employee, DbType.String, GARRERIAMain.ConvertInputString(this.Step_Employee_Id, "'%", "%'"));

                GARRERIAMain.DbMain.AddInParameter(cmd, TableConstant.Step_Employee_Id, DbType.String, this.Step_Employee_Id);
                GARRERIAMain.DbMain.AddInParameter(cmd, TableConstant.Start_Date, DbType.Date, this.Start);
                GARRERIAMain.DbMain.AddInParameter(cmd, TableConstant.End_Date, DbType.Date, this.End);
                GARRERIAMain.DbMain.AddInParameter(cmd, TableConstant.Status, DbType.String, this.Status);
                #endregion
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
                this.DataTable = this.DataSet.Tables[TableName];
            
        }

        /// <summary>
        /// Each lookup table is added only when no table with that name is already in the DataSet.
        /// This makes repeated calls cheap and prevents duplicate-name errors. Nothing is loaded
        /// when NoDanhmuc is true.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (NoDanhmuc == false)
            {
                //table dm
                if (this.DataSet.Tables.IndexOf(TableConstant.Pr_Hr_Decision) < 0)
                {
                    DataTable dtDecLeaveExcessPolicy = this.GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, TableConstant.Pr_Hr_Decision);
                }
                if (this.DataSet.Tables.IndexOf(TableConstant.Pr_Hr_Leave_Excess_Policy) < 0)
                {
                    DataTable dtDecLeaveExcessPolicy = this.GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, TableConstant.Pr_Hr_Leave_Excess_Policy);
                }
                if (this.DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
                {
                    // The organization table is added as a Copy. A DataTable can belong to only
                    // one DataSet, and the shared instance on GARRERIAMain stays where it is.
                    DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (this.DataSet.Tables.IndexOf("Pr_Hr_Job_Grade") < 0)
                {
                    DataTable dtJobGrade = this.GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, TableConstant.Pr_Hr_Job_Grade);
                }
                if (this.DataSet.Tables.IndexOf("Pr_Hr_Job_Title") < 0)
                {
                    DataTable dtJobTitle = this.GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, TableConstant.Pr_Hr_Job_Title);
                }
                if (this.DataSet.Tables.IndexOf("Asm_Code_Reference") < 0)
                {
                    DataTable dtAsm_Code_Reference = this.GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, TableConstant.Asm_Code_Reference);
                }
                if (this.DataSet.Tables.IndexOf("Pr_Hr_Employee_Info") < 0)
                {
                    // Employee info is loaded with the organization filters. Any "Pr_Hr_Employee."
                    // prefix is removed from the second filter so the columns are matched against
                    // the employee-info table.
                    DataTable dtEmployee = this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, TableConstant.Pr_Hr_Employee_Info, GetOrganizationFilter() + " AND " + GetPrOrganizationFilter().Replace("Pr_Hr_Employee.", ""));
                }
              
                if (this.DataSet.Tables.IndexOf(TableConstant.Pr_Econtract_Common) < 0)
                {
                    DataTable dtAsm_Code_Reference = this.GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, TableConstant.Pr_Econtract_Common);
                }
                if (this.DataSet.Tables.IndexOf(TableConstant.Pr_Econtract_Common_Detail) < 0)
                {
                    DataTable dtAsm_Code_Reference = this.GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, TableConstant.Pr_Econtract_Common_Detail);
                }
                if (this.DataSet.Tables.IndexOf("Asm_Priority") < 0)
                {
                    // Priority and repair-status tables come from factory methods and not from the
                    // TableManager. They are added under the names checked on the lines just
                    // above.
                    this.DataSet.Tables.Add(Dm_ASM_Priority.Asm_Priority(this.GARRERIAMain));
                }
                if (this.DataSet.Tables.IndexOf("Repair_Status") < 0)
                {
                    this.DataSet.Tables.Add(Dm_Repair_Status.Repair_Status(this.GARRERIAMain));
                }

            }
        }

        #endregion Load data functions

        /// <summary>
        /// Load data
        /// </summary>
        public override void LoadData()
        {
            // GetFilter with an empty argument produces the bare SELECT plus the master-string and
            // Tablename conditions.
            string strFilter = GetFilter(string.Empty);

            // For viewers, WITHDRAW and DRAFT rows are excluded. The remaining rows must have
            // IS_MANAGER_IN_CHARGE set to 'True' or be in NEW or APPROVED status.
            if (IsViewer)
            {
                string[] oparam = new string[5];
                oparam[0] = strFilter;
                oparam[1] = " AND " + GARRERIARegister.WhereMasterStringTABLECONFIG_Job_Tran_Status_Id + " NOT IN ('" + Job_Tran_Status.WITHDRAW + "','" + Job_Tran_Status.DRAFT + "')";
                oparam[2] = " AND ([IS_MANAGER_IN_CHARGE] = 'True' " ;
                oparam[3] = " OR Job_Tran_Status_Id = '" + Job_Tran_Status.NEW + "' ";
                oparam[4] = " OR Job_Tran_Status_Id = '" + Job_Tran_Status.APPROVED + "' )";
                strFilter = GARRERIAStringUtil.ConcatFilter(oparam);

            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strFilter);

            GARRERIAMain.DbMain.AddInParameter(cmd, TableConstant.Start_Date, DbType.Date, this.Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, TableConstant.End_Date, DbType.Date, this.End);

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[TableName];
            // AcceptChanges marks every loaded row as Unchanged. CheckBusinessRules and UpdateData
            // then skip these rows until they are edited.
            this.DataTable.AcceptChanges();
        }

        /// <summary>
        /// The new row is added to DataTable before it is returned, so its RowState is Added. That
        /// state makes CheckBusinessRules run the duplicate check and UpdateData give it a code.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = this.DataTable.NewRow();
            row[TableConstant.Pr_Key] = Guid.NewGuid(); ;
            row[TableConstant.Code] = string.Empty;
            row[TableConstant.Name] = string.Empty;
            row[TableConstant.Start_Date] = DateTime.Today;
            row[TableConstant.End_Date] = DateTime.Today;
            row[TableConstant.Entry_Date] = DateTime.Today;
            row[TableConstant.Employee_Id] = string.Empty;
            row[TableConstant.Id_Num] = string.Empty;
            row[TableConstant.Approved_Id] = string.Empty;
            row[TableConstant.Note] = "0";
            row[TableConstant.Create_Id] = GARRERIAMain.UserInfo.UserID;
            row[TableConstant.Job_Tran_Id] = Job_Tran_Id;
            // A new row starts in DRAFT with the matching localized status name. The manager
            // lookup below can replace Status with "1".
            row[TableConstant.Status] = Job_Tran_Status.DRAFT;
            row[TableConstant.Status_Name] = GARRERIAMain.ResourceManager.GetLocalizedText(Message.Systems, Languages.JOB_DRAFT);

            row[TableConstant.Reject_Noti] = string.Empty;
            row[TableConstant.Asset_Tag] = string.Empty;
            row[TableConstant.Assets_Id] = string.Empty;
            row[TableConstant.Job_Tran_Status_Id] = string.Empty;
            row[TableConstant.Step_Employee_Id] = string.Empty;
            row[TableConstant.Step_Config_Id] = Guid.Empty;
            // When isGetManager is set, the first workflow-step row found for Job_Tran_Id and the
            // current user's employee replaces the step, employee, approver, reject-notice and job
            // fields. If that lookup returns no rows, the defaults above stay in place.
            if (isGetManager)
            {
                DataSet ds = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, Job_Tran_Id, GARRERIAMain.UserInfo.EmployeeId);
                if (ds.Tables[TableConstant.Job_Tran_Config_Employee_Step].Rows.Count > 0)
                {
                    DataRow r = ds.Tables[TableConstant.Job_Tran_Config_Employee_Step].Rows[0];
                    row[TableConstant.Job_Tran_Status_Id] = r[TableConstant.Job_Tran_Status_Id];
                    row[TableConstant.Step_Config_Id] = r[TableConstant.Step_Config_Id];

                    row[TableConstant.Step_Employee_Id] = r[TableConstant.Step_Employee_Id];
                    row[TableConstant.Employee_Id] = r[TableConstant.Employee_Id];
                    row[TableConstant.Approved_Id] = r[TableConstant.Approved_Id];
                    row[TableConstant.Reject_Noti] = r[TableConstant.Reject_Noti];
                    row[TableConstant.Job_Tran_Id] = r[TableConstant.Job_Tran_Id];
                    row[TableConstant.Status] = "1";
                }
            }
            DataTable.Rows.Add(row);
            return row;
        }

        public override void SetRole()
        {
        }

        /// <summary>
        /// Only Added rows are checked. Modified and Deleted rows reach the switch but match no
        /// case.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int errorNo = 1; //lỗi mặc định;

            foreach (DataRow aRow in DataTable.Rows)
            {
                if (aRow.RowState != DataRowState.Unchanged)
                {
                    switch (aRow.RowState)
                    {
                        // Single quotes in Name are doubled before the value is put into the
                        // CHEKIECTIVE_CODE statement, so the name stays inside its SQL string
                        // literal. Today's date is formatted with the YearMothDateFormat pattern.
                        case DataRowState.Added:

                            //kiểm tra mã muxcj trùng
                            string SQL = string.Format(FilterStatement.CHEKIECTIVE_CODE, GARRERIAStringUtil.Null2Str(aRow[TableConstant.Name]).Replace("'", "''"), System.DateTime.Now.Date.ToString(GARRERIAConstant.YearMothDateFormat));
                            DbCommand comand = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                            // The CHECKCODE table is cleared before each load, so rows left over
                            // from checking an earlier added row cannot cause a false match.
                            if (DataSet.Tables.IndexOf("CHECKCODE") >= 0)
                            {
                                DataSet.Tables["CHECKCODE"].Clear();
                            }
                            GARRERIAMain.DbMain.LoadDataSet(comand, DataSet, "CHECKCODE");
                            DataTable dtCheckCode = DataSet.Tables["CHECKCODE"];
                            if (dtCheckCode.Rows.Count > 0)
                            {
                                foreach (DataRow dr in dtCheckCode.Rows)
                                {
                                    // The first CHECKCODE row whose Status equals "0" throws a
                                    // GARRERIAException for the Name field, with error number 1.
                                    // This stops the save for the whole batch.
                                    if (dr["Status"].ToString().EqualIgnoreType("0"))
                                    {
                                        throw new GARRERIAException(null,"TÀI SẢN CÓ MÃ NÀY ĐANG BÁO CÁO SỰ CỐ",this.TableNameOrig,TableConstant.Name,errorNo);
                                    }
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Codes are filled in before base.UpdateData runs, so inserted and modified rows are saved
        /// with a non-empty Code.
        /// </summary>
        public override void UpdateData(DbTransaction tran)
        {
            foreach (DataRow aRow in DataTable.Rows)
            {
                // Deleted rows are skipped. Reading their fields throws
                // DeletedRowInaccessibleException.
                if (aRow.RowState != DataRowState.Unchanged && aRow.RowState != DataRowState.Deleted)
                {
                    if (GARRERIAStringUtil.Null2Str(aRow[TableConstant.Code]).Equals(string.Empty))
                    {
                        DateTime dt = System.DateTime.Now;
                        string dtString = dt.ToString(GARRERIAConstant.YearMothDayFormat);
                        // The formatted date loses its leading zeros and then its hyphens, which
                        // leaves only the digit characters.
                        string dtTrue = dtString.TrimStart('0');
                        dtTrue = System.Text.RegularExpressions.Regex.Replace(dtTrue, "-", string.Empty);
                        // The code is Name, then the cleaned date, then the key from GetPr_key
                        // padded to at least five digits. For example, a key of 42 becomes
                        // "00042", while 123456 stays "123456".
                        aRow[TableConstant.Code] = GARRERIAStringUtil.ConcatFilter(aRow[TableConstant.Name].ToString(), dtTrue, Functions.GetPr_key(TableName, GARRERIAMain, null).ToString("00000"));
                    }
                }
            }
            base.UpdateData(tran);
        }

        /// <summary>
        /// The query hard-codes the table name and filters by Assets_Id through a parameter. It
        /// returns the result of LoadDataTable and does not assign it to this.DataTable.
        /// </summary>
        public DataTable LoadDataByAssets(string Assets_Id, string Ticket_Type)
        {
            string sSQLcommand = "SELECT * FROM  Asm_MT_Crash_Report where Assets_Id=@Assets_Id";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQLcommand);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Assets_Id", DbType.String, Assets_Id);

            return GARRERIAMain.DbMain.LoadDataTable(cmd, TableName);
        }
    }
}
