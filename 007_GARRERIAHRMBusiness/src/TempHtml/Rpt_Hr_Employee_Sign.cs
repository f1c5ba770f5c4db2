/*
 * Supplies data for an employee signature report page and then calls LoadParameter. The rows come
 * either from a table passed in by the caller or from a query on person info narrowed by a
 * condition. GetParameter fills template variables from system settings only. GetVarList names the
 * variables offered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TempHtml
{
	public class Rpt_Hr_Employee_Sign : TemplateHtm
	{
		/// <summary>
		/// Join text for LoadData; while it is empty, the join step is skipped.
		/// </summary>
		private string s_constract_sign = string.Empty;
	
		public Rpt_Hr_Employee_Sign( GARRERIAMain garreriaMain, DataTable dt ) : base( garreriaMain, "Rpt_Hr_Employee_Sign" )
		{
			Report_File_Name = "Rpt_Hr_Employee_Sign.htm";

			// Renames the caller's own table before it is copied, so the copy is added to the data
			// set under this name.
			dt.TableName = "Rpt_Hr_Employee_Sign";
			LoadData(dt.Copy());
			LoadParameter();

		}

		public Rpt_Hr_Employee_Sign (GARRERIAMain garreriaMain, string condition) : base(garreriaMain, "Rpt_Hr_Employee_Sign")
		{
			Report_File_Name = "Rpt_Hr_Employee_Sign.htm";

			Condittion = condition;
			LoadData();
			LoadParameter();
		}

		private void LoadData(DataTable data = null)
		{
			if (data != null)
			{
				// A null or empty table falls through to the query, which uses Condittion, and
				// this constructor path does not set Condittion.
				if (data.Rows.Count > 0)
				{
					// The table is added only when no table of that name exists yet; otherwise the
					// existing table is kept and the passed rows are not used.
					if (mDataSet.Tables.IndexOf(TableName) < 0) mDataSet.Tables.Add(data);
					DataTable = mDataSet.Tables[TableName];
					return;
				}
			}

			string sql = string.Empty;
			DbCommand aDBCommand = null;

			// The view name is the starting text that QueryHelper.GetCondition extends with the
			// Where and join clauses.
			sql = @"View_HR_Person_Info";

			if (!string.IsNullOrEmpty(Condittion))
			{
				sql = QueryHelper.GetCondition(sql, "Where", Condittion);
			}

			if (!string.IsNullOrEmpty(s_constract_sign))
			{
				sql = QueryHelper.GetCondition(sql, "Left Join", s_constract_sign, "main");
			}
			

			aDBCommand = GARRERIAMain.DbMain.GetSqlStringCommand( sql );
			GARRERIAMain.DbMain.LoadDataSet( aDBCommand, mDataSet, TableName );

			DataTable = mDataSet.Tables[TableName];
		}

		public override string GetParameter( string paraname )
		{
			string sName = GARRERIAMain.SystemVars[ "Current_Database_Name" ].ToString();
			DataRow aDataRow = null;

			// The first row is taken when there is one, but no case below reads it.
			if ( mDataSet.Tables[mTableName].Rows.Count > 0 )
			{
				aDataRow = mDataSet.Tables[mTableName].Rows[0];
			}

			switch ( paraname )
			{
				case "Today":
					return GARRERIAMain.SystemVars[ "Today" ].ToString().Trim();
					break;

				case "SystemUserID":
					return GARRERIAMain.SystemVars[ "SystemUserID" ].ToString().Trim();
					break;

				case "SystemUserName":
					return GARRERIAMain.SystemVars[ "SystemUserName" ].ToString().Trim();
					break;

				case "CompanyName":
					return GARRERIAMain.SystemVars[ "CompanyName" ].ToString().Trim();
						break;

				case "Company_Name":
					return GARRERIAMain.SystemVars[ "Company_Name" ].ToString().Trim();
						break;

				case "Company_Address":
					return GARRERIAMain.SystemVars[ "Company_Address" ].ToString().Trim();
						break;

				case "Company_Logo":
					return GARRERIAMain.SystemVars[ "Company_Logo" ].ToString().Trim();
						break;
			}

			// Names without a case, such as Print_Date and Image_Signature from GetVarList, return
			// an empty string.
			return "";
		}

		public override List<string> GetVarList()
		{
			string[] s = { "Today", "SystemUserID","SystemUserName","CompanyName","Company_Logo", "Company_Name", "Company_Address", "Company_Phone","Print_By","Print_Date","Image_Signature" };
			return new List<string>( s );
		}
	}
}
