/*
 * Keeps time rounding rules for a salary type: each row gives a Start_Value to End_Value range and
 * the Round_Value that replaces any value in it. Callers set Salary_Type_ID and EffectiveDate,
 * then call LoadData, which reads the rows for that type whose EffectiveDate is on or before the
 * chosen date, filtered by organization and newest first. AddNew stamps these same two values,
 * plus the user's OrganizationID, on new rows. LoadOtherDm puts Hr_Time_Work_Round_Type and
 * Pays_Tim into the shared DataSet. The static GetRound_Value applies the rules to a single value.
 */
using System;
using GARRERIA.Base;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;


using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR
{
	public class Hr_Time_Work_Round_Rule : ObjectBase
	{

		#region Variables
		string _Salary_Type_ID = string.Empty;
		DateTime _EffectiveDate = DateTime.Today;
		#endregion

		#region Constructors

        /// <summary>
        /// _Salary_Type_ID is still empty here, so LoadData runs the query that matches no rows,
        /// which gives an empty table with the columns in place.
        /// </summary>
        public Hr_Time_Work_Round_Rule(GARRERIAMain garreriaMain)
            : base(garreriaMain, "Hr_Time_Work_Round_Rule")
		{
			LoadData();
			LoadFields();
}

        /// <summary>
        /// Passing isempty as true skips LoadData entirely, so DataTable is only filled once
        /// LoadData is called later.
        /// </summary>
        public Hr_Time_Work_Round_Rule(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Time_Work_Round_Rule")
		{
            if (!isempty)
            {
                LoadData();
            }

			LoadFields();
}
        public Hr_Time_Work_Round_Rule(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "Hr_Time_Work_Round_Rule")
		{
			LoadFields();}

		#endregion

		#region Methods


		public string Salary_Type_ID
			{
				get
				{
					return _Salary_Type_ID;
				}
				set
				{
					_Salary_Type_ID = value;
				}
			}

		public DateTime EffectiveDate
			{
				get
				{
					return _EffectiveDate;
				}
				set
				{
					_EffectiveDate = value;
				}
			}

		/// <summary>
		/// Create List of FieldInfo
		/// </summary>
		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Type_ID", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OrganizationID", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EffectiveDate", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Value", DbType.Decimal));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Value", DbType.Decimal));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Round_Value", DbType.Decimal));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Unit_ID", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UserName", DbType.String));
		}

		/// <summary>
		/// Load data from datasource
		/// </summary>
		public override void LoadData()
		{
			string sqlCommand = string.Empty;
			DbCommand dbCommand = null;
			// An empty Salary_Type_ID falls through to the "1=2" query, which still yields the
			// table schema but no rows.
			if (_Salary_Type_ID.Length > 0)
			{
				string[] arrayParam = new string[7];
				arrayParam[0] = "Select * From Hr_Time_Work_Round_Rule Where Salary_Type_ID = ";
				arrayParam[1] = "@Salary_Type_ID";
				arrayParam[2] = " and EffectiveDate <= ";
				arrayParam[3] = "@EffectiveDate";
				arrayParam[4] = " and ";
				arrayParam[5] = GetOrganizationFilter();
				// Descending order puts the latest rule still in effect first, and GetRound_Value
				// relies on row order.
				arrayParam[6] = " Order By EffectiveDate desc";
				sqlCommand = string.Concat(arrayParam);
			}
			else
			{
				sqlCommand = "Select * From Hr_Time_Work_Round_Rule Where 1=2";
			}
			dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
			// The parameters are added only in the branch whose SQL names them.
			if (_Salary_Type_ID.Length > 0)
			{
						GARRERIAMain.DbMain.AddInParameter(dbCommand, "Salary_Type_ID", DbType.String,_Salary_Type_ID);
				GARRERIAMain.DbMain.AddInParameter(dbCommand, "EffectiveDate", DbType.DateTime,_EffectiveDate);
			}
			// Clearing first means a reload for another type or date does not keep the rows of the
			// previous load.
			if (DataTable != null)
			{
				DataTable.Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
		}

		public override DataRow AddNew()
		{
			DataRow dr = base.AddNew();
			dr["Salary_Type_ID"] = _Salary_Type_ID;
			dr["EffectiveDate"] = _EffectiveDate;
			dr["OrganizationID"] = GARRERIAMain.UserInfo.OrganizationID;
			
			return dr;
		}

		/// <summary>
		/// Add role willbe used in this object for security
		/// </summary>
		public override void SetRole()
		{
		}

		/// <summary>
		/// Check user's input before save data
		/// </summary>
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
            int icolindex = GARRERIAConst.TabIndex_Default;
			// Deleted rows are skipped because reading their current values throws.
			foreach (DataRow dr in DataTable.Rows)
			{
				if (dr.RowState != DataRowState.Deleted)
				{
					if (dr["Salary_Type_ID"].ToString().Trim() == "") {
						throw new GARRERIAException(null, "This column was empty : " , TableName , "Salary_Type_ID",icolindex);
					}
				}
			}
		}

		public override void LoadOtherDm()
		{
			// IndexOf returning -1 means the table is absent, so each table is loaded only once
			// per DataSet, whereas RefreshDm reloads both without checking.
			if (DataSet.Tables.IndexOf("Hr_Time_Work_Round_Type") < 0)
			{
				DataTable testDataTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Hr_Time_Work_Round_Type","Hr_Time_Work_Round_Type_Load_By_PK","@Column_Type_ID=N'@ShareRptParam000'");
			}
			if (DataSet.Tables.IndexOf("Pays_Tim") < 0)
			{
				DataTable pdm = GARRERIAMain.TableManager.LoadOrganizationTable(DataSet,"Pays_Tim");
				DataTable pdmTable = DataSet.Tables["Pays_Tim"];
				DataColumn[] pdmKeys = new DataColumn[1];
				pdmKeys[0] = DataSet.Tables["Pays_Tim"].Columns["Salary_Type_ID"];
				// The key lets rows be found by Salary_Type_ID, and setting it throws if that
				// column holds duplicate values.
				pdmTable.PrimaryKey = pdmKeys;
			}
		}
		/// <summary>
		/// Refresh datamanager to get all new data from the database
		/// </summary>
		public override void RefreshDm()
		{
			DataTable ddm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Hr_Time_Work_Round_Type","Hr_Time_Work_Round_Type_Load_By_PK","@Column_Type_ID=N'@ShareRptParam000'");
			ddm = GARRERIAMain.TableManager.LoadOrganizationTable(DataSet,"Pays_Tim");
		}
		#endregion

		#region HAM DOI CAC GIA TRI ROUND

		/// <summary>
		/// Rows are scanned in table order with both bounds inclusive, so the first matching row
		/// wins. For example, with a row 0.5 to 1 that rounds to 1, a value of 0.75 returns 1,
		/// while 1.2 with no covering row returns 1.2 unchanged.
		/// </summary>
		public static decimal GetRound_Value(DataTable dt, string column_type_id, decimal s_value)
		{

			foreach (DataRow dr in dt.Rows)
			{
				if (dr.RowState != (DataRowState.Deleted))
				{
					// Before comparing, the stored ID has that literal text removed, so IDs that
					// carry it still match the plain column_type_id.
					if (dr["Salary_Type_ID"].ToString().Replace("@ShareRptParam000", "") == column_type_id)
					if (s_value >= Convert.ToDecimal(dr["Start_Value"]))
					if (s_value <= Convert.ToDecimal(dr["End_Value"]))
					{
						return Convert.ToDecimal(dr["Round_Value"]);
					}
				}
			}
			return s_value;
		}
		#endregion

	}
}
