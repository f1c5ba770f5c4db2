/*
 * Loads one pay period of employee salary rows for the partial class Pr_Employee_Salary_NS into
 * its shared DataSet, along with the lock-date and unpaid-advance tables used with those rows.
 * LoadDataConfig creates or refreshes the form configuration from the same period start and type
 * fields that LoadData binds as query parameters. LoadEmptyData builds the salary table's schema,
 * composite key, extra decimal columns and sorted view without reading any rows. LoadData then
 * fills that table, with an optional timekeeping type filter, and derives BASIC_SALARY for rows
 * that have changes.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.PR
{
	public partial class Pr_Employee_Salary_NS : ObjectBase
	{
		public void LoadDataConfig(string _name_form)
		{
			// The form name is kept on the instance because the refresh branch copies an
			// upper-cased form of it into the configuration.
			c7cf66d81fa2ed8227f4f28985b6bbcf7 = _name_form;
			// A new configuration is built only from GARRERIAMain, so the period start, form name
			// and type are copied and reloaded only when a configuration already exists.
			if (mPr_Employee_Salary_Config == null)
			{
				mPr_Employee_Salary_Config = new Pr_Employee_Salary_Config(GARRERIAMain, true);
			}
			else
			{
				mPr_Employee_Salary_Config.Day_Start = cb8d368a79b7aad7e47559a9683fcd4d0;
				mPr_Employee_Salary_Config.FormName = c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper();
				mPr_Employee_Salary_Config.Timekeeping_type = TypeData.ToUpper();
				mPr_Employee_Salary_Config.LoadData();
			}
		}
		/// <summary>
		/// Inserts the key when it is absent and otherwise overwrites its value, so repeated calls
		/// with one key keep only the last value.
		/// </summary>
		public void UpdateColumnTmp_Index(object key, object value)
		{
			if (hashList_All_Column_Tmp.ContainsKey(key))
			{
				hashList_All_Column_Tmp[key] = value;
			}
			else
			{
				hashList_All_Column_Tmp.Add(key, value);
			}
		}
		public override void LoadData()
		{
			bool _lock = Check_LockData(cb8d368a79b7aad7e47559a9683fcd4d0);
			string sql = string.Empty;
			DbCommand aCommandSel = null;
			// Both branches build the same query, except that the second also filters on the
			// timekeeping type; the first binds the timekeeping type parameter unused.
			if (c70d6f5559b639748edaab1992ccf65d2 == string.Empty)
			{
				sql = new string[] 
			{"			SELECT * ",
				"		FROM   " + TableName,
				"		WHERE  " + Hr_Employee_Const.HR_DEPARTMENT_ID + " IN " + @"(SELECT Hr_Department.HrDepartmentID
                                    FROM   Hr_Department
                                       WHERE Hr_Department.DeptIndex.IsDescendantOf((SELECT Hr_Department.DeptIndex FROM Hr_Department WHERE Hr_Department.Hr_Department_Code LIKE @Hr_Department_Code)) = 1)",
				"				AND " + Pr_Employee_Salary_Const.DAY_START + @"      >= @Day_Up
				AND  " + Pr_Employee_Salary_Const.DAY_END + " <= @Day_To" +
				(GARRERIAGlobal.CBool(GARRERIAMain.UserInfo.OrganizationID) ? GetOrganizationFilter().Replace(Hr_Employee_Const.HR_DEPARTMENT_ID, Hr_Department_Const.ORGANIZATION_ID) : string.Empty),
			" ORDER BY " + Pr_Employee_Salary_Const.TIMEKEEPING_CODE + ""
			};
				// Joins the fragments into one statement; Trim drops the leading tabs of the first
				// fragment and any trailing whitespace.
				sql = string.Concat(sql).Trim();
				aCommandSel = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
				GARRERIAMain.DbMain.AddInParameter(aCommandSel, Pr_Employee_Salary_Const.DAY_START, DbType.Date, cb8d368a79b7aad7e47559a9683fcd4d0);
				GARRERIAMain.DbMain.AddInParameter(aCommandSel, Pr_Employee_Salary_Const.DAY_END, DbType.Date, c8243badc6a5905726e2f04ab7b07a33a);
				GARRERIAMain.DbMain.AddInParameter(aCommandSel, Pr_Employee_Salary_Const.TIMEKEEPING_TYPE, DbType.String, c70d6f5559b639748edaab1992ccf65d2);
				GARRERIAMain.DbMain.AddInParameter(aCommandSel, Hr_Default_Values.EMPLOYEE_STATUS, DbType.String, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));

				// The old rows are cleared before the refill so rows from an earlier period are
				// not kept alongside the new ones.
				if (DataTable != null) DataTable.Clear();
				GARRERIAMain.DbMain.LoadDataSet(aCommandSel, DataSet, TableName);
				// DataTable is re-read from the DataSet so it refers to the table that LoadDataSet
				// filled.
				DataTable = DataSet.Tables[TableName];
			}
			else
			{
				sql = new string[] 
			{"			SELECT * ",
				"		FROM   " + TableName,
				"		WHERE  " + Hr_Employee_Const.HR_DEPARTMENT_ID + " IN " + @"(SELECT Hr_Department.HrDepartmentID
                                    FROM   Hr_Department
                                       WHERE Hr_Department.DeptIndex.IsDescendantOf((SELECT Hr_Department.DeptIndex FROM Hr_Department WHERE Hr_Department.Hr_Department_Code LIKE @Hr_Department_Code)) = 1)",
				"				AND " + Pr_Employee_Salary_Const.TIMEKEEPING_TYPE + " = @" + Pr_Employee_Salary_Const.TIMEKEEPING_TYPE + " AND " + Pr_Employee_Salary_Const.DAY_START + @" >= @Day_Up
				AND  " + Pr_Employee_Salary_Const.DAY_END + " <= @Day_To" + 
				(GARRERIAGlobal.CBool(GARRERIAMain.UserInfo.OrganizationID) ? GetOrganizationFilter().Replace(Hr_Employee_Const.HR_DEPARTMENT_ID, Hr_Department_Const.ORGANIZATION_ID) : string.Empty),
			" ORDER BY " + Pr_Employee_Salary_Const.TIMEKEEPING_CODE + ""
			};
				sql = string.Concat(sql).Trim();
				aCommandSel = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
				GARRERIAMain.DbMain.AddInParameter(aCommandSel, Pr_Employee_Salary_Const.DAY_START, DbType.Date, cb8d368a79b7aad7e47559a9683fcd4d0);
				GARRERIAMain.DbMain.AddInParameter(aCommandSel, Pr_Employee_Salary_Const.DAY_END, DbType.Date, c8243badc6a5905726e2f04ab7b07a33a);
				GARRERIAMain.DbMain.AddInParameter(aCommandSel, Pr_Employee_Salary_Const.TIMEKEEPING_TYPE, DbType.String, c70d6f5559b639748edaab1992ccf65d2);
				GARRERIAMain.DbMain.AddInParameter(aCommandSel, Hr_Default_Values.EMPLOYEE_STATUS, DbType.String, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));

				if (DataTable != null) DataTable.Clear();
				GARRERIAMain.DbMain.LoadDataSet(aCommandSel, DataSet, TableName);
				DataTable = DataSet.Tables[TableName];
			}

			// IndexOf returns -1 when the table is absent, so the lock-date table is loaded when
			// it is missing and also when it sits at index 0 or 1.
			if (DataSet.Tables.IndexOf(Pr_Boc_Date_Const.TABLE_NAME) < 2)
			{
				// The filter takes lock rows whose flag column, named by joining the business name
				// and the field value, equals '1', sorted by start day in ascending order.
				sql = Pr_Lock_Info_Const.BUSINESS_NAME + ccaa1c04763a3458d879ca64e30419e2c + "='1' order by " + Pr_Lock_Info_Const.DAY_UP + " asc";
				GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Pr_Boc_Date_Const.TABLE_NAME,
					Pr_Boc_Date_Const.DAY_UP, Pr_Boc_Date_Const.DAY_TO, sql);
			}

			// Selects advances that are not yet paid, not void, and whose advance day lies in the
			// period.
			sql = string.Concat("SELECT * FROM ", Pr_Normal_Advance_Const.TABLE_NAME, " WHERE ", Pr_Employee_Salary_Advance_Const.IS_PAY, " = '0' AND ",
											Pr_Employee_Salary_Advance_Const.DAY_ADVANCE,
											" BETWEEN @Day_Up AND @Day_To ",
											" AND IS_VOID = '0'");
			aCommandSel = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(aCommandSel, Pr_Employee_Salary_Advance_Const.DAY_ADVANCE, DbType.Date, cb8d368a79b7aad7e47559a9683fcd4d0);

			// The advance table is cleared first, for the same reason as the salary table, before
			// it is reloaded.
			if (DataSet.Tables[Pr_Normal_Advance_Const.TABLE_NAME] != null) DataSet.Tables[Pr_Normal_Advance_Const.TABLE_NAME].Clear();
			GARRERIAMain.DbMain.LoadDataSet(aCommandSel, DataSet, Pr_Normal_Advance_Const.TABLE_NAME);

			// Only rows marked Added, Modified or Deleted are rewritten; rows in the Unchanged
			// state keep their BASIC_SALARY value.
			foreach (DataRow dr in DataTable.Rows)
			{
				if (dr.RowState != DataRowState.Unchanged)
				{
					string MA = dr[Hr_Employee_Const.CODE].ToString();
					char[] Separators = { '*' };
					// For example, the code "E01*5000" splits into {"E01","5000"}, so BASIC_SALARY
					// becomes "5000"; a code with no '*' gives one part and falls back to BASIC.
					string[] X = MA.Split(Separators);

					if (X.Length > 1)
					{
						string y = X[X.Length - 1];
						dr[Pr_Employee_Salary_Const.BASIC_SALARY] = y;
					}
					else
					{
						dr[Pr_Employee_Salary_Const.BASIC_SALARY] = dr[Pr_Employee_Salary_Const.BASIC];
					}
				}
			}
			// Commits every table in the DataSet, so the derived values and loaded rows appear
			// unchanged to later change tracking.
			DataSet.AcceptChanges();

		}
		public override void LoadEmptyData()
		{
			// The always-false condition returns the column schema with no rows.
			string sql = " SELECT * FROM " + TableName + " WHERE 1=2";
			DbCommand aCommandSel = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.LoadDataSet(aCommandSel, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			// With this six-column key, adding a second row with the same code, from day, basic,
			// start, end and type values raises a constraint error.
			DataTable.PrimaryKey = new DataColumn[]{
                                                      DataTable.Columns[Hr_Employee_Const.CODE],
                                                      DataTable.Columns[Pr_Employee_Salary_Const.FROM_DAY],
                                                      DataTable.Columns[Pr_Employee_Salary_Const.BASIC],
                                                      DataTable.Columns[Pr_Employee_Salary_Const.DAY_START],
                                                      DataTable.Columns[Pr_Employee_Salary_Const.DAY_END],
                                                      DataTable.Columns[Pr_Employee_Salary_Const.TIMEKEEPING_TYPE]
                                                   };


			// Each name in ARR_LIST_COLUMN_TMP that the table lacks becomes a decimal column that
			// defaults to 0, so new rows start with zero in those columns; names that already
			// exist are left unchanged.
			for (int i = 0; i < ARR_LIST_COLUMN_TMP.Length; i++)
			{
				if (!DataTable.Columns.Contains(ARR_LIST_COLUMN_TMP[i]))
				{
					DataColumn column = new DataColumn();
					column.ColumnName = ARR_LIST_COLUMN_TMP[i];
					column.DataType = Type.GetType("System.Decimal");
					column.DefaultValue = 0;
					DataTable.Columns.Add(column);
				}
			}
			view_DataTable = DataTable.DefaultView;
			// The view sorts rows by employee code.
			view_DataTable.Sort = Hr_Employee_Const.CODE;
			LoadOtherDm();
		}
	}
}
