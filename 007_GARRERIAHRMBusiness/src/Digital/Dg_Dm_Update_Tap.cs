/*
 * Loads, edits and saves rows of the Dg_Dm_Update_Tap table through the shared GARRERIAMain
 * database helper, with the working data kept in the base class's DataSet. LoadData builds a query
 * filtered by the public Start, End and TAP_TYPE fields. LoadOtherDm adds the lookup tables the
 * rows refer to. UpdateDataTran first calls EndEditRow to commit pending row edits, then writes
 * the changes inside a caller-supplied transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
namespace GARRERIA.HRMBusiness.Digital
{
	public class Dg_Dm_Update_Tap : GARRERIA.Base.Classes.ObjectBase
	{
		/// <summary>
		/// Start and End bound the DATE_USED filter and TAP_TYPE adds a tap-type filter when
		/// non-empty. The constructors call LoadData before a caller can set these fields, so the
		/// caller must call LoadData again after setting them.
		/// </summary>
		public DateTime Start;
		public DateTime End;
		public string TAP_TYPE = string.Empty;
		public Dg_Dm_Update_Tap(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dg_Dm_Update_Tap")
		{
			LoadFields();
			LoadData();
		}
		/// <summary>
		/// The table is loaded before the field list is built, unlike the other constructor; when
		/// isEmpty is true no data is loaded at all.
		/// </summary>
		public Dg_Dm_Update_Tap(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, "Dg_Dm_Update_Tap", NoDanhmuc)
		{
			if (!isEmpty)
			{
				LoadData();
			}
			LoadFields();
		}
		public override void LoadFields()
		{
			// Replaces any earlier list, so calling this again does not duplicate the field
			// entries.
			base.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DATE_USED", DbType.DateTime,1!= 0));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EMPLOYEE", DbType.Int32,1!= 0));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "IN_OUT_MODE", DbType.Int32,1!= 0));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "TAP_TYPE", DbType.Int32,1!= 0));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "END_DISPLAY", DbType.Int32,1!= 0));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "HOLIDAY", DbType.Int32,1!= 0));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LATE", DbType.Int32,1!= 0));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "WORK", DbType.Int32,1!= 0));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ERRIN", DbType.Int32,1!= 0));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ERROUT", DbType.Int32,1!= 0));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "HOUR_TYPE", DbType.Int32,1!= 0));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "BRANCH_CODE", DbType.String,1!= 0));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EMPLOYEE_CODE", DbType.String,1!= 0));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "NOTE", DbType.String,1!= 0));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DEVICE_NO", DbType.String,1!= 0));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "BRANCH", DbType.String,1!= 0));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "IMPORT_TIME", DbType.String,1!= 0));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DIVISION_NAME", DbType.String,1!= 0));
		}
		public override void LoadOtherDm()
		{
			if (!base.NoDanhmuc)
			{
				// Each lookup table is loaded only when the DataSet lacks a table of that name, so
				// repeated calls neither reload it nor add a second table with the same name.
				if (base.DataSet.Tables.IndexOf("DG_DM_IN_OUT_MODE") < 0)
				{
					DataTable dr = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DG_DM_IN_OUT_MODE", "IN_OUT_MODE", "MODE_NAME");
				}
				if (base.DataSet.Tables.IndexOf("DG_DM_TAP_TYPE") < 0)
				{
					base.DataSet.Tables.Add(Dg_Tap_Type.DG_DM_TAP_TYPE(base.GARRERIAMain));
				}
				if (base.DataSet.Tables.IndexOf("HR_EMPLOYEE") < 0)
				{
					string strSql = "SELECT * FROM HR_EMPLOYEE";
					base.GARRERIAMain.DBFTSERP.LoadDataSet(base.GARRERIAMain.DBFTSERP.GetSqlStringCommand(strSql), base.DataSet, "HR_EMPLOYEE");
				}
			}
		}
		public override void LoadData()
		{
			string strSql = "SELECT * FROM " + base.TableName + "";
			// If either Start or End equals this date, the query has no date filter.
			if (Start != new DateTime(2012, 12, 12) && End != new DateTime(2012, 12, 12))
			{
				string[] pStrSql = new string[6];
				pStrSql[0] = strSql;
				pStrSql[1] = " where DATE_USED between ";
				pStrSql[2] = GARRERIAMain.BuildParameterName("START");
				pStrSql[3] = " and ";
				pStrSql[4] = GARRERIAMain.BuildParameterName("END");
				pStrSql[5] = "";
				strSql = string.Concat(pStrSql);
			}
			else
			{
				strSql = "SELECT * FROM " + base.TableName + "";
			}
			// For example, with both dates set and TAP_TYPE "2", the query reads "SELECT * FROM
			// table where DATE_USED between START and END AND TAP_TYPE=TAP_TYPE ORDER BY ...",
			// with each name replaced by its parameter marker.
			if (TAP_TYPE != string.Empty)
			{
				strSql = strSql + " AND TAP_TYPE=" + GARRERIAMain.BuildParameterName("TAP_TYPE") + "";
			}
			strSql = strSql + " ORDER BY EMPLOYEE_CODE ASC, DATE_USED ASC";
			DbCommand cmd = base.GARRERIAMain.DBFTSERP.GetSqlStringCommand(strSql);
			// All three parameters are added whichever filters were written into the SQL; TAP_TYPE
			// is passed as its string value but declared Int32.
			base.GARRERIAMain.DBFTSERP.AddInParameter(cmd, "START", DbType.DateTime, Start);
			base.GARRERIAMain.DBFTSERP.AddInParameter(cmd, "END", DbType.DateTime, End);
			base.GARRERIAMain.DBFTSERP.AddInParameter(cmd, "TAP_TYPE", DbType.Int32, TAP_TYPE);
			// Clearing first keeps the reload from adding the fetched rows to the rows already
			// held.
			if (base.DataTable != null)
			{
				base.DataTable.Clear();
			}
			base.GARRERIAMain.DBFTSERP.LoadDataSet(cmd, base.DataSet, base.TableName);
		}
		public void UpdateDataTran(DbTransaction tran)
		{
			try
			{
				// Pending edits must be ended first, or the adapter commands would not see the
				// proposed values.
				this.EndEditRow();
				base.GARRERIAMain.DBFTSERP.UpdateDataSet(base.DataSet, base.TableName, base.GARRERIAMain.DBFTSERP.CreateInsertCommand(base.TableName, base.DataTable, base.ExcludedFieldList), base.GARRERIAMain.DBFTSERP.CreateUpdateCommand(base.TableName, base.DataTable, base.IdField, base.ExcludedFieldList), base.GARRERIAMain.DBFTSERP.CreateDeleteCommand(base.TableName, base.DataTable, base.IdField), tran);
				// Log rows are written only when data logging is on and the system is multi-site,
				// and they use the same transaction as the main table.
				if (base.IsDataLog)
				{
					if (this.GARRERIAMain.IsMultiSite)
					{
						base.GARRERIAMain.DBFTSERP.UpdateTable(this.mDataLog, base.GARRERIAMain.DBFTSERP.CreateInsertCommand("DATA_LOG", this.mDataLog, "ORD"), base.GARRERIAMain.DBFTSERP.CreateUpdateCommand("DATA_LOG", this.mDataLog, "ORD", "ORD"), base.GARRERIAMain.DBFTSERP.CreateDeleteCommand("DATA_LOG", this.mDataLog, "ORD"), tran);
					}
				}
				// Runs only after all writes succeed and marks the rows as unchanged, so a later
				// call does not send them again.
				base.DataSet.Tables[base.TableName].AcceptChanges();
			}
			catch (Exception ex)
			{
				// On failure the error is logged and handled, then rethrown; AcceptChanges is
				// skipped, so the rows keep their pending state.
				GARRERIA.Base.Systems.ExceptionManager.SaveLogError("FRM381", ex);
				base.GARRERIAMain.ExceptionManager.HandlingDbException(ex, base.DataTable, base.TableNameOrig, base.IdField);
				throw;
			}
		}
		public void EndEditRow()
		{
			// Rows rejected by IsValidRow keep any edit that is still open.
			foreach (DataRow dataRow in base.DataTable.Rows)
			{
				if (base.IsValidRow(dataRow))
				{
					dataRow.EndEdit();
				}
			}
		}
	}
}
