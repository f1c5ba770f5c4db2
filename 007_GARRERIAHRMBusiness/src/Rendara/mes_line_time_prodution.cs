/*
 * Reads rows of the MES_LINE_TIME_PRODUTION table into a DataSet held by the ObjectBase base
 * class, and describes that table's columns for it. A caller sets line_id, StartDate and EndDate,
 * then calls LoadData to get at most 50 non-deleted rows, earliest START_TIME first, filtered by
 * whichever of those values are set. The constructors run LoadData before any filter can be
 * assigned, so the first load is unfiltered. LoadFields then builds the column list, and
 * LoadOtherDm adds lookup tables to the same DataSet.
 */
using GARRERIA.Base.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Rendara{
        public partial class Mes_Line_Time_Prodution : ObjectBase
		{
			/// <summary>
			/// Kept as text; a null or empty value leaves the line filter out of the query.
			/// </summary>
			public string line_id;
			/// <summary>
			/// Left at its default value, either date turns the date filter off; both dates must be
			/// set for it to apply.
			/// </summary>
			public DateTime StartDate;
			public DateTime EndDate;
			/// <summary>
			/// Loads the first 50 rows with no filter, since line_id and the dates are still unset
			/// at this point.
			/// </summary>
			public Mes_Line_Time_Prodution(GARRERIAMain ftsmain) : base(ftsmain, "MES_LINE_TIME_PRODUTION")
			{
				LoadData();
				this.IsCheckId = this.Id != 0;
				LoadFields();
			}
			/// <summary>
			/// With isempty true nothing is queried, so this table's rows are absent from the
			/// DataSet until LoadData is called.
			/// </summary>
			public Mes_Line_Time_Prodution(GARRERIAMain ftsmain, Boolean isempty) : base(ftsmain, "MES_LINE_TIME_PRODUTION")
			{
				if (!isempty)
				{
					LoadData();
				}
				this.IsCheckId = this.Id != 0;
				LoadFields();
			}
			/// <summary>
			/// Every column is registered with the same flag, Id != 0, so all fields share one
			/// setting that depends only on whether this object has a nonzero Id.
			/// </summary>
			public override void LoadFields()
			{
				this.FieldCollection = new List<FieldInfo>();
				this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.Int32, this.Id != 0));
				this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LINE_ID", DbType.Int32, this.Id != 0));
				this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TASK_ID", DbType.Int32, this.Id != 0));
				this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "START_TIME", DbType.DateTime, this.Id != 0));
				this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "END_TIME", DbType.DateTime, this.Id != 0));
				this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String, this.Id != 0));
				this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_TIME", DbType.String, this.Id != 0));
				this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_TIME_PERIOD", DbType.String, this.Id != 0));
				this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_TIME_IN_RANGE", DbType.String, this.Id != 0));
				this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BEGIN_CH", DbType.Double, this.Id != 0));
				this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "END_CH", DbType.Double, this.Id != 0));
				this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QCREMARK", DbType.String, this.Id != 0));
				this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAYMENTPURPOSE", DbType.String, this.Id != 0));
				this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTALTIME", DbType.Int32, this.Id != 0));
				this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMPLETEQTY", DbType.Int32, this.Id != 0));
				this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NEXT_LINE_GROUP", DbType.Int32, this.Id != 0));
				this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CURRENTNOT_LINEID", DbType.Int32, this.Id != 0));
				this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OVERTIME", DbType.DateTime, this.Id != 0));
				this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_DELETE", DbType.Int32, this.Id != 0));
				this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOBPAYMENTMETHOD", DbType.String, this.Id != 0));
				this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORDERQTY", DbType.Double, this.Id != 0));
				this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT", DbType.String, this.Id != 0));
			}
			/// <summary>
			/// Lookup tables are loaded only when NoDanhmuc is false, and each only if the DataSet
			/// does not already hold a table of that name, so calling this again does not load them
			/// twice.
			/// </summary>
			public override void LoadOtherDm()
			{
				if(!this.NoDanhmuc)
				{
					if(this.DataSet.Tables.IndexOf("FIXED_COMPANY") < 0)
					{
						 DataTable fixedCompany= this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "FIXED_COMPANY", "FIXED_COMPANY", "ID_FIXED_COMPANY");
					}
					if(this.DataSet.Tables.IndexOf("FIXED_COMPANYTEST") < 0)
					{
						 DataTable fixedCompanytest= this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "FIXED_COMPANYTEST", "FIXEDTEST_COMPANY", "ID_FIXED_COMPANY");
					}
				}
			}
			public override void LoadData()
			{
					// TOP 50 together with the ORDER BY on START_TIME returns the 50 earliest
					// matching rows; later rows are not read.
					string sql="SELECT TOP 50 A.ID,A.LINE_ID,A.TASK_ID,A.START_TIME,A.END_TIME  ," ;
						sql=sql+"A.NOTE,A.WORK_TIME,A.WORK_TIME_PERIOD,A.WORK_TIME_IN_RANGE ,A.BEGIN_CH,A.END_CH,A.QCREMARK  ," ;
						sql=sql+"A.PAYMENTPURPOSE,A.TOTALTIME,A.COMPLETEQTY,A.NEXT_LINE_GROUP,A.CURRENTNOT_LINEID,A.OVERTIME  ," ;
						sql=sql+"A.IS_DELETE,A.JOBPAYMENTMETHOD,A.ORDERQTY,A.UNIT  " ;
						sql=sql+" FROM MES_LINE_TIME_PRODUTION A ";
						// A row counts as live when IS_DELETE is 0 or null; the 1=1 lets every
						// optional filter be appended with AND.
						sql=sql+ " WHERE 1=1 AND (A.IS_DELETE=0 OR A.IS_DELETE IS NULL) ";
						if(!string.IsNullOrEmpty(line_id)){
						sql=sql+" and A.LINE_ID=@LINE_ID  ";
						}
												// new DateTime(1,1,1) equals DateTime.MinValue, the
												// value of an unassigned DateTime field, so setting
												// only one of the two dates adds no date filter.
												if(!this.StartDate.Equals(new DateTime(1,1,1)) && !this.EndDate.Equals(new DateTime(1,1,1))){
						// A row with no END_TIME is matched on its START_TIME instead. The range
						// covers StartDate through the whole of EndDate.
						sql=sql+" AND COALESCE(A.END_TIME, A.START_TIME) >= @STARTDATE and COALESCE(A.END_TIME, A.START_TIME) < @ENDDATE  " ;
						}
						sql=sql+ " order by A.START_TIME ASC ";

				DbCommand cmd=this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
												// The LINE_ID parameter is added even when line_id
												// is empty and the query text does not refer to it.
												this.GARRERIAMain.DbMain.AddInParameter(cmd, "LINE_ID", DbType.Int32, line_id);
								// Dates are sent as yyyy-MM-dd strings, so the time part is
								// dropped and the database converts the text when comparing it
								// with END_TIME. EndDate is sent as the following day and used
								// as an exclusive upper bound, so all of EndDate is included.
								this.GARRERIAMain.DbMain.AddInParameter(cmd,"StartDate", DbType.String,this.StartDate.ToString("yyyy-MM-dd"));
				// For example, an EndDate at 18:00 on some day is sent as the next day with no
				// time, so a row ending at 23:59 on EndDate still passes the < test.
				this.GARRERIAMain.DbMain.AddInParameter(cmd,"EndDate", DbType.String,this.EndDate.AddDays(1).ToString("yyyy-MM-dd"));
				this.GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet , this.TableName);
				// LoadDataSet fills the table named TableName inside DataSet, and DataTable is
				// pointed at it so later code reads the rows loaded here.
				this.DataTable = this.DataSet.Tables[this.TableName];
			}
		}
		
}
