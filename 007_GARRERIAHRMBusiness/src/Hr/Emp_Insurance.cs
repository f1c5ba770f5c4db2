/*
 * Loads employee insurance records, each joined with the employee's name and code, into a shared
 * DataSet table. It also declares column metadata and adds the position and insurance lookup
 * tables. The public fields act as filter inputs. Callers set DateIn, DateOut, Start,
 * checkDateOut, PositionId and InId, then call LoadData or LoadInsurance, which rebuild the SQL
 * from those values and refill the table. The lookup tables are added once by LoadOtherDm, or
 * rebuilt unconditionally by RefreshDm.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.HR
{
	/// <summary>
	/// Data object for the EMP_INSURANCE table; the public fields below are filter values read by
	/// the load methods.
	/// </summary>
	public class Emp_Insurance : ObjectBase
	{
		public DateTime DateIn;
		public bool checkDateIn;
		public DateTime DateOut;
		public DateTime Start;
		public bool Ver2;
		public bool checkDateOut;
		/// <summary>
		/// Contains-match filter on POSITION_ID in LoadInsurance; an empty string disables that
		/// condition.
		/// </summary>
		public string PositionId = "";
		/// <summary>
		/// Equality filter on BOOK_ID in LoadInsurance; when non-empty it also turns on an extra
		/// LIKE condition on BOOK_ID.
		/// </summary>
		public string InId = "";
		
		/// <summary>
		/// Loads data at construction, before any filter field can be set, so the query runs with
		/// the defaults: checkDateOut is false and DateIn is DateTime.MinValue.
		/// </summary>
		public Emp_Insurance(GARRERIAMain ftsmain) : base (ftsmain, "EMP_INSURANCE")
		{
			LoadData();
			LoadFields();
		}
		
		/// <summary>
		/// Passing isempty as true skips the query, but the field metadata is still built.
		/// </summary>
		public Emp_Insurance(GARRERIAMain ftsmain, bool isempty) : base (ftsmain, "EMP_INSURANCE")
		{
			if(isempty==false)
			{
				LoadData();
			}
			LoadFields();
		}		

		/// <summary>
		/// Uses a DataSet the caller already has, so no query runs here.
		/// </summary>
		public Emp_Insurance(GARRERIAMain ftsmain,DataSet ds) : base (ftsmain,ds, "EMP_INSURANCE")
		{
			LoadFields();
		}
		
		public Emp_Insurance(GARRERIAMain ftsmain,DataSet ds, string tablename) : base (ftsmain,ds, tablename, "EMP_INSURANCE")
		{
			LoadFields();
		}
		
		public override void LoadFields()
		{
		     // Replaces any earlier list, so calling this again does not duplicate entries.
		     FieldCollection = new List<FieldInfo>();
		    // Key-like string columns take their length from SettingManager.KeyStringLength; NOTE
		    // is declared with no length.
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String, GARRERIAMain.SettingManager.KeyStringLength));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BOOK_ID", DbType.String, GARRERIAMain.SettingManager.KeyStringLength));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OUT_ID", DbType.String, GARRERIAMain.SettingManager.KeyStringLength));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IN_ID", DbType.String, GARRERIAMain.SettingManager.KeyStringLength));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_IN", DbType.DateTime));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MONTH_IN", DbType.DateTime));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_OUT", DbType.DateTime));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_BOOK_OUT", DbType.DateTime));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, GARRERIAMain.SettingManager.KeyStringLength));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMP_ID", DbType.String, GARRERIAMain.SettingManager.KeyStringLength));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORG_ID", DbType.String, GARRERIAMain.SettingManager.KeyStringLength));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATECREATED", DbType.DateTime));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USERCREATED", DbType.String, GARRERIAMain.SettingManager.KeyStringLength));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATEUPDATED", DbType.DateTime));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USERUPDATED", DbType.String, GARRERIAMain.SettingManager.KeyStringLength));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS", DbType.Int32));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String));
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MONTH_OUT", DbType.DateTime));
		    // Comma-separated column names, matched as written.
		    ExcludedFieldList	= "EMP ID,DATECREATED,USERCREATED,DATEUPDATED,USERUPDATED,STATUS,NOTE";
		}
		
		public override void LoadOtherDm()
		{
		   
			// Each lookup table is added only if the DataSet lacks it, so shared DataSets are not
			// reloaded; the SQL matches no rows because of WHERE 1 = 2.
			if(DataSet.Tables.IndexOf("INSURANCE") < 0)
			{
				System.Data.DataTable ins = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "INSURANCE", "INSURANCE_ID", "SELECT * FROM INS_INSURANCE WHERE 1 = 2");
			}
			if(DataSet.Tables.IndexOf("INS_PLAN") < 0)
			{
				System.Data.DataTable plans = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "INS_PLAN", "INS_PLAN_ID", "SELECT * FROM INS_INSURANCE WHERE 1 = 2");
			}
			if(DataSet.Tables.IndexOf("POSITION") < 0)
			{
				// FULL_NAME joins the position name with province, district and ward names, with a
				// label before each.
				System.Data.DataTable pos = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "POSITION", "POSITION_ID", "SELECT POSITION_ED.*, POSITION_NAME_ED || N': Tỉnh/TP '|| PROVINCE_NAME_ED|| N', Quận/Huyện '|| DISTRICT_NAME_ED || N', Xã/Phường '||WARD_NAME_ED as FULL_NAME FROM POSITION_ED WHERE 1 = 2");
			}
		}
		
		/// <summary>
		/// Unlike LoadOtherDm, this reloads all three lookup tables without checking whether they
		/// already exist.
		/// </summary>
		public override void RefreshDm()
		{
		    System.Data.DataTable ins = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "INSURANCE", "INSURANCE_ID", "SELECT * FROM INS_INSURANCE WHERE 1 = 2");
		    System.Data.DataTable plans = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "INS_PLAN", "INS_PLAN_ID", "SELECT * FROM INS_INSURANCE WHERE 1 = 2");
		    System.Data.DataTable pos = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "POSITION", "POSITION_ID", "SELECT POSITION_ED.*, POSITION_NAME_ED || N': Tỉnh/TP '|| PROVINCE_NAME_ED|| N', Quận/Huyện '|| DISTRICT_NAME_ED || N', Xã/Phường '||WARD_NAME_ED as FULL_NAME FROM POSITION_ED WHERE 1 = 2");
	     }
		
	    
		public override void LoadData()
		{
		    string sql = @"SELECT EMP.FULL_NAME_ED,EMP.CODE,EMP_INSURANCE.* FROM EMP_INSURANCE,EMP WHERE EMP.EMPLOYEE_ID=EMP_INSURANCE.EMPLOYEE_ID";
		        // With checkDateOut set, rows are filtered on the DATE_OUT/START pair; otherwise
		        // they are filtered on DATE_IN only.
		        if(checkDateOut)
		         sql = new SQLWhereBuilder(sql).BetweenAnd("DATE_OUT", "@DATE_OUT", GARRERIAMain.DbMain.MakeInParam("DATE_OUT", DbType.DateTime, DateOut),
		                                                                    "START", "@START", GARRERIAMain.DbMain.MakeInParam("START", DbType.DateTime, Start)).ToString();
		       else
		        sql = new SQLWhereBuilder(sql).BetweenAnd("DATE_IN", "@DATE_IN", GARRERIAMain.DbMain.MakeInParam("DATE_IN", DbType.DateTime, DateIn)).ToString();
		        System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
		       // Parameter values are attached here, and the names must match the placeholders
		       // added to the SQL text above.
		       if(checkDateOut) {
		        GARRERIAMain.DbMain.AddInParameter(dbCommand, "DATE_OUT", DbType.DateTime, DateOut);
		      GARRERIAMain.DbMain.AddInParameter(dbCommand, "START", DbType.DateTime, Start);
		       }else {
		            GARRERIAMain.DbMain.AddInParameter(dbCommand, "DATE_IN", DbType.DateTime, DateIn);
		       }
		        // Clearing first stops rows from the previous filter from mixing with the new
		        // result.
		        if(DataSet.Tables[TableName] != null)
					DataSet.Tables[TableName].Clear();
				GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
				// Points DataTable at the refreshed table, so members reading DataTable see the
				// new rows.
				DataTable = DataSet.Tables[TableName];
		}
		
		public override void LoadEmptyData()
		{
		    // WHERE 1=2 returns the joined column layout with no rows, giving an empty table ready
		    // for new entries before the lookups are added.
		    string sql = @"SELECT EMP.FULL_NAME_ED,EMP.CODE,EMP_INSURANCE.* FROM EMP_INSURANCE,EMP WHERE 1=2";
		    System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
		    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
		    DataTable		= DataSet.Tables[TableName];
		    LoadOtherDm();
		}
	
		
		/// <summary>
		/// Wider query than LoadData: returns every EMP column and filters by book id, DATE_IN and
		/// DATE_OUT together.
		/// </summary>
		public void LoadInsurance()
		{
			   string sql = @"SELECT EMP.*,EMP_INSURANCE.* FROM EMP_INSURANCE,EMP WHERE EMP.EMPLOYEE_ID=EMP_INSURANCE.EMPLOYEE_ID";
		        sql = new SQLWhereBuilder(sql).Equal("BOOK_ID", "@BOOK_ID", GARRERIAMain.DbMain.MakeInParam("BOOK_ID", DbType.String,InId))
		                                                                    .BetweenAnd("DATE_IN", "@DATE_IN", GARRERIAMain.DbMain.MakeInParam("DATE_IN", DbType.DateTime, DateIn))
		                                                                    .BetweenAnd("DATE_OUT", "@DATE_OUT", GARRERIAMain.DbMain.MakeInParam("DATE_OUT", DbType.DateTime, DateOut))
		                                                                    .ToString();
		        // Adds a contains-match on POSITION_ID only when PositionId is non-empty; for
		        // example, PositionId "12" is bound as "%12%".
		        if(new SQLHelper().StringNotNULL(PositionId, ""))
		        sql += " AND POSITION_ID LIKE @POSITION_ID";
		        // A non-empty InId also adds a LIKE condition on BOOK_ID that contains
		        // SettingManager.C_NEW.
		        if(new SQLHelper().StringNotNULL(InId, ""))
		        sql = new SQLWhereBuilder(sql).Like("BOOK_ID", "%" + GARRERIAMain.SettingManager.C_NEW + "%").ToString();
		        System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
		        GARRERIAMain.DbMain.AddInParameter(dbCommand, "POSITION_ID", DbType.String, "%" + PositionId + "%");
		        GARRERIAMain.DbMain.AddInParameter(dbCommand, "BOOK_ID", DbType.String, InId);
		        GARRERIAMain.DbMain.AddInParameter(dbCommand, "DATE_IN", DbType.DateTime, DateIn);
		        GARRERIAMain.DbMain.AddInParameter(dbCommand, "DATE_OUT", DbType.DateTime, DateOut);
		        // As in LoadData, the old rows are cleared before the refill.
		        if(DataSet.Tables[TableName] != null)
					DataSet.Tables[TableName].Clear();
				GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
				DataTable = DataSet.Tables[TableName];	
		}		
	}
}
