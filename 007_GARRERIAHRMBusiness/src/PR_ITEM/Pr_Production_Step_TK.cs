/*
 * Loads, checks and saves rows of Pr_Production_Step_TK through the ObjectBase framework, and runs
 * stored procedures that create, copy or paste these rows on the server. The constructors either
 * load rows with LoadData or take a DataSet that was passed in, and then register column metadata
 * with LoadFields. LoadData filters on the public date and organization fields. It resolves the
 * organization through GetPr_OrgID, which reads the Hr_Organization lookup that LoadOtherDm or
 * RefreshDm puts into the same DataSet. CheckBusinessRules validates Expected_Quantity and stamps
 * audit columns. The stored-procedure wrappers report failure only through their out string.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
	public class Pr_Production_Step_TK : ObjectBase
	{
		/// <summary>
		/// Working day sent to the create and copy procedures. Create sends the full value, while
		/// copy sends only the date part.
		/// </summary>
		public DateTime DateWork;
		/// <summary>
		/// Start of the date range. LoadData binds it as the DateWork parameter, and the paste
		/// procedure uses it as its range start.
		/// </summary>
		public DateTime Day_Start;
		public DateTime Day_End;
		public String Production_Step;
		/// <summary>
		/// Organization key that GetPr_OrgID looks up in Hr_Organization before LoadData filters on
		/// it. It is passed unchanged to all three procedures.
		/// </summary>
		public string Pr_Org_Id;
		/// <summary>
		/// Flag passed to the paste procedure together with FromStepID and ToStepID.
		/// </summary>
		public bool isCopyFromDayBefore;
		public string FromStepID;
		public string ToStepID;
		//-----------------------------------------------
		public Pr_Production_Step_TK(GARRERIAMain ftsmain):base(ftsmain, Constants.Pr_Production_Step_TK){
			LoadData();
			LoadFields();
		}
		
		//-----------------------------------------------
		public Pr_Production_Step_TK(GARRERIAMain ftsmain, bool isempty):base(ftsmain, Constants.Pr_Production_Step_TK){
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}

		
		//-----------------------------------------------
		public Pr_Production_Step_TK(GARRERIAMain ftsmain, DataSet ds):base(ftsmain, ds, Constants.Pr_Production_Step_TK){
			LoadFields();
		}
		
		//-----------------------------------------------
		public Pr_Production_Step_TK(GARRERIAMain ftsmain, DataSet ds, string tablename):base(ftsmain, ds, tablename, Constants.Pr_Production_Step_TK){
			LoadFields();
		}
		//-----------------------------------------------
		public override void LoadFields(){
			// Builds a new list on each call, so calling it again replaces the field metadata
			// rather than adding to it.
			FieldCollection = new List<FieldInfo>();
			
			//Production_Step_TK_id : Production_Step_TK_id
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Step_TK_id", System.Data.DbType.String));

			// Actual_Time : Actual_Time
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Actual_Time", System.Data.DbType.Double));

			// Actual_Quantity : Actual_Quantity
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Actual_Quantity", System.Data.DbType.Double));

			// Due_Time : Due_Time
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Due_Time", System.Data.DbType.Double));
			// Due_Date : Due_Date
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Due_Date", System.Data.DbType.DateTime));
			// Quantity : Quantity
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Quantity", System.Data.DbType.Double));
			// Production_Step_Type : Production_Step_Type
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Step_Type", System.Data.DbType.String));
			// Expected_Time : Expected_Time
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Expected_Time", System.Data.DbType.Double));
			// Expected_Quantity : Expected_Quantity
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Expected_Quantity", System.Data.DbType.Double));
			// Modified_By : Modified_By
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_By", System.Data.DbType.String));
			// Modified_Date : Modified_Date
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_Date", System.Data.DbType.DateTime));
			// Note : Note
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", System.Data.DbType.String));
			// MachineName : MachineName
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MachineName", System.Data.DbType.String));
			//-------------
			ExcludedFieldList = "";
		}

		public override void LoadEmptyData()
		{
			// The condition 0=1 returns no rows, so only the table's column layout is loaded.
			String sql = @"SELECT * FROM Pr_Production_Step_TK WHERE 0=1";
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			LoadDataByCommand(cmd);
		}
        
		//---------------------------------------------------
		public override void LoadData(){
			// The condition 0=0 lets every later clause start with AND.
			String sql = @"Select * From Pr_Production_Step_TK where 0=0";
			sql += " AND " + DataConstant.Date_Query("Pr_Production_Step_TK.DateWork");
			sql += " AND " + DataConstant.Date_Query("Pr_Production_Step_TK.Day_Start");
            // An organization filter applies only when Pr_Org_Id is set.
            if (!string.IsNullOrEmpty(this.Pr_Org_Id))
            {
                // If the key is not found in Hr_Organization, the clause 1 = 0 makes the query
                // return no rows rather than rows from every organization.
                if (!string.IsNullOrEmpty(GetPr_OrgID(Pr_Org_Id)))
                {
					sql = sql.AddQuery("Pr_Production_Step_TK.PR_ORG_ID = @ORG_ID");
                }
                else
                {
					sql = sql.AddQuery("1 = 0");
                }
            }
			
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			// A default DateTime counts as unset and is sent as DBNull. Otherwise only the date
			// part is sent, for example 2024-03-05 14:30 becomes 2024-03-05 00:00.
			GARRERIAMain.DbMain.AddInParameter(cmd, "DateWork", System.Data.DbType.DateTime, Day_Start == default(DateTime) ? DBNull.Value : Day_Start.Date);
			GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", System.Data.DbType.DateTime, Day_End == default(DateTime) ? DBNull.Value : Day_End.Date);
			GARRERIAMain.DbMain.AddInParameter(cmd, "Production_Step", System.Data.DbType.String, Production_Step);
			// Adds ORG_ID only under the same test that added the PR_ORG_ID clause, so the
			// parameter and the clause appear together.
			if (!string.IsNullOrEmpty(this.Pr_Org_Id) && !string.IsNullOrEmpty(GetPr_OrgID(Pr_Org_Id)))
			{
				GARRERIAMain.DbMain.AddInParameter(cmd, "ORG_ID", System.Data.DbType.String, GetPr_OrgID(Pr_Org_Id));
			}
			LoadDataByCommand(cmd);

		}

		//---------------------------------------------------
		public override void LoadOtherDm(){
            // Loads each lookup table only if the DataSet does not already hold it, so repeat
            // calls do not run the query again.
            if (DataSet.Tables.IndexOf("Pr_Production_Step") < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Production_Step", Constants.Pr_Production_Step, "");
            }
            if (DataSet.Tables.IndexOf("Hr_Organization") < 0)
            {
                // Limits the organizations to those that pass GetOrganizationFilter and whose
                // PR_ORG_ID is listed by GetPrOrganizationFilter.
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Organization", Constants.Hr_Organization, GetOrganizationFilter() + " AND Hr_Organization.PR_ORG_ID IN (" + GetPrOrganizationFilter() + ")");
            }
		}
		/// <summary>
		/// Loads only the named lookup, and only if it is not already present. Any other table name
		/// does nothing.
		/// </summary>
		public override void LoadOtherDm(string tablename)
		{
			if (tablename == "Pr_Production_Step")
			{
				if (DataSet.Tables.IndexOf("Pr_Production_Step") < 0)
				{
					DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Production_Step", Constants.Pr_Production_Step, "");

				}
				else
				{
					return;
				}
			}
			if (tablename == "Hr_Organization")
			{
				if (DataSet.Tables.IndexOf("Hr_Organization") < 0)
				{
					DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Organization", Constants.Hr_Organization, GetOrganizationFilter() + " AND Hr_Organization.PR_ORG_ID IN (" + GetPrOrganizationFilter() + ")");
				}
				else
				{
					return;
				}
			}
		}
		//-----------------------------------------------
		public override void RefreshDm(){

			// Unlike LoadOtherDm, this reloads both lookup tables without checking whether they
			// are already present.
			DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Production_Step", Constants.Pr_Production_Step, "");
			DataTable dtOrg = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Organization", Constants.Hr_Organization, GetOrganizationFilter() + " AND Hr_Organization.PR_ORG_ID IN (" + GetPrOrganizationFilter() + ")");
		}
		/// <summary>
		/// Finds the Hr_Organization row by primary key and returns its PR_ORG_ID, or an empty
		/// string if no row has that key. The table must already be in the DataSet and must have a
		/// primary key.
		/// </summary>
		private string GetPr_OrgID(string strPR_Org_ID)
		{
			DataRow dr = DataSet.Tables["Hr_Organization"].Rows.Find(strPR_Org_ID);
			if (dr != null)
			{
				return dr["PR_ORG_ID"].ToString();
			}
			else
			{
				return string.Empty;
			}
		}
        //---------------------------------------------
		public override void CheckBusinessRules()
		{
            base.CheckBusinessRules();
            // checkrule counts every row visited, including unchanged and deleted rows, and is
            // passed to the exception to point at the failing row.
            int checkrule = 0;
            string userId = this.GARRERIAMain.UserInfo.UserID;
            string machineName = this.GARRERIAMain.UserInfo.Local_network;
            // A single server timestamp is taken once and stamped on every added row in this save.
            DateTime curDate = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);
            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Only added or modified rows are validated. Deleted rows are skipped, so their
                // values are never read.
                if ((dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified))
                {
                    if (!string.IsNullOrEmpty(dr["Expected_Quantity"].ToString().Trim()) && Convert.ToDouble(dr["Expected_Quantity"].ToString().Trim()) < 0)
                    {
                        throw new GARRERIAException("EO4000053", "Expected_Quantity", checkrule, Constants.Pr_Production_Step_TK);
                    }
                }
                // Added rows get all three audit columns.
                if (dr.RowState == DataRowState.Added)
                {
                    dr["Modified_By"] = userId;
                    dr["Modified_Date"] = curDate;
                    dr["MachineName"] = machineName;
                }
                // Modified rows update only Modified_By, so Modified_Date and MachineName keep
                // their values from when the row was created.
                if (dr.RowState == DataRowState.Modified)
                {
                   dr["Modified_By"] = userId;
                }
                checkrule = checkrule + 1;
            }
        }

		
		//---------------------------------------------------
		
		//------------------------------------------------------------
		
		//-------------------------------------------------------------                       
		public void CreateNewProductionStepTK_SP(out string errorSQL)
		{
			// Any exception, whether from the connection or the procedure, is caught and its
			// message put into errorSQL, so callers must check that string instead of catching
			// exceptions.
			try
			{
				string sql = "Pr_Create_ProductionStepTK_SP_V4";
				DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
				cmd.CommandType = CommandType.StoredProcedure;
				GARRERIAMain.DbMain.AddInParameter(cmd, "DateWork", DbType.DateTime, this.DateWork);
				GARRERIAMain.DbMain.AddInParameter(cmd, "Production_Step", DbType.String, this.Production_Step);
				GARRERIAMain.DbMain.AddInParameter(cmd, "Pr_Org_Id", DbType.String, this.Pr_Org_Id);
				// The employee status comes from Hr_Default_Values and not from this object.
				GARRERIAMain.DbMain.AddInParameter(cmd, "EmployeeStatus", DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
				GARRERIAMain.DbMain.AddInParameter(cmd, "userID", DbType.String, GARRERIAMain.UserInfo.UserID);
				GARRERIAMain.DbMain.AddInParameter(cmd, "machineName", DbType.String, GARRERIAMain.UserInfo.Local_network);
				// The output parameter holds up to 300 characters of error text set by the
				// procedure.
				GARRERIAMain.DbMain.AddOutParameter(cmd, "errorSQL", DbType.String, 300);
				int retVal = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
				// A DBNull output gives an empty string from ToString, which is how a successful
				// run shows up.
				errorSQL = cmd.Parameters["@errorSQL"].Value.ToString();
			}
			catch (Exception ex)
			{
				errorSQL = ex.Message;
			}
		}

        public void CopyProductionStepTK_SP(out string errorSQL)
        {
            try
            {
                string sql = "Pr_Copy_ProductionStepTK_SP_V4";
				DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                cmd.CommandType = CommandType.StoredProcedure;
                // Only the date part of DateWork is sent, typed as Date.
                GARRERIAMain.DbMain.AddInParameter(cmd, "DateWork", DbType.Date, this.DateWork.Date);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Production_Step", DbType.String, this.Production_Step);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Pr_Org_Id", DbType.String, this.Pr_Org_Id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "userID", DbType.String, GARRERIAMain.UserInfo.UserID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "machineName", DbType.String, GARRERIAMain.UserInfo.Local_network);
                GARRERIAMain.DbMain.AddOutParameter(cmd, "errorSQL", DbType.String, 300);
                int retVal = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);

                errorSQL = cmd.Parameters["@errorSQL"].Value.ToString();

            }
            catch (Exception ex)
            {
                errorSQL = ex.Message;
            }
        }

        public void PasteFromProductionStepTK_SP(out string errorSQL)
        {
            try
            {
                // Sends the Day_Start to Day_End range, the source and target step IDs and the
                // copy flag. Errors come back the same way as in the other two wrappers.
                string sql = "Pr_CopyFrom_ProductionStepTK_SP_V4";
				DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                cmd.CommandType = CommandType.StoredProcedure;
                // Both range ends are reduced to their date parts. Unlike LoadData, an unset date
                // is sent as the default date rather than as DBNull.
                GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.Date, this.Day_Start.Date);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.Date, this.Day_End.Date);
                GARRERIAMain.DbMain.AddInParameter(cmd, "FromStepID", DbType.String, this.FromStepID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ToStepID", DbType.String, this.ToStepID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Pr_Org_Id", DbType.String, this.Pr_Org_Id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "isCopyFromDayBefore", DbType.Boolean, this.isCopyFromDayBefore);
                GARRERIAMain.DbMain.AddInParameter(cmd, "userID", DbType.String, GARRERIAMain.UserInfo.UserID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "machineName", DbType.String, GARRERIAMain.UserInfo.Local_network);
                GARRERIAMain.DbMain.AddOutParameter(cmd, "errorSQL", DbType.String, 300);
                int retVal = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                errorSQL = cmd.Parameters["@errorSQL"].Value.ToString();
            }
            catch (Exception ex)
            {
                errorSQL = ex.Message;
            }
        }
	}
}
