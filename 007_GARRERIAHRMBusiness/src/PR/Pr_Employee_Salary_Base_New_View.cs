/*
 * Runs a salary-base query for the current user's organization list and fills a table in the
 * DataSet inherited from ObjectBase, then shapes that table for use. GetUsp_GetSalaryBase builds
 * the SQL text from the three filter properties. The organization list, date and timekeeping type
 * are also passed in as named parameters. LoadData passes an active flag of 1 and LoadEmptyData
 * passes 0. After a full load, computed columns are added whose formulas come from a reason lookup
 * table, CheckSysFormCalculation is run over the table, and the organization and other lookup
 * tables are attached to the same DataSet when they are missing. The filter properties are shared
 * state that every load reads, so they must be set before LoadData or LoadEmptyData is called.
 */
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.PR{





	public class Pr_Employee_Salary_Base_New_View :GARRERIA.Base.Classes.ObjectBase{
		/// <summary>
		/// Effective date sent as the EFF_DATE parameter and to the SQL builder. It starts as
		/// today's date, so a load that runs before it is set filters on the day the object was
		/// built.
		/// </summary>
		DateTime mmax_eff_date = DateTime.Today;
		/// <summary>
		/// Employee filter handed only to GetUsp_GetSalaryBase. It is not added as a command
		/// parameter, so it affects the result only through the SQL text that the builder returns.
		/// </summary>
		string memployee_id = string.Empty;
		/// <summary>
		/// Read in three places: the SQL builder, the TIMEKEEPING_TYPE parameter and the first load
		/// of the reason lookup in LoadOtherDm(string). Changing it after that lookup exists leaves
		/// the earlier reason rows in place.
		/// </summary>
		string mtimekeepingtype = string.Empty;
		/// <summary>
		/// Passing false for isempty runs LoadData before LoadFields. Both run before a caller can
		/// set any filter property, so this first query always uses today's date and empty employee
		/// and timekeeping values. Passing true skips the query, and FieldCollection is built in
		/// either case.
		/// </summary>
		public Pr_Employee_Salary_Base_New_View(GARRERIAMain garreriaMain,bool isempty) : 
			base(garreriaMain,GARRERIA.Base.PPConstant.PR_EMPLOYEE_SALARY_BASE_VIEW){
			if(!isempty){
				LoadData();
			}
			LoadFields();



		}
		/// <summary>
		/// Plain accessors with no validation and no reload. A new value takes effect only on the
		/// next LoadData or LoadEmptyData call, and the same holds for the two properties below.
		/// </summary>
		public DateTime Max_Eff_date {
			get{
				return mmax_eff_date;
				}
			set{
				mmax_eff_date = value;
				}
		}
		public string Employee_Id {
			get{
				return memployee_id;
				}
			set{
				memployee_id = value;
				}
		}
		public string TimeKeepingType {
			get{
				return mtimekeepingtype;
				}
			set{
				mtimekeepingtype = value;
				}
		}







		/// <summary>
		/// Creates a new list on each call, so repeated calls replace FieldCollection rather than
		/// append to it. Each entry is looked up by TableName and a column constant with the DbType
		/// given: mostly String, with EFF_DATE as DateTime and DEC_NUM as Int32. The list keeps the
		/// order of the Add calls.
		/// </summary>
		public override void LoadFields(){
			FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.EMPLOYEE_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_LOCATION_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_ORGANIZATION_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_TITLE_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.REBASE_LOCATION_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.REBASE_ORGANIZATION_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.REBASE_TITLE_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.EFF_DATE,DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.SALARY_L,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.SALARY_R,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.SALARY_X,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.CALC_RULE,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.DEC_NUM,DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.SEQ_ORDER,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BREAK_DAYS_IN_MONTH,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BREAK_DATE_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_LABOUR_SALARY,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_LABOUR_GRID_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_LABOUR_LEVEL_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_HOUR_SALARY,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_HOUR_GRID_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_HOUR_LEVEL_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_DAY_SALARY,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_DAY_GRID_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_DAY_LEVEL_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_WEEK_SALARY,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_WEEK_GRID_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_WEEK_LEVEL_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_MONTH_SALARY,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_MONTH_GRID_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_MONTH_LEVEL_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_WORKDAY_SALARY,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_WORKDAY_GRID_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_WORKDAY_LEVEL_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_LABOUR_TABLE_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_HOUR_TABLE_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_DAY_TABLE_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_WEEK_TABLE_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_MONTH_TABLE_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_WORKDAY_TABLE_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.RESAL_REASON_TYPE,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.RESAL_REASON_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_LABOUR_SALARY,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_HOUR_SALARY,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_DAY_SALARY,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_WEEK_SALARY,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_MONTH_SALARY,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_WORKDAY_SALARY,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_LABOUR_GRID_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_LABOUR_LEVEL_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_HOUR_GRID_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_HOUR_LEVEL_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_DAY_GRID_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_DAY_LEVEL_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_WEEK_GRID_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_WEEK_LEVEL_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_MONTH_GRID_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_MONTH_LEVEL_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_WORKDAY_GRID_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_WORKDAY_LEVEL_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_LABOUR_TABLE_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_HOUR_TABLE_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_DAY_TABLE_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_WEEK_TABLE_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_MONTH_TABLE_ID,DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIA.Base.PPConstant.BASE_BASE_WORKDAY_TABLE_ID,DbType.String,true));
		}






		/// <summary>
		/// Full load in a fixed order: query with flag 1, ensure the reason lookup, add computed
		/// columns, run CheckSysFormCalculation, attach the other lookups, accept changes. The
		/// computed columns need the reason table to exist and the query result to be in place, so
		/// these steps cannot be reordered.
		/// </summary>
		public override void LoadData(){

			// Clear removes old rows before the query refills the table, but it keeps the columns.
			// That is why the guard further down is needed. On a first load DataTable may be null,
			// and this step is skipped.
			if(DataTable != null){
				DataTable.Clear();
			}
			// The builder receives Employee_Id and the flag 1, while the four parameters added
			// below carry the organization list, date, timekeeping type and ACTIVE. Those
			// parameters are bound by name to placeholders in the text the builder returns.
			string sql = GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_New.GetUsp_GetSalaryBase(GARRERIAMain,
				GARRERIAMain.UserInfo.ListPrOrganizationID,
				Max_Eff_date,
				TimeKeepingType,
				Employee_Id,
				1);
			DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			dbCmd.CommandType = CommandType.Text;
			GARRERIAMain.DbMain.AddInParameter(dbCmd,GARRERIA.Base.PPConstant.LIST_PR_ORGANIZATION_ID,DbType.String,GARRERIAMain.UserInfo.ListPrOrganizationID);
			GARRERIAMain.DbMain.AddInParameter(dbCmd,GARRERIA.Base.PPConstant.EFF_DATE,DbType.DateTime,Max_Eff_date);
			GARRERIAMain.DbMain.AddInParameter(dbCmd,GARRERIA.Base.PPConstant.TIMEKEEPING_TYPE,DbType.String,TimeKeepingType);
			GARRERIAMain.DbMain.AddInParameter(dbCmd,GARRERIA.Base.PPConstant.ACTIVE,DbType.Int32,1);
			// Fills the table named TableName inside the inherited DataSet; the computed-column
			// code below reads and extends that table.
			GARRERIAMain.DbMain.LoadDataSet(dbCmd,DataSet,TableName);
			// Loads the reason lookup only if the DataSet lacks it. Its rows supply the formula
			// strings used below, and the Rows.Find calls on it need that table to have a primary
			// key.
			LoadOtherDm(GARRERIA.Base.PPConstant.DM_PR_REASON);
			string mclientsql ="";
			// Because Clear keeps columns, this check stops a second LoadData from adding the
			// computed columns again. Only RESAL_REASON_TYPE is tested, yet all six Add calls
			// below run together. If the query already returns any of the other five column names,
			// Columns.Add throws and the catch reports it.
			if(!DataTable.Columns.Contains(GARRERIA.Base.PPConstant.RESAL_REASON_TYPE)){
				string strReasonTypeExpression = string.Empty;
				// Each computed column takes its formula from the SQL_EXPRESSION field of the
				// reason row found by the key in its Find call. When no row matches, the
				// expression is left empty.
				DataRow drFound = DataSet.Tables[GARRERIA.Base.PPConstant.DM_PR_REASON].Rows.Find(GARRERIA.Base.PPConstant.BASE_ORGANIZATION_ID);
				if(drFound!=null) {strReasonTypeExpression = drFound[GARRERIA.Base.PPConstant.SQL_EXPRESSION].ToString();}
				DataColumn colReasonType = new DataColumn(GARRERIA.Base.PPConstant.RESAL_REASON_TYPE,Type.GetType(GARRERIA.Base.PPConstant.SYSTEM_STRING));
				try{
					colReasonType.Expression = strReasonTypeExpression;
					DataSet.Tables[TableName].Columns.Add(colReasonType);
					// One variable is reused for every column, so when something fails the catch
					// reports the name of the column being added at that moment.
					colReasonType = new DataColumn(GARRERIA.Base.PPConstant.REBASE_LOCATION_ID,Type.GetType(GARRERIA.Base.PPConstant.SYSTEM_STRING));
					// Resetting the formula before each lookup keeps a column whose reason row is
					// missing from inheriting the previous column's formula.
					strReasonTypeExpression = string.Empty;
					drFound = DataSet.Tables[GARRERIA.Base.PPConstant.DM_PR_REASON].Rows.Find(GARRERIA.Base.PPConstant.BASE_LOCATION_ID);
					if(drFound!=null) {strReasonTypeExpression = drFound[GARRERIA.Base.PPConstant.SQL_EXPRESSION].ToString();}
					colReasonType.Expression = strReasonTypeExpression;
					DataSet.Tables[TableName].Columns.Add(colReasonType);
					colReasonType = new DataColumn(GARRERIA.Base.PPConstant.REBASE_TITLE_ID,Type.GetType(GARRERIA.Base.PPConstant.SYSTEM_STRING));
					strReasonTypeExpression = string.Empty;
					drFound = DataSet.Tables[GARRERIA.Base.PPConstant.DM_PR_REASON].Rows.Find(GARRERIA.Base.PPConstant.BASE_TITLE_ID);
					if(drFound!=null) {strReasonTypeExpression = drFound[GARRERIA.Base.PPConstant.SQL_EXPRESSION].ToString();}
					colReasonType.Expression = strReasonTypeExpression;
					DataSet.Tables[TableName].Columns.Add(colReasonType);
					colReasonType = new DataColumn(GARRERIA.Base.PPConstant.BASE_WORKDAY_GRID_ID,Type.GetType(GARRERIA.Base.PPConstant.SYSTEM_STRING));
					strReasonTypeExpression = string.Empty;
					drFound = DataSet.Tables[GARRERIA.Base.PPConstant.DM_PR_REASON].Rows.Find(GARRERIA.Base.PPConstant.BASE_WORKDAY_LEVEL_ID);
					if(drFound!=null) {strReasonTypeExpression = drFound[GARRERIA.Base.PPConstant.SQL_EXPRESSION].ToString();}
					colReasonType.Expression = strReasonTypeExpression;
					DataSet.Tables[TableName].Columns.Add(colReasonType);
					colReasonType = new DataColumn(GARRERIA.Base.PPConstant.BASE_MONTH_LEVEL_ID,Type.GetType(GARRERIA.Base.PPConstant.SYSTEM_STRING));
					strReasonTypeExpression = string.Empty;
					drFound = DataSet.Tables[GARRERIA.Base.PPConstant.DM_PR_REASON].Rows.Find(GARRERIA.Base.PPConstant.BASE_MONTH_GRID_ID);
					if(drFound!=null) {strReasonTypeExpression = drFound[GARRERIA.Base.PPConstant.SQL_EXPRESSION].ToString();}
					colReasonType.Expression = strReasonTypeExpression;
					DataSet.Tables[TableName].Columns.Add(colReasonType);
					colReasonType = new DataColumn(GARRERIA.Base.PPConstant.BASE_WEEK_LEVEL_ID,Type.GetType(GARRERIA.Base.PPConstant.SYSTEM_STRING));
					strReasonTypeExpression = string.Empty;
					drFound = DataSet.Tables[GARRERIA.Base.PPConstant.DM_PR_REASON].Rows.Find(GARRERIA.Base.PPConstant.RESAL_REASON_ID);
					if(drFound!=null) {strReasonTypeExpression = drFound[GARRERIA.Base.PPConstant.SQL_EXPRESSION].ToString();}
					colReasonType.Expression = strReasonTypeExpression;
					DataSet.Tables[TableName].Columns.Add(colReasonType);
					
				}catch(Exception ex){
					// Any failure while setting an Expression or adding a column is rethrown with
					// the failing column name, the table name and the formula being applied. The
					// original message comes last.
					throw new Exception(string.Format(GARRERIA.Base.PPMessage.ERROR_CREATE_COLUMN_COMPUTER,colReasonType.ColumnName,TableName,strReasonTypeExpression,mclientsql,ex.Message));
					
				}
			}
			string strMessage = string.Empty;
			// strMessage is passed by ref so that, if CheckSysFormCalculation throws, the wrapper
			// below can include whatever message it had written. The effective-date constant is
			// added to the error text as well.
			try{
				bool blnAddColumnSql = CheckSysFormCalculation(DataTable,ref strMessage,true,true);
			}catch(Exception ex){
				throw new Exception(string.Format(GARRERIA.Base.PPMessage.ERROR_CAL_FORMULAR_SERVER_WITH_FORMULAR,strMessage,GARRERIA.Base.PPConstant.EFF_DATE,ex.Message));
			}
			// Attaches the remaining lookup tables after the computed columns; each one is added
			// only if missing.
			LoadOtherDm();
			// Marks every row Unchanged, so later change tracking does not report the freshly
			// loaded rows as pending edits.
			DataSet.AcceptChanges();
		}





		/// <summary>
		/// Same query and parameters as LoadData, but with flag 0 and ACTIVE 0. Unlike LoadData, it
		/// adds no computed columns, skips the reason lookup and CheckSysFormCalculation, and does
		/// not call AcceptChanges.
		/// </summary>
		public override void LoadEmptyData(){
			if(DataTable != null){
				DataTable.Clear();
			}
			string sql = GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_New.GetUsp_GetSalaryBase(GARRERIAMain,
				GARRERIAMain.UserInfo.ListPrOrganizationID,
				Max_Eff_date,
				TimeKeepingType,
				Employee_Id,
				0);
			DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			dbCmd.CommandType = CommandType.Text;
			GARRERIAMain.DbMain.AddInParameter(dbCmd,GARRERIA.Base.PPConstant.LIST_PR_ORGANIZATION_ID,DbType.String,GARRERIAMain.UserInfo.ListPrOrganizationID);
			GARRERIAMain.DbMain.AddInParameter(dbCmd,GARRERIA.Base.PPConstant.EFF_DATE,DbType.DateTime,Max_Eff_date);
			GARRERIAMain.DbMain.AddInParameter(dbCmd,GARRERIA.Base.PPConstant.TIMEKEEPING_TYPE,DbType.String,TimeKeepingType);
			GARRERIAMain.DbMain.AddInParameter(dbCmd,GARRERIA.Base.PPConstant.ACTIVE,DbType.Int32,0);
			GARRERIAMain.DbMain.LoadDataSet(dbCmd,DataSet,TableName) ;
			// DataTable is assigned explicitly here, so after this call it refers to the table
			// just filled.
			DataTable =DataSet.Tables[TableName] ;
			// Keys the table on EMPLOYEE_ID alone, so Rows.Find can look a row up by employee.
			// Setting this key throws if the loaded rows repeat an employee id or hold a null in
			// that column.
			DataTable.PrimaryKey = new System.Data.DataColumn[] {
						DataTable.Columns[GARRERIA.Base.PPConstant.EMPLOYEE_ID]};
			LoadOtherDm();
		}


		/// <summary>
		/// Sets only one of the two function fields, chosen by IsCheckSecurityNew. The other field
		/// keeps whatever value it already had.
		/// </summary>
		public override void SetRole(){
			if(GARRERIAMain.IsCheckSecurityNew){
				mMIRORIAFunction  = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_BASE;
			}else{
				GARRERIAFunction  = GARRERIA.Base.Security.GARRERIAFunctionCollection.PR_EMPLOYEE_SALARY_BASE;
			}
		}

		/// <summary>
		/// Each lookup is added only when no table of that name is in the DataSet. Repeated calls,
		/// one from every LoadData, therefore leave existing tables alone and avoid a
		/// duplicate-name error from Tables.Add.
		/// </summary>
		public override void LoadOtherDm(){
			if(!(DataSet.Tables.IndexOf(GARRERIA.Base.PPConstant.DM_PR_ORGANIZATION) >=0)){
				// A copy is needed because a DataTable can belong to only one DataSet, and copying
				// leaves the shared table untouched. The next line finds the copy under
				// PR_HR_ORGANIZATION and renames it, so the guard above matches it on later calls.
				DataSet.Tables.Add( GARRERIAMain.TablePr_Hr_Organization.Copy());
				DataSet.Tables[GARRERIA.Base.PPConstant.PR_HR_ORGANIZATION].TableName = GARRERIA.Base.PPConstant.DM_PR_ORGANIZATION;
			}
			if(!(DataSet.Tables.IndexOf(GARRERIA.Base.PPConstant.DM_ORGANIZATION) >=0)){
				// Added under the copy's own name, so the guard above matches only while that name
				// equals DM_ORGANIZATION.
				DataSet.Tables.Add( GARRERIAMain.TableDm_Organization.Copy());
			}
			if(!(DataSet.Tables.IndexOf(GARRERIA.Base.PPConstant.DM_PR_DAY_TABLE) >=0)){
				// LoadLocalizedTable is given the DataSet and the target name. The guard relies on
				// it leaving a table of that name there, and the hour and labour tables below work
				// the same way.
				DataTable dtDay_Table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.Base.PPConstant.DM_PR_DAY_TABLE,
					GARRERIA.Base.PPConstant.VALUE,GARRERIA.Base.PPConstant.DESCRIPTION);
			}
			if(!(DataSet.Tables.IndexOf(GARRERIA.Base.PPConstant.DM_PR_HOUR_TABLE) >=0)){
				DataTable dtHour_Table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.Base.PPConstant.DM_PR_HOUR_TABLE,
					GARRERIA.Base.PPConstant.VALUE,GARRERIA.Base.PPConstant.DESCRIPTION);
			}
			if(!(DataSet.Tables.IndexOf(GARRERIA.Base.PPConstant.DM_PR_LABOUR_TABLE) >=0)){
				DataTable dtLabour_Table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.Base.PPConstant.DM_PR_LABOUR_TABLE,
					GARRERIA.Base.PPConstant.VALUE,GARRERIA.Base.PPConstant.DESCRIPTION);
			}
			if(!(DataSet.Tables.IndexOf(GARRERIA.Base.PPConstant.DM_SYS_OTHER_LIST_ITEM) >=0)){
				// The query text is joined from three constants. Its result is stored under
				// DM_SYS_OTHER_LIST_ITEM, the name the guard checks.
				string strSQL = string.Concat(GARRERIA.Base.SQLcTable.HR_MAP_COLUMN_API_PARTNER,
					GARRERIA.ShareBusiness.HR.Hr_Map_Column_API_Partner.MIRORIA_SA_BASE,GARRERIA.Base.PPConstant.SQL_ORDER_BY_TABLE_NAME);
				GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL),DataSet,GARRERIA.Base.PPConstant.DM_SYS_OTHER_LIST_ITEM);
			}
		}
		/// <summary>
		/// Loads one named lookup; a name other than the three handled here does nothing.
		/// </summary>
		public override void LoadOtherDm(string tablename){
			if (tablename == GARRERIA.Base.PPConstant.DM_PR_REASON){
				// Only this branch checks for an existing table, so the reason rows reflect
				// TimeKeepingType as it was on the first load. The reason-type and resal-reason
				// branches below reload on every call.
				if(!(DataSet.Tables.IndexOf(GARRERIA.Base.PPConstant.DM_PR_REASON) >=0)){
					DataTable dm_Reason = GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_New.GetUsp_GetColumnSASalaryBase(GARRERIAMain,TimeKeepingType);
					DataSet.Tables.Add(dm_Reason);
				}
			}
			else if (tablename == GARRERIA.Base.PPConstant.DM_PR_REASON_TYPE ){
				string strSQL = GARRERIA.Base.SQLcTable.PR_REASON_TYPE;
				DataTable dtReason_Type = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, GARRERIA.Base.PPConstant.DM_PR_REASON_TYPE,
					GARRERIA.Base.PPConstant.VALUE,GARRERIA.Base.PPConstant.DESCRIPTION,strSQL);
			}
			else if (tablename == GARRERIA.Base.PPConstant.DM_PR_RESAL_REASON ){
				DataTable dtResal_Reason = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.Base.PPConstant.DM_PR_RESAL_REASON,
					GARRERIA.Base.PPConstant.VALUE,GARRERIA.Base.PPConstant.NAME);
			}
		}
		/// <summary>
		/// Reloads the day, hour and labour lookups with the same arguments as LoadOtherDm but
		/// without its existence checks, so it runs even when those tables are already present.
		/// </summary>
		public override void RefreshDm(){
			DataTable Dmday_Table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet ,GARRERIA.Base.PPConstant.DM_PR_DAY_TABLE, GARRERIA.Base.PPConstant.VALUE, GARRERIA.Base.PPConstant.DESCRIPTION);
			DataTable Dmhour_Table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet ,GARRERIA.Base.PPConstant.DM_PR_HOUR_TABLE, GARRERIA.Base.PPConstant.VALUE, GARRERIA.Base.PPConstant.DESCRIPTION);
			DataTable Dmlabour_Table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet ,GARRERIA.Base.PPConstant.DM_PR_LABOUR_TABLE, GARRERIA.Base.PPConstant.VALUE, GARRERIA.Base.PPConstant.DESCRIPTION);
		}
	}
}
