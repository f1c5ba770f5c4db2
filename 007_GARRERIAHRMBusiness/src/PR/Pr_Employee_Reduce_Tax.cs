/*
 * Reads and edits per-employee tax reduction records, one row per employee and effective date,
 * through the ObjectBase data layer. The constructors either query the database or wrap a supplied
 * DataSet, and then LoadFields declares the column metadata. LoadData keeps only each employee's
 * most recent row that is in force on the server's current date. The two static Get_GTBT overloads
 * return reduce_level, either by querying for a chosen date or by scanning a table that is already
 * loaded, and they fall back to 0 when nothing matches.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using DevExpress.Utils;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using LibVTI = GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR
{
    public class Pr_Employee_Reduce_Tax : ObjectBase
    {
        public Pr_Employee_Reduce_Tax(GARRERIAMain ftsmain)
            : base(ftsmain, "Pr_Employee_Reduce_Tax")
		{
            LoadData();
            LoadFields();
        }

		/// <summary>
		/// When isempty is true no rows are queried, and only the field list is built.
		/// </summary>
		public Pr_Employee_Reduce_Tax(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Pr_Employee_Reduce_Tax")
		{
			if(!isempty)
			{
				LoadData();
			}
            LoadFields();
        }

        /// <summary>
        /// Takes its rows from the supplied DataSet and runs no query of its own.
        /// </summary>
        public Pr_Employee_Reduce_Tax(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Pr_Employee_Reduce_Tax")
		{
            LoadFields();
        }

        public override void LoadFields()
        {
  
            FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "effective_date", DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "reduce_level", DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "reduce_level_type", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "insurance_deduct_money", DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "insurance_deduct_type", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "r_create_date", DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "r_modified_date", DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "r_creator", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "r_modifier", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "r_status", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "r_org_id", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "create_date", DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "legal_note", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "legal_status_id", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "equivalent_level", DbType.Decimal, false));		
			
			// status_id matches the constant column that LoadData selects on top of the table's
			// own columns.
			ExcludedFieldList = "currency_exchange_id,currency_id,status_id";		
        }

        public override void LoadData()
        {
			var servertime = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
			// Dropping the time part makes the comparison against the Date parameter depend on the
			// day alone.
			servertime = servertime.Date;
			
            // The correlated subquery finds, for each employee, the latest effective_date not
            // after today, and the outer filter keeps only rows on that date. For example, with
            // rows effective on the 1st and the 20th and today being the 10th, only the row from
            // the 1st is returned.
            string sCmd = "select pr.*, 0 status_id, 0 legal_status_id from pr_employee_reduce_tax pr where pr.effective_date <= " + GARRERIAMain.BuildParameterName("effective_date")
				+ " and pr.effective_date = (select max(pr2.effective_date) from pr_employee_reduce_tax pr2 where pr2.employee_id = pr.employee_id and pr2.effective_date <= " + GARRERIAMain.BuildParameterName("effective_date")
				+ ")";
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sCmd);
			GARRERIAMain.DbMain.AddInParameter(cmd, "effective_date", DbType.Date, servertime);
			// Clearing the old rows first keeps a reload from merging stale rows with the fresh
			// result.
			if (DataTable != null)
			{
				DataTable.Clear();
			}

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Sets the key to employee_id plus effective_date; if this throws, the exception is
            // swallowed and the table is left without a key.
            try
            {
                DataTable.PrimaryKey = new DataColumn[] {
                        DataTable.Columns["employee_id"],
                        DataTable.Columns["effective_date"],
                        };
            }
            catch { }
        }


        public override void LoadEmptyData()
        {
			// The condition 1 = 2 is never true, so the query returns the table's columns with no
			// rows, which gives a blank table for new entries.
			string sCmd = "select pr.* from pr_employee_reduce_tax pr where 1 = 2";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sCmd);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Pr_Employee_Reduce_Tax");
            DataTable = DataSet.Tables["Pr_Employee_Reduce_Tax"];
			LoadOtherDm();		 

        }
		
		public override DataRow AddNew()
		{		
			return base.AddNew();
		}	
		
		public override void SetRole()
        {
			
		}	

		public override void LoadOtherDm()
        {
			// Loads the lookup table only when the DataSet does not already hold it, so repeated
			// calls do not add it twice.
			if (DataSet.Tables.IndexOf("DmNgoaiTe") < 0)
			{
				var dm = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DmNgoaiTe", "TableName='ngoai_te'");
			}
		}

		public override void RefreshDm()
        {
			
		}

		/// <summary>
		/// Picks the employee's row with the latest effective date on or before effecitve_date and
		/// returns its reduce_level, or 0 when there is no such row. The employee_id string is
		/// bound as an Int32 parameter.
		/// </summary>
		public static decimal Get_GTBT(GARRERIAMain ftsmain, string employee_id, DateTime effecitve_date)
		{
            string cmd = "select * from pr_employee_reduce_tax where employee_id = " + ftsmain.BuildParameterName("employee_id")
				+ " and effective_date = (select max(pr2.effective_date) from pr_employee_reduce_tax pr2 where pr2.employee_id = pr_employee_reduce_tax.employee_id and pr2.effective_date <= " + ftsmain.BuildParameterName("effective_date")
				+ ")";
            DbCommand cmd2 = ftsmain.DbMain.GetSqlStringCommand(cmd);
            ftsmain.DbMain.AddInParameter(cmd2, "employee_id", DbType.Int32, employee_id);
			ftsmain.DbMain.AddInParameter(cmd2, "effective_date", DbType.Date, effecitve_date);
            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd2, "Pr_Employee_Reduce_Tax");
			if (dt.Rows.Count > 0)
            {
				return Convert.ToDecimal(dt.Rows[0]["reduce_level"]);
            }
			return 0m;
		}

		/// <summary>
		/// Returns the reduce_level of the first non-deleted row whose employee_id matches as text,
		/// or 0. It does no date check, so it relies on the table holding one current row per
		/// employee, as LoadData produces.
		/// </summary>
		public static decimal Get_GTBT(DataTable pr_employee_reduce_tax, string employee_id)
        {
			foreach(DataRow dr in pr_employee_reduce_tax.Rows)
            {
                // Reading fields of a deleted row throws, so those rows are skipped.
                if (dr.RowState != DataRowState.Deleted)
                {
					if(dr["employee_id"].ToString() == employee_id)
                    {
						return Convert.ToDecimal(dr["reduce_level"]);
                    }
                }
            }
			return 0m;
        }
    }
}
