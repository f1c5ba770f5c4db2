/*
 * Loads employee KPI summary rows and their lookup tables into the shared DataSet under TableName,
 * and sets which security function guards the object. LoadOtherDm and RefreshDm fill the
 * Hr_Kpi_Measure and Hr_Category_Detail tables. LoadEmptyData loads the empty table shape first
 * and then the lookups. The three KPI loaders build command text by concatenating array pieces,
 * bind date and employee parameters, clear the current DataTable, reload the DataSet and then
 * point DataTable at the refreshed table.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.EVALUATION
{
	public partial class Hr_Employee_Kpi_Summary:ObjectBase
	{
		/// <summary>
		/// No rules of its own are added; validation is left entirely to the base implementation.
		/// </summary>
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
		}

		/// <summary>
		/// Exactly one of the two function fields is assigned per call, chosen by
		/// IsCheckSecurityNew.
		/// </summary>
		public override void SetRole()
		{
			if (GARRERIAMain.IsCheckSecurityNew)
			{
				mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_KPI; 
			}
			else
			{
				GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_KPI; 
			}
		}

		public override void LoadOtherDm()
		{
			// When NoDanhmuc is true, no lookup tables are loaded at all.
			if (!NoDanhmuc)
			{
				// IndexOf returns -1 for a missing table, so each lookup loads only once. If
				// Hr_Kpi_Measure is already present, only Hr_Category_Detail is fetched.
				if (DataSet.Tables.IndexOf("Hr_Kpi_Measure") < 0)
				{
					GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Kpi_Measure", "Hr_Kpi_Measure_Select", "");
				}

				if (DataSet.Tables.IndexOf("Hr_Category_Detail") < 0)
				{
					GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Category_Detail", "Hr_Category_Detail_Select", "");
				}
			}
		}

		/// <summary>
		/// Unlike LoadOtherDm, this reloads both lookups every time, ignoring NoDanhmuc and tables
		/// already present.
		/// </summary>
		public override void RefreshDm()
		{
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Kpi_Measure", "Hr_Kpi_Measure_Select", "");
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Category_Detail", "Hr_Category_Detail_Select", "");
		}

		public override void LoadEmptyData()
		{
			string strSQLCommand = "Hr_Employee_Kpi_Summary_Select_Empty";

			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSQLCommand), DataSet, TableName);

			// DataTable is reassigned because LoadDataSet fills the table inside DataSet, not the
			// DataTable reference.
			DataTable = DataSet.Tables[TableName];

			// Lookups go into the same DataSet, after the main table exists.
			LoadOtherDm();
		}

		private void LoadKpiSummaryWithPage()
		{
			var strSQLCommand = string.Empty;

			DbCommand dbCom = null;
			// The 17 pieces are joined with no separator, so their order alone defines the command
			// text.
			string[] arr = new string[17];

			arr[0] = "Garreria_Functions";

			arr[1] = GARRERIAMain.BuildParameterName("p_Employee_Id");

			arr[2] = "hr_employee_kpi_summary";

			arr[3] = Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);

			arr[4] = "employee_id";

			// Null becomes empty and single quotes are doubled before the value is embedded as
			// text, so "a'b" becomes "a''b".
			arr[5] = (c1a5202f54c57b6b0816fb3aa97be53cb ?? string.Empty).Replace("'", "''");

			arr[6] = "from_date";

			arr[7] = Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);

			arr[8] = "p_from_date";

			arr[9] = Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);

			arr[10] = "garreria_multi_records";

			arr[11] = GARRERIAMain.BuildParameterName("p_Employee_Id");

			arr[12] = "to_date";

			arr[13] = GARRERIAMain.BuildParameterName("p_From_Date");

			arr[14] = "p_to_date";

			arr[15] = GARRERIAMain.BuildParameterName("p_To_Date");

			arr[16] = "garreria_employee_general";

			strSQLCommand = string.Concat(arr);

			dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLCommand);

			// Parameter names must match the names placed in the text through BuildParameterName.
			GARRERIAMain.DbMain.AddInParameter(dbCom, "p_Employee_Id", DbType.String, (object)cc4d229ac86116326557bc0e481148ca8);

			GARRERIAMain.DbMain.AddInParameter(dbCom, "p_From_Date", DbType.DateTime, (object)c759b1dca66977f950dad95d8cae8b69e);

			GARRERIAMain.DbMain.AddInParameter(dbCom, "p_To_Date", DbType.DateTime, (object)c152d947476ae003d1397b7a707007f2d);

			// Existing rows are cleared first so the reload does not leave earlier results in the
			// table.
			if (DataTable != null)
			{
				this.DataTable.Clear();
			}

			this.GARRERIAMain.DbMain.LoadDataSet(dbCom, this.DataSet, this.TableName);

			// The reference is re-read so DataTable points to the table LoadDataSet just filled.
			DataTable = DataSet.Tables[TableName];
		}

		/// <summary>
		/// The layout matches LoadKpiSummaryWithPage but uses 19 pieces and embeds the current
		/// user's EmployeeId instead of c1a5202f54c57b6b0816fb3aa97be53cb.
		/// </summary>
		private void LoadKpiSummaryForUser()
		{
			var strSQLCommand = string.Empty;

			DbCommand dbCom = null;
			string[] arr = new string[19];

			arr[0] = "Garreria_Functions";

			arr[1] = GARRERIAMain.BuildParameterName("p_Employee_Id");

			arr[2] = "hr_employee_kpi_summary";

			arr[3] = Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);

			arr[4] = "from_date";

			arr[5] = Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);

			arr[6] = "p_from_date";

			arr[7] = Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);

			arr[8] = "to_date";

			arr[9] = Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);

			arr[10] = "garreria_employee_general";

			// A null EmployeeId becomes empty, and quotes are doubled as in the paged loader.
			arr[11] = (GARRERIAMain.UserInfo.EmployeeId ?? string.Empty).Replace("'", "''");

			arr[12] = "table_name";

			arr[13] = GARRERIAMain.BuildParameterName("p_Employee_Id");

			arr[14] = "garreria_org";

			arr[15] = GARRERIAMain.BuildParameterName("p_From_Date");

			arr[16] = "garreria_position";

			arr[17] = GARRERIAMain.BuildParameterName("p_To_Date");

			arr[18] = "p_Approve_Status";

			strSQLCommand = string.Concat(arr);

			dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLCommand);

			GARRERIAMain.DbMain.AddInParameter(dbCom, "p_Employee_Id", DbType.String, (object)cc4d229ac86116326557bc0e481148ca8);

			GARRERIAMain.DbMain.AddInParameter(dbCom, "p_From_Date", DbType.DateTime, (object)c759b1dca66977f950dad95d8cae8b69e);

			GARRERIAMain.DbMain.AddInParameter(dbCom, "p_To_Date", DbType.DateTime, (object)c152d947476ae003d1397b7a707007f2d);

			if (DataTable != null)
			{
				this.DataTable.Clear();
			}

			this.GARRERIAMain.DbMain.LoadDataSet(dbCom, this.DataSet, this.TableName);

			DataTable = DataSet.Tables[TableName];
		}

		public void LoadKpiById()
		{
			var strWhere = "";
			var strSQLCommand = string.Empty;

			DbCommand dbCom = null;

			// GetPositionOrgId returns the value stored in c1a5202f54c57b6b0816fb3aa97be53cb and
			// also writes c7041698f1151251797f0c6c387e6d0ce through ref; the filter below reads
			// the latter.
			c1a5202f54c57b6b0816fb3aa97be53cb = Hr_Employee_Position.GetPositionOrgId(GARRERIAMain, cc4d229ac86116326557bc0e481148ca8, c152d947476ae003d1397b7a707007f2d, ref c7041698f1151251797f0c6c387e6d0ce);

			// Equals against string.Empty is false for null, so a null
			// cc4d229ac86116326557bc0e481148ca8 still adds the filter.
			if (!string.Empty.Equals(cc4d229ac86116326557bc0e481148ca8))
			{
				// The filter matches the org token or any org whose PARENT equals the
				// quote-doubled value from c7041698f1151251797f0c6c387e6d0ce.
				strWhere = strWhere + " and ((od.org_id = &&p_Org_Id_Org_Id ) or (OD.Org_Id in (SELECT ORG.ORG_ID FROM garreria_ORG ORG WHERE ORG.PARENT ='" + (c7041698f1151251797f0c6c387e6d0ce ?? string.Empty).Replace("'", "''") + "'))";
			}

			var arr = new string[15];

			arr[0] = "Garreria_Functions";

			arr[1] = Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);

			arr[2] = "hr_employee_kpi_summary";

			arr[3] = Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);

			arr[4] = "p_to_date";

			arr[5] = Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);

			arr[6] = "employee_id";

			arr[7] = Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);

			arr[8] = "and";

			arr[9] = strWhere;

			arr[10] = "garreria_employee_general";

			arr[11] = GARRERIAMain.BuildParameterName("p_From_Date");

			arr[12] = "table_name";

			arr[13] = GARRERIAMain.BuildParameterName("p_To_Date");

			arr[14] = "p_Approve_Status";

			strSQLCommand = string.Concat(arr);

			dbCom = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLCommand);

			// Only the two date parameters are bound here; p_Employee_Id is not added for this
			// command.
			GARRERIAMain.DbMain.AddInParameter(dbCom, "p_From_Date", DbType.DateTime, (object)c759b1dca66977f950dad95d8cae8b69e);

			GARRERIAMain.DbMain.AddInParameter(dbCom, "p_To_Date", DbType.DateTime, (object)c152d947476ae003d1397b7a707007f2d);

			if (DataTable != null)
			{
				this.DataTable.Clear();
			}

			this.GARRERIAMain.DbMain.LoadDataSet(dbCom, this.DataSet, this.TableName);

			this.DataTable = this.DataSet.Tables[this.TableName];
		}
	}
}
