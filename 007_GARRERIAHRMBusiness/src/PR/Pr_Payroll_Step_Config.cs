/*
 * Loads and describes the rows of the payroll step configuration table that belong to one job
 * transaction, optionally narrowed to one timekeeping type. The constructors build field metadata
 * with LoadFields, and all but the isempty variants query rows first through LoadData. LoadData
 * reads the two public filter fields, so they must be set before it runs. LoadEmptyData instead
 * inserts one new keyed row and then calls LoadOtherDm, which adds the status, job transaction and
 * timekeeping type lookup tables to the shared DataSet, but only those not already in it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Hrm_Job;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.HR;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.PR
{
	/// <summary>
	/// DM Bước xử lý dữ liệu  
	/// </summary>
	public class Pr_Payroll_Step_Config : ObjectBase
	{
		/// <summary>
		/// Always sent as the JOB_TRAN_ID parameter, so every LoadData call filters by it. The
		/// one-argument constructor loads with this default.
		/// </summary>
		public string Job_Tran_Id = Dm_Job_Tran.PR_PAYROLL;
		/// <summary>
		/// While empty, LoadData adds no timekeeping type condition and returns the steps for every
		/// type.
		/// </summary>
		public string TimeKeeping_Type_Id = string.Empty;
		
		public Pr_Payroll_Step_Config(GARRERIAMain ftsmain)
			: base(ftsmain, PR.TableName.Pr_Payroll_Step_Config_TABLE)
		{
			LoadData();
			LoadFields();
		}
		
		/// <summary>
		/// With isempty true, no rows are queried and only field metadata is built, so a caller can
		/// set the filters and then call LoadData or LoadEmptyData.
		/// </summary>
		public Pr_Payroll_Step_Config(GARRERIAMain ftsmain, bool isempty)
			: base(ftsmain, PR.TableName.Pr_Payroll_Step_Config_TABLE)
		{
			if (!isempty) LoadData();
			LoadFields();
		}

		/// <summary>
		/// The nodanhmuc flag goes to the base constructor. LoadOtherDm checks NoDanhmuc to decide
		/// whether to load lookup tables.
		/// </summary>
		public Pr_Payroll_Step_Config(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
			: base(ftsmain, PR.TableName.Pr_Payroll_Step_Config_TABLE, nodanhmuc)
		{
			if (!isempty) LoadData();
			LoadFields();
		}
		
		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.HRMBusiness.Pr_Payroll_Step_Config.GUID, DbType.String, false ));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.HRMBusiness.Pr_Payroll_Step_Config.JOB_TRAN_ID,  DbType.String, false ));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.HRMBusiness.Pr_Payroll_Step_Config.TIMEKEEPING_TYPE_ID,  DbType.String, false ));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.HRMBusiness.Pr_Payroll_Step_Config.SEQ,  DbType.String, false ));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.HRMBusiness.Pr_Payroll_Step_Config.STATUS_ID,  DbType.String, true ));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.HRMBusiness.Pr_Payroll_Step_Config.USER_ID,  DbType.String, true ));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.HRMBusiness.Pr_Payroll_Step_Config.LUPD,  DbType.DateTime, true ));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.HRMBusiness.Pr_Payroll_Step_Config.CHECKSUM_VAL,  DbType.String, true ));
			
			// The exclusion list ends with a semicolon, so any further field names would be added
			// in the same name-plus-semicolon form.
			ExcludedFieldList = GARRERIA.HRMBusiness.Pr_Payroll_Step_Config.GUID +';';
		}

		public override void LoadEmptyData()
		{
			string[] kwFields = { GARRERIA.HRMBusiness.Pr_Payroll_Step_Config.GUID, GARRERIA.HRMBusiness.Pr_Payroll_Step_Config.TableName };
			// A new ID from SequenceNumberControl becomes the key value of the row built here.
			string[] kwValues = { SequenceNumberControl.NextID(),TableName};
			string sqlStr = DBAction.StrSqlInsert(FIELD_KEY_NAME,TableName, kwFields, kwValues,GARRERIAMain.DbMain.DatabaseType);
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
			GARRERIAMain.DbMain.LoadDataSet(cmd,DataSet,TableName);
			DataTable = DataSet.Tables[TableName];
			
			LoadOtherDm();
		}
		
		public override void LoadData()
		{
			string[] kwFields = { GARRERIA.HRMBusiness.Pr_Payroll_Step_Config.GUID, GARRERIA.HRMBusiness.Pr_Payroll_Step_Config.TableName,"*" };
			// The key value is checked with CheckSqlStrControl because it is placed into the SQL
			// text, not bound as a parameter like the two filters.
			string[] kwValues = { NumberUtil.CheckSqlStrControl(KeyFieldValue),TableName,"*"};
			string sqlStr = DBAction.StrSqlSelect(FIELD_KEY_NAME,TableName, kwFields, kwValues,GARRERIAMain.DbMain.DatabaseType);
			sqlStr += StringUtil.SqlAnd(TableName + "." + GARRERIA.HRMBusiness.Pr_Payroll_Step_Config.JOB_TRAN_ID + " = @" + GARRERIA.HRMBusiness.Pr_Payroll_Step_Config.JOB_TRAN_ID);
			// The timekeeping parameter is still added below even when this condition is left out.
			if (!String.IsNullOrEmpty(TimeKeeping_Type_Id))
				sqlStr += StringUtil.SqlAnd(TableName + "." + GARRERIA.HRMBusiness.Pr_Payroll_Step_Config.TIMEKEEPING_TYPE_ID + " = @" + GARRERIA.HRMBusiness.Pr_Payroll_Step_Config.TIMEKEEPING_TYPE_ID);
			sqlStr += "\n Order by " + GARRERIA.HRMBusiness.Pr_Payroll_Step_Config.TableName + "." + GARRERIA.HRMBusiness.Pr_Payroll_Step_Config.JOB_TRAN_ID + " \n";
			// The table is cleared so that reloading with different filters does not keep rows
			// from the previous query.
			if (DataTable != null) DataTable.Clear();
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
			GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.Pr_Payroll_Step_Config.JOB_TRAN_ID, DbType.String, Job_Tran_Id);
			GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.Pr_Payroll_Step_Config.TIMEKEEPING_TYPE_ID, DbType.String, TimeKeeping_Type_Id);
			GARRERIAMain.DbMain.LoadDataSet(cmd,DataSet,TableName);
			DataTable = DataSet.Tables[TableName];
		}

		
		public override void LoadOtherDm()
		{
			// When NoDanhmuc is true, none of the three lookup tables is loaded.
			if (!NoDanhmuc)
			{
				// Danh mục  loại trạng thái ứng viên 
				if (DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.TableName.Job_Tran_Status_TABLE) < 0)
					DataSet.Tables.Add( Job_Tran_Status.LoadStatusManager(GARRERIAMain).Copy());
					
				// Bảng danh mục bước xử lý dữ liệu
				if (DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.TableName. Hrm_Job_Tran_TABLE) < 0)
					GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,GARRERIA.HRMBusiness.TableName. Hrm_Job_Tran_TABLE,Hrm_Job_Tran.TableName,Hrm_Job_Tran.JOB_TRAN_ID);
				
				// Bảng TimeKeeping_Type
				if (DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.TableName.Hrm_TimeKeeping_Type_TABLE) < 0)
					GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,GARRERIA.HRMBusiness.TableName.Hrm_TimeKeeping_Type_TABLE,Hrm_TimeKeeping_Type.TableName,Hrm_TimeKeeping_Type.TIMEKEEPING_TYPE_ID);
			}
		}
	}
}
