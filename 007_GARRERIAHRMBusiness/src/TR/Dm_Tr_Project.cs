/*
 * Loads, edits and saves rows of the DM_Tr_Project table for the signed-in user, and sends notice
 * mails once a saved project is approved. LoadData builds a select string that depends on the
 * customer type, the user type and the service line. LoadOtherDm adds lookup tables to the same
 * DataSet, and the static helpers return standalone lookup tables. On save, CheckBusinessRules and
 * UpdateData replace placeholder codes with generated keys and stamp dates before the base class
 * writes the rows. UpdateData then passes the first row to SendEmailtoAcc.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.TempHtml;

namespace GARRERIA.HRMBusiness.TR
{
	public class Dm_Tr_Project : GARRERIA.Base.Classes.ObjectBase
	{
        
        /// <summary>
        /// Set only by LoadDataByID, from the IsApproved column of the loaded row. Nothing else in
        /// this class assigns it.
        /// </summary>
        public bool mIs_Approved;   
        /// <summary>
        /// Starts empty, not null. Several LoadData branches read it, so it must hold its final
        /// value before LoadData runs.
        /// </summary>
        public string mService_Line_Id = string.Empty;
		/// <summary>
		/// Loads the role-filtered list first and then registers the column metadata. At this point
		/// Service_Line_Id is still empty, so the partner branch of LoadData falls back to
		/// filtering by the user's own employee ID.
		/// </summary>
		public Dm_Tr_Project(GARRERIAMain ftsmain) : base (ftsmain, ch.Project)
		{
			this.LoadData();
			this.LoadFields();
		}
		/// <summary>
		/// Passing isempty = true skips the query and leaves the table unfilled. Callers can then
		/// use LoadDataByID or LoadEmptyData later.
		/// </summary>
		public Dm_Tr_Project(GARRERIAMain ftsmain, bool isempty) : base (ftsmain, ch.Project)
        {
            if (!isempty)
            {
                this.LoadData();
            }            
			this.LoadFields();
		}
        /// <summary>
        /// The service line is stored before LoadData is called. Doing it the other way round would
        /// make the partner and job-secretary branches see the empty default and build a different
        /// filter.
        /// </summary>
        public Dm_Tr_Project(GARRERIAMain ftsmain, bool isempty,string servicelineid)
            : base(ftsmain, ch.Project)
        {
            this.mService_Line_Id = servicelineid;
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
		/// <summary>
		/// Wraps a DataSet and table the caller already holds, so no query runs here; only the
		/// field list is built.
		/// </summary>
		public Dm_Tr_Project(GARRERIAMain ftsmain, DataSet ds, string tablename) : base (ftsmain, ds, tablename, ch.Project)
		{
			this.LoadFields();
		}
        /// <summary>
        /// Read-only view of the flag captured by LoadDataByID. It is not refreshed when the row's
        /// IsApproved value is edited later.
        /// </summary>
        public bool Is_Approved
        {
            get { return mIs_Approved; }
        }
        public string Service_Line_Id 
        {
            get { return mService_Line_Id; }
            set { this.mService_Line_Id = value; }
        }
        /// <summary>
        /// Binds this object to the project CRUD function code that the base class keeps in
        /// mMIRORIAFunction.
        /// </summary>
        public override void SetRole()
		{
			this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_TR_PROJECT;
		}
		/// <summary>
		/// Rebuilds the field list from scratch on every call. Each entry pairs a DM_Tr_Project
		/// column with the DbType the FieldManager should report for it, such as Date for the start
		/// and end dates, Decimal for amounts and hours, and Boolean for the flags.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection=new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,cn.Project_Cd,DbType.String,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Pr_Rp_Number,DbType.String,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Opp_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Opp_RP_Number, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Pr_Status, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Company_Id, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Organization_Id, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Director_Id, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Partner_Id, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Project_Name, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Customer_Id, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Service_line_Id, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.MF_Contract_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Manager_Id, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.MF_Engagement_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Job_Number_A, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Job_Number_B, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Job_Number_E, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Job_Number_P, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Job_Number_S, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Program_Code_ACC, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Program_Code_TAX, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Program_Code_AS, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Program_Code_Other, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Project_Start_Date, DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Project_End_Date, DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Sys_Old_Project, DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Sys_Old_Stage, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Currency_Id, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Domain_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Net_Bill_Amt, DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Control_Bill_Amt, DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.VAT_Amt, DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Total_Bill_Amt, DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Otherbill_Amt, DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Total_Amt, DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Unearned_Balance, DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Unbilled_Amt, DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Fee_Amt, DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Fee_Text, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Comments, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Is_SAP, DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Budget_Cost, DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Budget_Hours, DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Actual_Cost, DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Actual_Hour, DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Preprecessed_Stage_Id, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.IsApproved, DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Approved_by, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Approved_Date, DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Cancelled_by, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Cancelled_Date, DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Sys_Remark, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Sys_Upload, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Auto_Memo, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Consolidate_Service_line_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Client_Name, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Is_Auto, DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Is_Cancel, DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Sys_Approved, DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Is_Billable, DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Z_Bill_Remark, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Billing_Before_Percent, DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Country_Id, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Country_Internal_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.IC_Status, DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Time_Lock, DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Time_Lock_Type, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Collector_Emp_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Trust_Amt, DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Total_Billable_Amt, DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.IC_Leader_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.IC_Code_Number, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Is_multi_Currency, DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Regulatory_ID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, cn.Industry_ID, DbType.String, false));
            // The value is a semicolon-terminated list naming the TableName entry.
            this.ExcludedFieldList = "TableName;";
		}

		/// <summary>
		/// Builds the list query from the customer, the user type and the service line. For any
		/// customer other than CYSAREN, only the base project/approved filter applies and the role
		/// branches are skipped.
		/// </summary>
		public override void LoadData()
		{
			// The base filter joins the Is_Project fragment, the IS_PROJECT value and the
			// Is_Approved fragment. For any customer type other than the special one, this is the
			// whole WHERE clause.
			string cmdText = string.Empty;
            cmdText = string.Concat(@"select * from DM_Tr_Project where " + ch.Is_Project, ProjectStatus.IS_PROJECT, ch.Is_Approved);
            if (this.GARRERIAMain.Customer == CustomerType.CYSAREN)
            {
                // Each role branch appends a status filter that allows NEW and INPROGRESS. It then
                // narrows the rows to the ones linked to the current employee or service line.
                if (this.GARRERIAMain.UserType.Equals(UserType.PARTNER))
                {
                    #region PARTNER

                    string[] list = { cmdText, ch.Status, ProjectStatus.NEW, ch.NextStatus, ProjectStatus.INPROGRESS, ch.EndStatus };

                    cmdText = string.Concat(list);
                    // A non-empty service line filters the rows by service line. A null or empty
                    // one filters them by Partner_Id equal to the current employee ID instead.
                    // Both values are escaped with SqlQuote, which doubles single quotes, and a
                    // closing quote is appended.
                    if (this.Service_Line_Id != null)
                    {
						if (this.Service_Line_Id.Length > 0)
						{
	                        cmdText = string.Concat(cmdText, ch.Service_line_Id, SqlQuote(this.Service_Line_Id), "'");
						}
						else
						{
                        	cmdText = string.Concat(cmdText, ch.Partner_Id, SqlQuote(this.GARRERIAMain.UserInfo.EmployeeId), "'");
						}
                    }
                    else
                    {
                        cmdText = string.Concat(cmdText, ch.Partner_Id, SqlQuote(this.GARRERIAMain.UserInfo.EmployeeId), "'");
                    }

                    #endregion
                }
                else if (this.GARRERIAMain.UserType.Equals(UserType.MANAGER))
                {
                    #region MANAGER

                    string[] list = { cmdText, ch.Status, ProjectStatus.NEW, ch.NextStatus, ProjectStatus.INPROGRESS, ch.EndStatus };

                    cmdText = string.Concat(list);

                    // Managers see only the rows whose Manager_Id equals their own employee ID.
                    cmdText = string.Concat(cmdText, ch.Manager_Id, SqlQuote(this.GARRERIAMain.UserInfo.EmployeeId), "'");

                    #endregion
                }
                else if (this.GARRERIAMain.UserType.Equals(UserType.PROJECTMANAGER))
                {
                    #region PROJECTMANAGER

                    string[] list = { cmdText, ch.Status, ProjectStatus.NEW, ch.NextStatus, ProjectStatus.INPROGRESS, ch.EndStatus };

                    cmdText = string.Concat(list);

                    // This user type is matched against Director_Id, not Manager_Id.
                    cmdText = string.Concat(cmdText, ch.Director_Id, SqlQuote(this.GARRERIAMain.UserInfo.EmployeeId), "'");

                    #endregion
                }
                else if (this.GARRERIAMain.UserType.Equals(UserType.SYSADM))
                {
                    #region SYSADM

                    // System administrators also see COMPLETED and ONHOLD rows, and no
                    // per-employee filter is added, so every matching project is listed.
                    string[] list = { cmdText, ch.Status, ProjectStatus.NEW, ch.NextStatus, ProjectStatus.INPROGRESS, ch.NextStatus, ProjectStatus.COMPLETED, ch.NextStatus, ProjectStatus.ONHOLD, ch.EndStatus };

                    cmdText = string.Concat(list);

                    #endregion
                }
                else if (this.GARRERIAMain.UserType.Equals(UserType.JOBSECRETARY))
                {
                    #region JOBSECRETARY

                    // With a service line set, two specific user IDs get their own trailing
                    // fragments. Every other job secretary is filtered by the employee
                    // service-line fragment. With no service line, only the status filter applies.
                    if (this.mService_Line_Id.Length > 0)
                    {
                        if (this.GARRERIAMain.UserInfo.UserID == "jobsec_user_a")
                        {
                            string[] list = { cmdText, ch.Status, ProjectStatus.NEW, ch.NextStatus, ProjectStatus.INPROGRESS, ch.And_Service_Line, SqlQuote(this.mService_Line_Id), ch.Is_User_Job_Secretary };

                            cmdText = string.Concat(list);
                        }
                        else if (this.GARRERIAMain.UserInfo.UserID == "jobsec_user_b")
                        {
                            string[] list = { cmdText, ch.Status, ProjectStatus.NEW, ch.NextStatus, ProjectStatus.INPROGRESS, ch.And_Service_Line, SqlQuote(this.mService_Line_Id), ch.Is_User_Is_Guide };

                            cmdText = string.Concat(list);
                        }
                        else
                        {

                            string[] list = { cmdText, ch.Status, ProjectStatus.NEW, ch.NextStatus, ProjectStatus.INPROGRESS, ch.Employee_Service_Line, SqlQuote(this.mService_Line_Id), "'" };

                            cmdText = string.Concat(list);
                        }
                    }
                    else
                    {
                        string[] list = { cmdText, ch.Status, ProjectStatus.NEW, ch.NextStatus, ProjectStatus.INPROGRESS, ch.EndStatus };
                        cmdText = string.Concat(list);
                    }
                    #endregion
                }
                else
                {
                    // Any other user type gets a condition that is always false, so the query
                    // returns no rows.
                    cmdText = string.Concat(cmdText, " and 1=0");
                }
            }

            // The text already carries its values inline, escaped by SqlQuote, so no parameters
            // are added to the command.
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            
			// Clearing the existing table first means a reload replaces the earlier rows instead
			// of adding to them.
			if(this.DataSet.Tables[this.TableName]!=null)
			{
				this.DataSet.Tables[this.TableName].Clear();
			}
            
			this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
		}
		/// <summary>
		/// A new row's Project_Cd is set to the IS_PROJECT placeholder. UpdateData later swaps it
		/// for a generated year-based code. Preprecessed_Stage_Id records the current user ID.
		/// </summary>
		public override DataRow AddNew()
		{
			DataRow row=base.AddNew();
            row[cn.Project_Cd] = ProjectStatus.IS_PROJECT;
            row[cn.Preprecessed_Stage_Id] = this.GARRERIAMain.UserInfo.UserID;
			// EndEdit commits the default values into the row before it is returned to the caller.
			row.EndEdit();
	
			return row;
			
		}
		/// <summary>
		/// Goes through every row before the base save. Modified rows may first get
		/// special-customer or opportunity codes. Then any non-deleted row, whether added or
		/// modified, that still holds the placeholder gets a year-based code.
		/// </summary>
		public override void UpdateData()
		{   
			foreach(DataRow row in this.DataTable.Rows)
			{
				if (row.RowState==DataRowState.Modified)
				{
                    // This check covers rows that already existed (Modified). For CYSAREN, the
                    // placeholder becomes "<placeholder>_<key>", where the key is drawn from a
                    // counter named after that placeholder.
                    if (row[cn.Project_Cd].ToString() == ProjectStatus.IS_PROJECT)
                    {
                        if (this.GARRERIAMain.Customer == CustomerType.CYSAREN)
                        {
                            row[cn.Project_Cd] = string.Format("{0}_{1}", row[cn.Project_Cd], Functions.GetPr_key(string.Concat(FieldNames.Project_Cd, row[cn.Project_Cd].ToString()), this.GARRERIAMain));
                        }
                    }
					
                    // This check runs after the project-code step. If a modified row still has the
                    // placeholder in Opp_ID and its status is IS_OPP, it gets "OPP<key>", and
                    // Project_Cd is overwritten with that same value. The opportunity code
                    // therefore wins over the CYSAREN code assigned just above.
                    if (row[cn.Opp_ID].ToString() == ProjectStatus.IS_PROJECT)
                    {
                        if (row[cn.Pr_Status].ToString() == ProjectStatus.IS_OPP)
                        {
                            row[cn.Opp_ID] = string.Format("OPP{0}", Functions.GetPr_key(FieldNames.Opp_ID, this.GARRERIAMain));
                            row[cn.Project_Cd] = row[cn.Opp_ID];
                        }
                    }
				}
				// Rows from AddNew reach this check with the placeholder still in place. A
				// modified row for a customer other than the special one also still holds it,
				// because the earlier rename applies only to the special customer type.
				if (row.RowState!=DataRowState.Deleted)
				{
					// Builds the code from the last two digits of the SystemDate year, then the
					// trimmed Dm_ProjectBrdNo setting, then a new key. Example: date 2024-05-10,
					// setting "01" and key 157 give "24" + "01" + "157" = "2401157".
					if (row[cn.Project_Cd].ToString() == ProjectStatus.IS_PROJECT)
					{
						string strTmpProjectCd = Functions.GetPr_key(FieldNames.Project_Cd, this.GARRERIAMain).ToString() ;
						// SystemDate must be present and parse as a date; otherwise
						// Convert.ToDateTime throws and the save stops before the base update
						// runs.
						System.DateTime dtCurraentDate = System.Convert.ToDateTime(this.GARRERIAMain.SystemVars["SystemDate"].ToString());
						string strTmpYear = dtCurraentDate.Year.ToString();
						string strYear = strTmpYear.Substring(strTmpYear.Length-2,2);
						string strBilled = "";
						// A missing or unreadable Dm_ProjectBrdNo setting is swallowed here. The
						// code then has no middle part, so the example above would become "24157".
						try
						{
							strBilled = this.GARRERIAMain.SystemVars["Dm_ProjectBrdNo"].ToString().Trim();
						}
						catch
						{
						}
						
						row[cn.Project_Cd] = string.Concat(strYear,strBilled,strTmpProjectCd);
					}
					
					
					if (row.RowState==DataRowState.Added || row.RowState==DataRowState.Modified)
					{
						// The start date is set to today only when the row has no start date yet.
						if (row[cn.Project_Start_Date] == DBNull.Value)
						{
							row[cn.Project_Start_Date]=System.DateTime.Today;
						}
						// Convert.ToBoolean throws on DBNull, so IsApproved must hold a value in
						// every added or modified row. A row has its Approved_Date set to today
						// on the save where it becomes approved.
						if (System.Convert.ToBoolean(row[cn.IsApproved]) && (row.RowState==DataRowState.Added || !true.Equals(row[cn.IsApproved, DataRowVersion.Original])))
						{
							row[cn.Approved_Date]=System.DateTime.Today;
						}
					}
				}
                    
			}
			// The base class writes all changed rows only after the codes and dates above have
			// been filled in.
			base.UpdateData();

            // Only the first row is checked for mail, and only when it is not in Added state after
            // the base save. An empty table sends nothing.
            if (this.DataTable.Rows.Count > 0)
            {
                if (this.GetFirstRow().RowState != DataRowState.Added)
                {
                    this.SendEmailtoAcc(this.GetFirstRow());
                }
            }
		}

        /// <summary>
        /// Both branches require Sys_Approved to be true, and they split on IsApproved, so each
        /// call sends at most one of the two mails. Convert.ToBoolean throws if either column holds
        /// DBNull.
        /// </summary>
        public void SendEmailtoAcc(DataRow row)
        {
            // Not yet approved but marked by the system: the accounting template is sent to the
            // ProjectEmailAccCC address. The row's service-line value is passed to GetEmail, and
            // the result is added as CC.
            if (!System.Convert.ToBoolean(row[cn.IsApproved]) && System.Convert.ToBoolean(row[cn.Sys_Approved]) == true)
            {
                string emaildefault = string.Empty;
                emaildefault = this.GARRERIAMain.SystemVars["ProjectEmailAccCC"].ToString();
                // The template is loaded for this row's Project_Cd. Its title and body are bound
                // against the template's own data set before sending.
                TemplateHtm tmp = new Rpt_Email_Project_Approved(this.GARRERIAMain, row[cn.Project_Cd].ToString());
                tmp.GetHtml(string.Empty, "ProjectEmailAcc");
                if (tmp.mContent != null & tmp.mtitle != null)
                {
                    string title = tmp.bindTitle(tmp.mDataSet, tmp.mtitle);
                    string bodymail = tmp.bindSource(tmp.mDataSet, tmp.mContent);
                    // Mail-server settings come from SystemVars, and the stored password is passed
                    // through Functions.Decrypt first. SMTPPort must parse as a 16-bit integer, or
                    // Convert.ToInt16 throws.
                    new Sys_SendMail(this.GARRERIAMain, emaildefault, title, bodymail) { add_email = this.GARRERIAMain.SystemVars["ProjectEmailAcc"].ToString(), pass_mail = Functions.Decrypt(this.GARRERIAMain.SystemVars["ProjectEmailPassw"].ToString()), hostmail = this.GARRERIAMain.SystemVars["HostMail"].ToString(), post = Convert.ToInt16(this.GARRERIAMain.SystemVars["SMTPPort"].ToString()), list_cc = GetEmail(row[cn.Service_line_Id].ToString()) }.Send_Mail(true);
                }
            }

            // Approved: the approval template is sent. The main recipient and list_to are both the
            // address GetEmail returns for the row's service-line value.
            if (System.Convert.ToBoolean(row[cn.IsApproved]) && System.Convert.ToBoolean(row[cn.Sys_Approved]) == true)
            {
                TemplateHtm tmp = new Rpt_Email_Project_Approved(this.GARRERIAMain, row[cn.Project_Cd].ToString());
                tmp.GetHtml(string.Empty, "ProjectEmailApproved");
                if (tmp.mContent != null & tmp.mtitle != null)
                {
                    string title = tmp.bindTitle(tmp.mDataSet, tmp.mtitle);
                    string bodymail = tmp.bindSource(tmp.mDataSet, tmp.mContent);
                    new Sys_SendMail(this.GARRERIAMain, GetEmail(row[cn.Service_line_Id].ToString()), title, bodymail) { add_email = this.GARRERIAMain.SystemVars["ProjectEmailAcc"].ToString(), pass_mail = Functions.Decrypt(this.GARRERIAMain.SystemVars["ProjectEmailPassw"].ToString()), hostmail = this.GARRERIAMain.SystemVars["HostMail"].ToString(), post = Convert.ToInt16(this.GARRERIAMain.SystemVars["SMTPPort"].ToString()), list_to = GetEmail(row[cn.Service_line_Id].ToString()) }.Send_Mail(true);
                }

            }
        }
        /// <summary>
        /// Both paths run the same parameterized lookup on sys_user. The domain check only decides
        /// whether the method returns from inside the nested block. The result is the Email value
        /// of the first matching row, or an empty string when no row matches.
        /// </summary>
        public string GetEmail(string User_id)
        {
            string cmdText = string.Empty;
            DataTable tmp = null;
            if (this.GARRERIAMain.IsCheckUserByDomain)
            {
                if (this.GARRERIAMain.DefaultActiveDirectoryServer.Length > 0)
                {
                    // The key is bound as a parameter and not concatenated into the text, so
                    // quotes in the value do not change the query.
                    cmdText = string.Concat(@"select Email from sys_user where user_id = ", this.GARRERIAMain.BuildParameterName("User_id"));
                    DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "User_id", DbType.String, User_id);
                    tmp = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "tmp");
                    if (tmp.Rows.Count > 0)
                    {
                        return tmp.Rows[0]["Email"].ToString();
                    }
                    return string.Empty;
                }
            }
            cmdText = string.Concat(@"select Email from sys_user where user_id = ", this.GARRERIAMain.BuildParameterName("User_id"));
            DbCommand cmda = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            this.GARRERIAMain.DbMain.AddInParameter(cmda, "User_id", DbType.String, User_id);
            tmp = this.GARRERIAMain.DbMain.LoadDataTable(cmda, "tmp");
            if (tmp.Rows.Count>0)
            {
                return tmp.Rows[0]["Email"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Doubles each single quote so that a value can sit inside a quoted SQL literal. For
        /// example, O'Neil becomes O''Neil. A null input returns null, and string.Concat treats
        /// that as empty.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

		/// <summary>
		/// Each lookup table is loaded only when the DataSet does not already contain a table with
		/// that name. Calling this method again therefore reuses the cached tables and does not
		/// query again.
		/// </summary>
		public override void LoadOtherDm()
		{
            if (this.DataSet.Tables.IndexOf(cn.DM_Tr_Project_Service_Line) < 0)
			{
                // The TableManager loads these tables by name with the Employee_Id and Name_Thai
                // column arguments. The tmp results are not used further, because the tables are
                // taken from the DataSet by name.
                DataTable tmp = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, cn.DM_Tr_Project_Service_Line, cn.Employee_Id, cn.Name_Thai);
			}
            if (this.DataSet.Tables.IndexOf(cn.DM_Tr_Client) < 0)
			{
                DataTable tmp = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, cn.DM_Tr_Client, cn.Employee_Id, cn.Name_Thai);
			}
            if (this.DataSet.Tables.IndexOf(cn.DM_HRM_Employee_ProjectManager) < 0)
			{
                DataTable tmp = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, cn.DM_HRM_Employee_ProjectManager, cn.Employee_Id, cn.Name_Thai);
			}
            if (this.DataSet.Tables.IndexOf(cn.DM_HRM_Employee) < 0)
			{
                DataTable tmp = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, cn.DM_HRM_Employee, cn.Employee_Id, cn.Name_Thai);
			}
            if (this.DataSet.Tables.IndexOf(cn.DM_HRM_Employee_Director) < 0)
			{
                // Only this lookup gets a primary key, on Organization_ID, so its rows can be
                // found by organization. Row lookups by key need a primary key on the table.
                DataTable tmp = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, cn.DM_HRM_Employee_Director, cn.Employee_Id, cn.Name_Thai);
                DataTable table = this.DataSet.Tables[cn.DM_HRM_Employee_Director];
                table.PrimaryKey = new DataColumn[] { this.DataSet.Tables[cn.DM_HRM_Employee_Director].Columns[cn.Organization_ID] };
			}
            if (this.DataSet.Tables.IndexOf(cn.DM_Tr_Currency) < 0)
			{
                DataTable tmp = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, cn.DM_Tr_Currency, cn.Employee_Id, cn.Name_Thai);
			}
            if (this.DataSet.Tables.IndexOf(cn.DM_Tr_Country) < 0)
			{
                // Only countries whose deleted flag is not 1 are loaded.
                string cmdText = "select country_ID,country_desc from dm_tr_country where deleted <> 1";
                this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText), this.DataSet, cn.DM_Tr_Country);
			}
            if (this.DataSet.Tables.IndexOf(cn.DM_Static_List) < 0)
            {
                // Loads the Thai labels for the PR_STATUS column of DM_TR_PROJECT, skipping
                // deleted entries.
                string cmdText = @"select TableName,ColumnName,Lang_code,List_no,List_text,Value,Display,Other 
from dm_static_list where deleted = 0 and TableName = 'DM_TR_PROJECT' and ColumnName = 'PR_STATUS' and Lang_Code = 'TH'";
                this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText), this.DataSet, cn.DM_Static_List);
            }
            if (this.DataSet.Tables.IndexOf(cn.DM_Tr_Project) < 0)
            {
                // The query text comes from the NextStatus_ProjectALL fragment, and the result is
                // stored under the DM_Tr_Project table name.
                string cmdText = ch.NextStatus_ProjectALL;
                this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText), this.DataSet, cn.DM_Tr_Project);
            }
            if (this.DataSet.Tables.IndexOf(cn.Static_Status) < 0)
            {
                // These tables are built in code rather than queried. They are added only when
                // missing, because adding a second table with the same name would throw.
                this.DataSet.Tables.Add(ProjectStatus.GetProjectStatusTable());
            }
            if (this.DataSet.Tables.IndexOf(MyStore.Static_In_Project) < 0)
            {
                this.DataSet.Tables.Add(ProjectStatus.Get_StatusOpp(this.GARRERIAMain));
            }
            if (this.DataSet.Tables.IndexOf(MyStore.Dm_Opes_Billable) < 0)
            {
                this.DataSet.Tables.Add(Dm_Opes_Billable.getDm_Opes_Billable(this.GARRERIAMain));
            }
            if (this.DataSet.Tables.IndexOf(cn.DM_Static_Account) < 0)
            {
                DataTable tmp = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, cn.DM_Static_Account, cn.Employee_Id, cn.Name_Thai);
            }
            if (this.DataSet.Tables.IndexOf(cn.DM_Tr_MF_Master) < 0)
			{
                DataTable tmp = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, cn.DM_Tr_MF_Master, cn.Employee_Id, cn.Name_Thai);
			}
            if (this.DataSet.Tables.IndexOf(cn.Static_IC_Leader) < 0)
            {
                DataTable tmp = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, cn.Static_IC_Leader, cn.Employee_Id, cn.Name_Eng);
            }
            if (this.DataSet.Tables.IndexOf(cn.Static_Collector_Emp) < 0)
            {
                DataTable tmp = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, cn.Static_Collector_Emp, cn.Employee_Id, cn.Name_Eng);
            }
            if (this.DataSet.Tables.IndexOf(MyStore.MF_Contract_Type) < 0)
            {
                this.DataSet.Tables.Add(MF_Contract_Type.GetMFContractTypeTable());
            }
            if (this.DataSet.Tables.IndexOf(MyStore.Regulatory_Name) < 0)
            {
                this.DataSet.Tables.Add(Regulatory_Name.GetRegulatory_NameTable());
            }
		}

		/// <summary>
		/// Returns employees who are not deleted, whose free_code matches either the ProjectManager
		/// rank or the Manager rank, and who belong to the given service line. The result uses
		/// ch.ShortTableName as its table name.
		/// </summary>
		public static DataTable GetProjectManager(GARRERIAMain ftsmain, string servicelineid)
		{
            string strRank = string.Empty;
            strRank = Rank.Manager;
            string strQuery = "";
            strQuery = @"select a.employee_id,a.name_eng
from dm_hrm_employee as a where a.deleted = 0 and free_code in('" + Rank.ProjectManager;
            // The rank values are joined inline into the IN list as quoted literals, and only the
            // service line is a bound parameter. For example, ranks "PM" and "MGR" give free_code
            // in('PM','MGR').
            String[] cmdText = { strQuery, @"','", strRank, "') and a.service_line_id = ", ftsmain.BuildParameterName(cn.Service_line_Id) };

            strQuery = string.Concat(cmdText);

            strQuery = string.Concat(strQuery, ch.End);
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strQuery);
            ftsmain.DbMain.AddInParameter(cmd, cn.Service_line_Id, System.Data.DbType.String, servicelineid);
            return ftsmain.DbMain.LoadDataTable(cmd, ch.ShortTableName);
		}
        /// <summary>
        /// With is_director false, the IN list holds only the ProjectManager rank. With true, the
        /// Director rank is added. Both cases are filtered by the organization ID, which is bound
        /// as a parameter.
        /// </summary>
        public static DataTable GetProjectDirector(GARRERIAMain ftsmain, bool is_director, string organziationid)
		{
            string strRank = string.Empty;
            strRank = Rank.Director;
            string strQuery = "";
            strQuery = @"select a.employee_id,a.name_eng
from dm_hrm_employee as a where a.deleted = 0 and free_code in('" + Rank.ProjectManager;
            if (is_director)
            {
                strQuery = string.Concat(strQuery, @"','", strRank);
            }
            strQuery = string.Concat(strQuery, "') and a.organization_id = ", ftsmain.BuildParameterName(cn.Organization_Id));
            strQuery = string.Concat(strQuery, ch.End);

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strQuery);
            ftsmain.DbMain.AddInParameter(cmd, cn.Organization_Id, System.Data.DbType.String, organziationid);
            return ftsmain.DbMain.LoadDataTable(cmd, ch.ShortTableName);
		}

        /// <summary>
        /// Builds an optional Project_Cd filter and appends it to the query chosen by Id. An Id
        /// that matches neither name returns a new, empty DataTable.
        /// </summary>
        public static DataTable LoadDm(GARRERIAMain GarreriaMain, string Id, string PrOrg)
        {
            
            string cmdText = string.Empty;

            // This lookup runs even when PrOrg is empty, but its result is used only when PrOrg is
            // non-empty.
            string strQuery = string.Concat(@"select * from DM_Tr_Project where organization_id = '", SqlQuote(PrOrg), "'");
            DataTable tmpOpeng = GarreriaMain.DbMain.LoadDataTable(GarreriaMain.DbMain.GetSqlStringCommand(strQuery), cn.DM_Tr_Project);
            // A non-empty PrOrg limits the result to that organization's project codes, and an
            // organization with no projects gets an always-false filter. An empty PrOrg gets an
            // always-true filter, which adds no restriction. Example: codes P1 and P2 give " and
            // Project_Cd in('P1','P2')".
            if (PrOrg != string.Empty)
            {
                if (tmpOpeng.Rows.Count > 0)
                {
                    string tmp = string.Empty;
                    foreach (DataRow rw in tmpOpeng.Rows)
                    {
                        if (tmp.Length > 0)
                        {
                            tmp = string.Concat(tmp, ",'", SqlQuote(rw["Project_Cd"].ToString()), "'");
                        }
                        else
                        {
                            tmp = string.Concat("'", SqlQuote(rw["Project_Cd"].ToString()), "'");
                        }
                    }
                    cmdText = string.Concat(@" and Project_Cd in(", tmp, ")");
                }
                else
                {
                    cmdText = " and 1=0";
                }
            }
            else
            {
                cmdText = " and 1=1";
            }

            // The same filter text is appended to whichever query Id selects.
            if (Id == cn.DM_Static_List)
            {
                strQuery = string.Concat(@"select TableName,ColumnName,Lang_code,List_no,List_text,Value,Display,Other 
from dm_static_list where deleted = 0 and TableName = 'DM_TR_PROJECT' and ColumnName = 'PR_STATUS' and Lang_Code = 'TH'", cmdText);
                return GarreriaMain.DbMain.LoadDataTable(GarreriaMain.DbMain.GetSqlStringCommand(strQuery), cn.DM_Static_List);
            }
            if (Id == cn.DM_Tr_Project)
            {
                strQuery = string.Concat(ch.ProjectALL, cmdText);
                return GarreriaMain.DbMain.LoadDataTable(GarreriaMain.DbMain.GetSqlStringCommand(strQuery), cn.DM_Tr_Project);
            }
            return new DataTable();
        }
        
        /// <summary>
        /// Reloads the table with the single row whose IdField equals idvalue, bound as a
        /// parameter. It then loads the lookups and caches the approval flag.
        /// </summary>
        public override void LoadDataByID(Object idvalue)
		{
			string cmdText = string.Empty;
            cmdText = ch.Md_Parameter(ch.SelectAll, this.IdField, ch.dp_Field, this.GARRERIAMain.BuildParameterName(this.IdField));
            if (this.DataTable != null)
            {
                // Clearing the table first leaves only the requested row after the load.
                this.DataTable.Clear();
            }
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            
			this.GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            // The DataTable reference is reassigned from the DataSet in case the load created the
            // table.
            this.DataTable = this.DataSet.Tables[this.TableName];
			
			this.LoadOtherDm();
            // Convert.ToBoolean throws on DBNull, so a loaded row with no IsApproved value makes
            // this call fail.
            this.mIs_Approved = Convert.ToBoolean(this.GetValue(cn.IsApproved));
		}
		/// <summary>
		/// Loads rows matching the project flag and the service-line fragment for DM_Tr_Project,
		/// then loads the lookups.
		/// </summary>
		public override void LoadEmptyData()
		{
            string cmdText = string.Format(@"select * from DM_Tr_Project where {0} and {1}", ch.Is_Project, ch.By_Service_Line("DM_Tr_Project"));
			this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText), this.DataSet, this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];

			this.LoadOtherDm();			
		}

		/// <summary>
		/// Applies the same two code-replacement checks as the start of UpdateData to modified
		/// rows, after the base rules have run.
		/// </summary>
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();		
			foreach (DataRow row in this.DataTable.Rows)
			{
				if (row.RowState == DataRowState.Modified)
				{
                    // The format adds an underscore and a key, so the new code is always longer
                    // than the placeholder. A row renamed here is therefore not renamed again by
                    // the matching check in UpdateData.
                    if (row[cn.Project_Cd].ToString() == ProjectStatus.IS_PROJECT)
                    {
                        if (this.GARRERIAMain.Customer == CustomerType.CYSAREN)
                        {
                            row[cn.Project_Cd] = string.Format("{0}_{1}", row[cn.Project_Cd], Functions.GetPr_key(string.Concat(FieldNames.Project_Cd, row[cn.Project_Cd].ToString()), this.GARRERIAMain));
                        }
                    }

                    // The opportunity code overwrites Project_Cd, so it wins over the
                    // special-customer code set just above.
                    if (row[cn.Opp_ID].ToString() == ProjectStatus.IS_PROJECT)
                    {
                        if (row[cn.Pr_Status].ToString() == ProjectStatus.IS_OPP)
                        {
                            row[cn.Opp_ID] = string.Format("OPP{0}", Functions.GetPr_key(FieldNames.Opp_ID, this.GARRERIAMain));
                            row[cn.Project_Cd] = row[cn.Opp_ID];
                        }
                    }
				}
			}
		}
	}
}
