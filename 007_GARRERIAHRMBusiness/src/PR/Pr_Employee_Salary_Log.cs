/*
 * Loads salary log rows for a date range and a type code from the PR_EMPLOYEE_SALARY_LOG_SEARCH
 * stored procedure into the object's DataSet, and lists the table's columns for the field manager.
 * Callers set Day_Start, Day_End and mType_Data before calling LoadData or LoadEmptyData. Both
 * methods run the same query and clear rows from any earlier load first. Only LoadEmptyData also
 * points DataTable at the loaded table and calls LoadOtherDm. LoadOtherDm adds an organization
 * table from the main object and the current user's active employee row to the same DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Windows.Forms;
using System.Reflection;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using FieldInfo = GARRERIA.Base.Systems.FieldInfo;


namespace GARRERIA.HRMBusiness.PR
{
	public class Pr_Employee_Salary_Log : ObjectBase
	{
		/// <summary>
		/// Day_Start and Day_End both start as today. They are sent as DbType.Date parameters, so
		/// only their date part reaches the procedure. Change them before the next load to query
		/// another range.
		/// </summary>
		public System.DateTime Day_Start = System.DateTime.Today;
		public System.DateTime Day_End = System.DateTime.Today;
		public string mType_Data = string.Empty;
		/// <summary>
		/// When isemty is false, LoadData runs inside the constructor, before any caller can set
		/// the fields. That first query therefore uses today for both dates and an empty type. This
		/// path fills the table in DataSet but does not assign DataTable or load the other tables.
		/// When isemty is true, no query runs. LoadFields runs in both cases.
		/// </summary>
		public Pr_Employee_Salary_Log(GARRERIAMain ftsmain, bool isemty):base(ftsmain,StaticConstant.PR_EMPLOYEE_SALARY_LOG)
		{
			 if (!isemty ){
			  LoadData();
			}
			LoadFields();
		}
		#region Khởi lập các thông số

		/// <summary>
		/// Load các field trên đại lượng (Đưa vào collection Fields)
		/// </summary>
		public override void LoadFields()
		{
			// A new list replaces any earlier one, so calling LoadFields again rebuilds the
			// collection instead of adding duplicate entries.
			this.FieldCollection = new List<FieldInfo>();
// The two Ctn columns are added here like the rest and then named again in ExcludedFieldList at
// the end of this method.
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ctn_32_3_1", DbType.Int32, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ctn_32_3_2", DbType.Int32, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeId", DbType.Int32, true));
// WorkDate is described as a date only, while ModifiedDate keeps the time of day as well.
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WorkDate", DbType.Date, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ModifiedDate", DbType.DateTime, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TotalHour", DbType.Double, true));
// Value_01 through Value_62 are sixty-two columns, all described as DbType.Double. Their order
// here is the order of FieldCollection.
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_01", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_02", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_03", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_04", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_05", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_06", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_07", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_08", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_09", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_10", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_11", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_12", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_13", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_14", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_15", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_16", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_17", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_18", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_19", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_20", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_21", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_22", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_23", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_24", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_25", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_26", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_27", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_28", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_29", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_30", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_31", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_32", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_33", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_34", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_35", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_36", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_37", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_38", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_39", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_40", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_41", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_42", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_43", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_44", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_45", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_46", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_47", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_48", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_49", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_50", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_51", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_52", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_53", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_54", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_55", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_56", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_57", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_58", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_59", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_60", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_61", DbType.Double, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Value_62", DbType.Double, true));

			// A comma-separated list of column names. Both Ctn columns stay in FieldCollection;
			// this list only names them.
			ExcludedFieldList = "Ctn_32_3_1,Ctn_32_3_2";
		}

		/// <summary>
		/// Fills the TableName table in DataSet from the stored procedure using the current
		/// Day_Start, Day_End and mType_Data. It leaves DataTable and the other tables as they are.
		/// </summary>
		public override void LoadData()
		{
			DbCommand cmd = StaticConstant.CMD_NULL;
			string sqlinsert = string.Empty;
			sqlinsert = "PR_EMPLOYEE_SALARY_LOG_SEARCH";
			// The procedure name goes in as command text. Setting CommandType to StoredProcedure
			// on the next line makes the call run it as a procedure instead of a SQL statement.
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlinsert);
			cmd.CommandType = CommandType.StoredProcedure;
			GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.Date, Day_Start);
			GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.Date, Day_End);
			// Yearly_Id is always sent as 0 from this class.
			GARRERIAMain.DbMain.AddInParameter(cmd, "@Yearly_Id", DbType.Int32, 0);
			GARRERIAMain.DbMain.AddInParameter(cmd, "@Type_Data", DbType.AnsiStringFixedLength, mType_Data);
			// Rows from an earlier load are cleared so they do not mix with rows for the new
			// range. The table and its columns stay in the DataSet.
			if (DataSet.Tables[TableName] != null)
				DataSet.Tables[TableName].Clear();
			// Loads the procedure's result into the table named TableName in the object's DataSet.
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet,TableName);
		}
               public override void LoadOtherDm()
               {
                   // The organization table is added only when the main object has one and no
                   // table with that name is here yet. A DataTable can belong to only one DataSet,
                   // so a copy is added when the shared table already belongs to one.
                   if (GARRERIAMain.TablePr_Hr_Organization != null && !DataSet.Tables.Contains(GARRERIAMain.TablePr_Hr_Organization.TableName))
                     {
                         if (GARRERIAMain.TablePr_Hr_Organization.DataSet == null)
                             DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization);
                         else
                             DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                     }
             
                           // The employee table is loaded only once. IndexOf returns -1 when no
                           // table of that name is present, so later calls keep whatever rows were
                           // loaded first.
                           if (DataSet.Tables.IndexOf(StaticConstant.EMPLOYEE) < 0)
                           {
                               // The base filter from StaticConstant is extended with a condition
                               // on the employee id column. The id's value is passed as a
                               // parameter, not written into the text.
                               string strselect = StaticConstant.FULL_EMPLOYEE_FILTER + " and a." + StaticConstant.EMPLOYEE_ID + "=" + GARRERIAMain.DbMain.BuildParameterName(StaticConstant.EMPLOYEE_ID);
                                 // Only active rows are kept. A null Active value counts as '0',
                                 // so a row with Active null or '0' is left out.
                                 strselect = strselect + " and isnull(a.Active,'0') = '1' ";
                             DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strselect);
                             // The id comes from the logged-in user. For example, if that user's
                             // employee row is inactive, the employee table is still added to the
                             // DataSet but has no rows.
                             GARRERIAMain.DbMain.AddInParameter(cmd, StaticConstant.EMPLOYEE_ID, DbType.Int32, GARRERIAMain.UserInfo.EmployeeId);
                             GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, StaticConstant.EMPLOYEE);
                           }
               }
		#endregion

		#region Xử lý về dữ liệu
		/// <summary>
		/// Despite its name, this method runs the same search as LoadData with the current dates
		/// and type. It then goes further: it points DataTable at the filled table and loads the
		/// lookup tables through LoadOtherDm.
		/// </summary>
		public override void LoadEmptyData()
		{
			DbCommand cmd = StaticConstant.CMD_NULL;
			string sqlinsert = string.Empty;
			sqlinsert = "PR_EMPLOYEE_SALARY_LOG_SEARCH";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlinsert);
			cmd.CommandType = CommandType.StoredProcedure;
			GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.Date, Day_Start);
			GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.Date, Day_End);
			GARRERIAMain.DbMain.AddInParameter(cmd, "@Yearly_Id", DbType.Int32, 0);
			GARRERIAMain.DbMain.AddInParameter(cmd, "@Type_Data", DbType.AnsiStringFixedLength, mType_Data);
			if (DataSet.Tables[TableName] != null)
				DataSet.Tables[TableName].Clear();
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet,TableName);
			// DataTable is set after the load, so it refers to the table that now sits in DataSet
			// under TableName.
			DataTable = DataSet.Tables[TableName];
			// The organization and employee tables are loaded after the main table, so they end up
			// in the same DataSet.
			LoadOtherDm();
		}


		#endregion
	}
}
