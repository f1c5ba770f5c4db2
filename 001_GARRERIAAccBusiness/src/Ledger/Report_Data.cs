/*
 * Holds the rows of one report for one organization and date range, filtered by the DayStart,
 * DayEnd, OrganizationID and ReportID properties, which must be set before LoadData. LoadData
 * reads the matching REPORT_DATA rows. When none exist, FillData clears and saves the table, then
 * seeds one row per visible formula line, and AddNew stamps each new row with the same four filter
 * values. LoadOtherDm loads the organization lookup that CheckBusinessRules checks against, plus a
 * report list with localized names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;


using  GARRERIA.AccBusiness;

namespace GARRERIA.AccBusiness.Ledger
{
	public class Report_Data : GARRERIA.Base.Classes.ObjectBase
	{
		/// <summary>
		/// Both dates default to today at midnight, and LoadData matches DAY_START and DAY_END by
		/// equality, so they must be set to the exact period stored with the rows.
		/// </summary>
		private DateTime mDaystart = DateTime.Today;
		private DateTime mDayend = DateTime.Today;
		private string mReportID = string.Empty;
		private string mOrganizationID = string.Empty;

		public Report_Data(GARRERIAMain ftsmain)
			: base(ftsmain, "Report_Data")
		{
			// The column definitions are built in the constructor so the field list exists before
			// any load or AddNew.
			LoadFields();
		}

		public DateTime DayStart
		{
			get
			{
				return mDaystart;
			}
			set
			{
				mDaystart = value;
			}
		}

		public DateTime DayEnd
		{
			get
			{
				return mDayend;
			}
			set
			{
				mDayend = value;
			}
		}

		public string ReportID
		{
			get
			{
				return mReportID;
			}
			set
			{
				mReportID = value;
			}
		}

		public string  OrganizationID
		{
			get
			{
				return mOrganizationID;
			}
			set
			{
				mOrganizationID = value;
			}
		}

		#region LoadFields

		/// <summary>
		/// Builds the column list for this table. PR_KEY is the only field registered with true in
		/// the last argument; every other field passes false. The thirty currency columns C1
		/// through C30 follow the lookup and descriptive columns.
		/// </summary>
		public override void LoadFields()
		{

			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REPORT_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MAIN_KEY", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID_FIELD", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LIST_ORDER", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, false));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_START", DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_END", DbType.Date, false));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_CLASS_ID", DbType.String, false));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPENSE_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPENSE_CLASS_ID", DbType.String, false));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_CLASS_ID", DbType.String, false));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID_CONTRA", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_CLASS_ID", DbType.String, false));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_OP_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_SOURCE_ID", DbType.String, false));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WAREHOUSE_ID", DbType.String, false));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C1", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C2", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C3", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C4", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C5", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C6", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C7", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C8", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C9", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C10", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C11", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C12", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C13", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C14", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C15", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C16", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C17", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C18", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C19", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C20", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C21", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C22", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C23", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C24", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C25", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C26", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C27", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C28", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C29", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C30", DbType.Currency, false));

		}
		#endregion

		public override void SetRole()
		{
			GARRERIAFunction = GARRERIAFunctionCollection.BUDGET;
		}

		#region "CheckBusinessRules"

		/// <summary>
		/// Checks each live row's ORGANIZATION_ID against DM_ORGANIZATION, which LoadOtherDm puts
		/// in the DataSet. Rows.Find needs a primary key on that table.
		/// </summary>
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
			int stt = 0;
			foreach (DataRow r in DataTable.Rows)
			{
				// A deleted DataRow throws if its current values are read, so deleted rows are
				// skipped, and stt does not count them.
				if (r.RowState  == DataRowState.Deleted)
				{
					continue;
				}

				// Find runs on every row, but the error is raised only when the application is
				// multi-organization. An unknown organization is accepted otherwise.
				if (DataSet.Tables["DM_ORGANIZATION"].Rows.Find(r["ORGANIZATION_ID"]) == null && GARRERIAMain.IsMultiOrganization 	)
				{
					// stt is the row's position among non-deleted rows. With a valid row 0, a
					// deleted row 1 and a bad row 2, the error reports position 1.
					throw new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", TableName, "ORGANIZATION_ID", stt);
				}
				stt++;
			}
		}

		#endregion

		/// <summary>
		/// Each new row gets the current filter values, so a later LoadData with the same
		/// properties returns it. EndEdit commits the values to the row.
		/// </summary>
		public override DataRow AddNew()
		{
			DataRow r = base.AddNew();
			r["ORGANIZATION_ID"] = OrganizationID;
			r["REPORT_ID"] = ReportID;
			r["DAY_START"] = DayStart;
			r["DAY_END"] = DayEnd;
			r.EndEdit();
			return r;
		}

		/// <summary>
		/// Doubles single quotes so a value can sit inside a SQL string literal, for example A'B
		/// becomes A''B. Null becomes an empty string.
		/// </summary>
		private static string QuoteValue(string value)
		{
			return value == null ? string.Empty : value.Replace("'", "''");
		}

		public override void LoadData()
		{
			// Dates go through Functions.ParseDate and the text filters go through QuoteValue.
			// Rows come back sorted by ID_FIELD, the same order FillData seeds them in.
			string sql = "select * FROM REPORT_DATA WHERE " +
				" DAY_START = " + Functions.ParseDate(DayStart) + " and DAY_END = " + Functions.ParseDate(DayEnd) + 
				" AND ORGANIZATION_ID='" + QuoteValue(OrganizationID) + "' and REPORT_ID='" + QuoteValue(ReportID) + 
				"' ORDER BY ID_FIELD";
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			LoadDataByCommand(cmd);
			// No stored rows for this report, organization and period means the report has not
			// been built yet, so a blank template is created.
			if (DataTable.Rows.Count == 0)
			{
				FillData();
			}

		}

		/// <summary>
		/// Rebuilds the table from the report's formula definition. DeleteAll followed by
		/// UpdateData first removes any existing rows from the database. The new rows are added
		/// after that and are not saved here, so they stay pending until the caller saves.
		/// </summary>
		public void FillData()
		{
			DeleteAll();
			UpdateData();	
			// Formula lines are read in ID_FIELD order, so the seeded rows follow the definition's
			// order.
			string sql1 = "select * from sys_report_formula where report_id='" + QuoteValue(ReportID) + "' ORDER BY ID_FIELD";
			DbCommand cmd1 = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql1);
			DataTable tb1 = this.GARRERIAMain.DbMain.LoadDataTable(cmd1, "DT");
			foreach (DataRow r in tb1.Rows)
			{
				// Unboxing with an (Int16) cast needs the VISIBLE column to be exactly Int16, or
				// it throws InvalidCastException. Rows with any other value than 1 are left out of
				// the report.
				if ((Int16)r["VISIBLE"] == 1)
				{
					DataRow nr = AddNew();
					nr["ID_FIELD"] = r["ID_FIELD"];
					nr["LIST_ORDER"] = r["LIST_ORDER"];
					// The description is the localized text for this report and field, looked up
					// by mReportID and ID_FIELD.
					nr["DESCRIPTION"] = GARRERIAMain.ResourceManager.GetLocalizedText(mReportID,  r["ID_FIELD"].ToString());
				}
			}
		}

		#region LoadOtherDm

		/// <summary>
		/// Each lookup table is loaded only if the DataSet does not have it yet, so repeated calls
		/// neither reload nor add the column a second time.
		/// </summary>
		public override void LoadOtherDm()
		{
			if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
			{
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
			}

			if (DataSet.Tables.IndexOf("SYS_REPORT") < 0)
			{
				// Loads only active reports under RPT_FINANCIALREPORT in groups 11, 12 and 13.
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_REPORT", "REPORT_ID",  "PARENT_ID='RPT_FINANCIALREPORT' AND ACTIVE=1 AND REPORT_GROUP_ID IN ('11','12','13')");
				// REPORT_NAME is not a database column. It is added here and filled from resource
				// strings keyed by REPORT_ID.
				DataColumn cl = new DataColumn("REPORT_NAME", System.Type.GetType("System.String"));
				cl.DefaultValue = string.Empty;
				DataSet.Tables["SYS_REPORT"].Columns.Add(cl);
				foreach (DataRow r in DataSet.Tables["SYS_REPORT"].Rows)
				{
					r["REPORT_NAME"] = GARRERIAMain.ResourceManager.GetString(r["report_id"].ToString());
				}
				// Accepting the changes marks the filled names as unchanged, so they do not show
				// up as pending edits of the lookup table.
				DataSet.Tables["SYS_REPORT"].AcceptChanges();
			}
            
		}

		#endregion
	}
}
