/*
 * Keeps an in-memory table of Pr_Mapping_Salary_Emp_Erp rows, one per employee mapping, together
 * with the lookup tables it uses, all in the base object's shared DataSet. Constructors register
 * the column metadata in FieldCollection and usually load every row. LoadData and LoadEmptyData
 * fill the same DataSet table and key it on Mapping_Salary_Emp_Erp_ID. AddRowBySelected and the
 * primary-key lookups depend on that key being set. LoadOtherDm and RefreshDm add organisation,
 * employee and salary-type tables to the same DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.PIT
{
	public  class Pr_Mapping_Salary_Emp_Erp:GARRERIA.Base.Classes.ObjectBase
	{
		#region Contructor
		/// <summary>
		/// Registers fields before loading, so FieldCollection is filled by the time the rows
		/// arrive.
		/// </summary>
		public Pr_Mapping_Salary_Emp_Erp(GARRERIAMain ftsmain) : base(ftsmain, "Pr_Mapping_Salary_Emp_Erp")
		{
			LoadFields();
			LoadData();
		}
		/// <summary>
		/// When isempty is true no rows are loaded, and only the field metadata is set up;
		/// otherwise rows are loaded first and fields registered afterwards.
		/// </summary>
		public Pr_Mapping_Salary_Emp_Erp(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Pr_Mapping_Salary_Emp_Erp")
		{
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}
		#endregion

		#region Functions
		/// <summary>
		/// Rebuilds the metadata list from scratch on each call, so calling it twice leaves no
		/// duplicate entries. Only Mapping_Salary_Emp_Erp_ID is registered with the flag set to
		/// true, and it is also the one name put in ExcludedFieldList.
		/// </summary>
		public override void LoadFields()
		{
			FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mapping_Salary_Emp_Erp_ID", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIMEKEEPING_CODE", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remark", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Active", DbType.Boolean, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Creator", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateCreate", DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modify_Date", DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_by", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Efficient_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organization_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Department", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID_CARD", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MS_THUE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MS_SO_BHXH", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USERNAME_VPBANK", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NGAY_CAP_CMT", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SIGN_LETTER_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SIGN_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SIGN_POSITION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POSITION_LEVEL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BHINDEX", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VPACCOUNT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_NO", DbType.String, false));
            


            ExcludedFieldList = "Mapping_Salary_Emp_Erp_ID";
		}

		

		/// <summary>
		/// The condition 1=2 matches no row, so the query brings back only the column schema,
		/// giving an empty table ready for new rows.
		/// </summary>
		public override void LoadEmptyData()
		{
			string sqlCommand = "Select * From Pr_Mapping_Salary_Emp_Erp Where 1=2";
			System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

			// Clearing the existing table before the reload keeps rows from an earlier load from
			// mixing with the new result.
			if (DataTable != null)
			{
				DataTable.Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];

			// Unlike LoadData, this path also attaches the lookup tables to the DataSet.
			LoadOtherDm();

			DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Mapping_Salary_Emp_Erp_ID"] };
		}

		/// <summary>
		/// DISTINCT drops rows that are identical in every column, and the primary key is set
		/// afterwards so that Rows.Find can be used on the result.
		/// </summary>
		public override void LoadData()
		{
            string sqlCommand = "Select DISTINCT * From Pr_Mapping_Salary_Emp_Erp ";

            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
           

            if (DataTable != null)
			{
				DataTable.Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
           
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Mapping_Salary_Emp_Erp_ID"] };
        }

        /// <summary>
        /// Copies rows from dtselected into this table, skipping deleted rows and any ID already
        /// present. Rows.Find needs the primary key that LoadData or LoadEmptyData set. For
        /// example, with IDs 5 and 7 selected and 5 already loaded, only 7 is added.
        /// </summary>
        public void AddRowBySelected(DataTable dtselected)
        {
            foreach (DataRow dr in dtselected.Rows)
            {
                // The values of a row in the Deleted state cannot be read, so such rows must be
                // skipped before any column is accessed.
                if (dr.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                if (DataTable.Rows.Find(dr["Mapping_Salary_Emp_Erp_ID"]) == null)
                {
                    DataRow row = this.AddNew();
                    row["Mapping_Salary_Emp_Erp_ID"] = dr["Mapping_Salary_Emp_Erp_ID"];
                    // Employee_ID and TIMEKEEPING_CODE are set to fixed values rather than copied
                    // from the selected row, and Efficient_Date takes the current time.
                    row["Employee_ID"] = string.Empty;
                    row["TIMEKEEPING_CODE"] = 0;                   
                    row["Description"] = dr["Description"];
                    row["Remark"] = dr["Remark"];
                    row["Is_Active"] = dr["Is_Active"];
                    row["Creator"]=dr["Creator"];
                    row["DateCreate"] = dr["DateCreate"];
                    row["Modify_Date"]= dr["Modify_Date"];
                    row["Modified_by"] = dr["Modified_by"];
                    row["Efficient_Date"] = DateTime.Now;
                    row.EndEdit();
                }
            }
        }

		/// <summary>
		/// Each lookup table is added only when the DataSet has no table of that name, so repeated
		/// calls do not add it twice. Employee and salary-type rows are limited to Status_Code
		/// ACTIVE.
		/// </summary>
		public override void LoadOtherDm()
		{
			if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
			{
				DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
			}
			if (DataSet.Tables.IndexOf("Pr_Hr_Employee") < 0)
			{
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Hr_Employee",
					"Status_Code='ACTIVE'", "Employee_Code");
			}
			if (DataSet.Tables.IndexOf("Pr_Salary_Type") < 0)
			{
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Salary_Type",
					"Status_Code='ACTIVE'", "Salary_Type_Code");
			}
		}

		public override void RefreshDm()
		{
			// As in LoadOtherDm, the organisation table is added only if the DataSet does not
			// already hold a table of this name.
			if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
			{
				DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
			}
			// The view table gets a composite key of ID and EMPLOYEE_NAME, so lookups on it must
			// supply both values.
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, String.Format("v_employee_hsns"),
				"Status_Code='ACTIVE'", "Employee_Code");
			DataTable t = DataSet.Tables[String.Format("v_employee_hsns")];
			t.PrimaryKey = new DataColumn[] { DataSet.Tables[String.Format("v_employee_hsns")].Columns["ID"], DataSet.Tables[String.Format("v_employee_hsns")].Columns["EMPLOYEE_NAME"] };
			// Unlike in LoadOtherDm, the employee and salary-type loads here run on every call,
			// whether or not the tables already exist.
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Hr_Employee",
				"Status_Code='ACTIVE'", "Employee_Code");
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Salary_Type",
				"Status_Code='ACTIVE'", "Salary_Type_Code");
		}
		#endregion
	}


}
