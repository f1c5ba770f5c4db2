/*
 * Business object over Dm_Signin_Mes whose LoadData picks one of three queries from the Condittion
 * string, fills the shared DataSet under this table's name, then pulls in the Dm_Employee lookup
 * table. The condition constructor stores the string before loading, so that string decides which
 * query runs. LoadOtherDm adds the lookup only when it is missing, while RefreshDm reloads it
 * every time. New rows start with an empty Creact_By.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Net.Mail;
using System.Linq;
using System.Data;

namespace GARRERIA.HRMBusiness.MES
{
	public class Dm_Signin_Mes : ObjectBase
	{
				
		public Dm_Signin_Mes(GARRERIAMain ftsmain):base(ftsmain, "Dm_Signin_Mes")
		{
			LoadFields();
			LoadData();
			
		}
		public Dm_Signin_Mes(GARRERIAMain ftsmain, bool isempty):base(ftsmain, "Dm_Signin_Mes")
		{
			LoadFields();
			
			if (!isempty)
			{
				LoadData();
			}
		}
		/// <summary>
		/// The condition goes to the base and is also assigned to Condittion before LoadData; for
		/// example "Employee_id" loads every row, and any other non-empty value is used as an
		/// employee id.
		/// </summary>
		public Dm_Signin_Mes(GARRERIAMain ftsmain, string condition) : base(ftsmain, "Dm_Signin_Mes", condition)
		{
			LoadFields();
			this.Condittion = condition;
			LoadData();
		}
		
	
		
		public override void LoadFields() 
		{
			
			this.FieldCollection = new List<FieldInfo>();

			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Creact_By", System.Data.DbType.String, false));

			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", System.Data.DbType.String, false));

			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Create_Time", System.Data.DbType.Date, false));

			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_key", System.Data.DbType.Int32, false));

			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_By", System.Data.DbType.String, false));

            this.ExcludedFieldList = "";


        }



		public override void LoadOtherDm()
		{
			
			// IndexOf returns -1 when the table is absent, so the lookup is loaded on the first
			// pass and reused by later loads.
			if(this.DataSet.Tables.IndexOf("Dm_Employee") < 0 )
			{
				DataTable Dm_Employee = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Employee", "Employee_id", "Employee_id");
			}
		}
		
		public override void RefreshDm()
		{
			DataTable Dm_Employee = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Employee", "Employee_id", "Employee_id");
		}
		
		public override void LoadData()
        {
            try 
			{
				DbCommand dbCommand = null;
				string sqlstring = string.Empty;
                // The literal "Employee_id" means no filter: every row of this table, in no set
                // order.
                if (Condittion == "Employee_id")
                {
					sqlstring = string.Concat("select * from ", TableName);
					dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
				}
				else if (Condittion != string.Empty)
				{
					// Any other non-empty condition is taken as an employee id, passed as a
					// parameter; this query reads Dm_Employee, and its rows are still stored under
					// TableName by the fill below.
					sqlstring = Functions.StringFormat("{0} {1}"," select * from dbo.Dm_Employee ", " where Employee_id = @Employee_id");
					dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
					GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Employee_id", DbType.String, Condittion);
				}
				else
				{
					// With no condition, all rows are returned with the highest Pr_key first.
					sqlstring = string.Concat("select * from ", TableName, " order by Pr_key desc");
					dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
				}

				#region xóa dữ liệu nếu như dữ liệu tồn tại
				// Rows from an earlier load are cleared before the fill so a reload does not pile
				// onto them; DataTable is null before the first load.
				if (DataTable != null)
				{
					DataTable.Clear();
				}
				#endregion
				GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
				// The reference is taken again after the fill, because the table may only come
				// into being in the DataSet on the first load.
				DataTable = DataSet.Tables[TableName];
				LoadOtherDm();
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		public override System.Data.DataRow AddNew()
		{
			DataRow newRow = base.AddNew();
			
			// Creact_By is set to an empty string rather than left null on new rows.
			newRow["Creact_By"] = string.Empty;
			
			return newRow; 
		}
		
	}
	
}
