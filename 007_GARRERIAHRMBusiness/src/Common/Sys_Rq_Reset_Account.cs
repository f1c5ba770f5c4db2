/*
 * Loads reset-account request rows for a date range into the shared DataSet and declares the
 * fields the table exposes. The constructor fills data unless asked for an empty object, then
 * always builds the field list. LoadData calls a stored procedure with the range widened to whole
 * days. LoadEmptyData uses a separate procedure and then calls LoadOtherDm.
 */
using System;
using GARRERIA.Tools;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Collections.Generic;
namespace GARRERIA.HRMBusiness.Common
{
	public class Sys_Rq_Reset_Account : ObjectBase
	{
		public int LimitCount;
		/// <summary>
		/// Both dates default to today. Field initializers run before the constructor body, so the
		/// constructor's own LoadData queries only the current day.
		/// </summary>
		public DateTime Date_Start = DateTime.Today;
		public DateTime Date_End = DateTime.Today;
		/// <summary>
		/// Passing isempty as true skips the database read, but the field list is still built.
		/// </summary>
		public Sys_Rq_Reset_Account(GARRERIAMain ftsmain,bool isempty):base(ftsmain,"Sys_Rq_Reset_Account")
		{
			if(!isempty)
			{
				this.LoadData();
			}

			this.LoadFields();
		}

		public override void LoadFields()
		{
			// Each call builds a new list, replacing any earlier one rather than adding to it.
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"APP_PROFILECODE",DbType.String,true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"EMPLOYEE_NAME",DbType.String,true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"JTITLE_NAME",DbType.Int32,true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CMP_NAME",DbType.String,true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ISMANAGE",DbType.Int32,true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ISFINGER",DbType.String,true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CODE_FINGER",DbType.String,true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ISDEVICE",DbType.String,true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"MID_FINGER",DbType.String,true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"MNAME_FINGER",DbType.String,true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"MACHINENAME",DbType.String,true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CARD_NUMBER",DbType.Int32,true));
			this.ExcludedFieldList = "APP_CREATEUSER,APP_CREATEDATETIME,APP_LASTMODIFYUSER,APP_LASTMODIFYDATETIME";

		}

		 public override void LoadData()
		{
			string sSql = string.Empty;
			// The SQL text is the procedure name, then the first parameter, a comma, and the
			// second parameter. The fifth element is empty, so it adds nothing to the concatenated
			// text.
			string[] sSqlArgs = new string[5];
			sSqlArgs[0] =@"Sys_Rq_Reset_Account_Load ";
			sSqlArgs[1]  = this.GARRERIAMain.BuildParameterName("DATE_START");
			sSqlArgs[2]  = ",";
			sSqlArgs[3]  = this.GARRERIAMain.BuildParameterName("DATE_END");
			sSqlArgs[4]  = string.Empty;
			sSql = string.Concat(sSqlArgs);
			DbCommand dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
			// Only the date parts are kept. A start of 5 March 14:20 becomes 5 March 00:00:00, and
			// an end of the same moment becomes 23:59:59, so both boundary days are covered.
			DateTime dstart=new DateTime(this.Date_Start.Year,this.Date_Start.Month,this.Date_Start.Day,0,0,0);
			DateTime dend=new DateTime(this.Date_End.Year,this.Date_End.Month,this.Date_End.Day,23,59,59);
			this.GARRERIAMain.DbMain.AddInParameter(dbcmd,"DATE_START",DbType.DateTime2,dstart);
			this.GARRERIAMain.DbMain.AddInParameter(dbcmd,"DATE_END",DbType.DateTime2,dend);
			// On the first load DataTable is still null. On later loads the old rows are emptied
			// before the table is filled again.
			if(this.DataTable!=null)
			{
				this.DataTable.Clear();
			}
			this.GARRERIAMain.DbMain.LoadDataSet(dbcmd,this.DataSet,this.TableName);
			// Points DataTable at the table named after TableName in the DataSet that was just
			// filled.
			this.DataTable = this.DataSet.Tables[this.TableName];
		}

		public override void LoadEmptyData()
		{
			// Unlike LoadData, this runs with no date parameters.
			string sSql = "SpadmSys_Rq_Reset_Account_LoadEmpty";
			this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql),this.DataSet,this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
			// Runs only after DataTable has been assigned from the DataSet.
			this.LoadOtherDm();
		}

	}
}
