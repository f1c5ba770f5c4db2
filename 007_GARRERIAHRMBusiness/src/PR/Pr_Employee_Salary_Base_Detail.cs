/*
 * Loads, validates and saves employee salary-base detail rows, together with the lookup tables
 * shown alongside them. LoadData builds a SELECT from the optional field list, the condition and
 * an organization filter, and can narrow it to one employee id. It then keys the rows on salary
 * base, salary base id and from date, and pulls the lookup tables into the same DataSet. Before
 * saving, CheckBusinessRules rejects incomplete rows and UpdateData stamps edited rows with the
 * server time and user. ImportData fills To_date from a months value read per salary-base pair.
 */
using System;
using System.Data;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.PR
{
	public class Pr_Employee_Salary_Base_Detail : GARRERIA.Base.Classes.ObjectBase
	{
		private DataTable _dm_template_details;
		private DateTime _daactivated = DateTime.Now;
		private string _employee_id = string.Empty;
		
		#region constructure
		//Constructor
		public Pr_Employee_Salary_Base_Detail(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, bool isempty):base(garreriaMain,GARRERIA.HRMBusiness.TableName.PR_EMPLOYEE_SALARY_BASE_DETAIL_TABLE)
		{
			// Passing isempty as true skips the query, so the object starts without rows, but
			// LoadFields still runs and the field descriptions are available.
			if(!isempty)  LoadData();
 
			LoadFields();
		}

		//Constructor
		public Pr_Employee_Salary_Base_Detail(GARRERIA.Base.Systems.GARRERIAMain garreriaMain):base(garreriaMain,GARRERIA.HRMBusiness.TableName.PR_EMPLOYEE_SALARY_BASE_DETAIL_TABLE)
		{
			LoadData();
 
			LoadFields();
		}

		//Constructor
		public Pr_Employee_Salary_Base_Detail(GARRERIA.Base.Systems.GARRERIAMain garreriaMain,string employee_id):base(garreriaMain,GARRERIA.HRMBusiness.TableName.PR_EMPLOYEE_SALARY_BASE_DETAIL_TABLE)
		{
			// Set before LoadData because LoadData reads this id to add the employee filter to the
			// query.
			_employee_id = employee_id;							 
			LoadData();
 
			LoadFields();
		}
		#endregion
		
		#region publish
		public string Employee_id 
		{
			get { return _employee_id; }
			set { _employee_id = value; }
			
		}
		#endregion
		
		//Load field
		public override void LoadFields()
		{
			// A new list is built on every call, so calling it again replaces the field
			// descriptions instead of adding duplicates; only the three id fields are passed true.
			FieldCollection = new System.Collections.Generic.List<FieldInfo>();

			
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.EMPLOYEE_SALARY_BASE_DETAIL_ID,DbType.String,true));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.EMPLOYEE_SALARY_BASE_ID,DbType.String,true));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.SALARY_BASE_ID,DbType.String,true));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.FROM_DATE,DbType.DateTime,false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.TO_DATE,DbType.DateTime,false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.AMOUNT,DbType.Decimal,false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.DEPENDON,DbType.String,false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.ISACTIVED,DbType.String,false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.DAACTIVATED,DbType.DateTime,false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.DUACTIVATED,DbType.String,false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.DELETED,DbType.String,false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.REASON_ACTIVATED,DbType.String,false));
		}
		
		public override void LoadData()
		{
			string cmdText=string.Empty;
			// Starts from all columns; a non-empty FieldList replaces the column list on the next
			// line.
			cmdText = "SELECT * FROM " + TableNameOrig;
			//BEGIN: Load data by FieldList
			if(this.FieldList.Length!=0) cmdText = "SELECT " + this.FieldList + " FROM " + TableNameOrig;
            //END: Load data by FieldList
            //BEGIN: Load data by Conditition
            if(this.Condittion.Length !=0)
            {
                // Both branches join the condition to an organization filter with AND, for example
                // "SELECT * FROM T WHERE X=1 AND <filter>"; the filter comes from
                // GetOrganizationFilter or from IdManager depending on IsOrganizationFilter.
                if(this.IsOrganizationFilter)
                {
                    //BEGIN: Kiểm tra tổ chức khai thác
				    cmdText = cmdText + " WHERE " + this.Condittion + " AND " + GetOrganizationFilter();
                    //END: Kiểm tra tổ chức khai thác
                }
                else
                {
                    cmdText = cmdText + " WHERE " + this.Condittion + " AND " + this.GARRERIAMain.IdManager.GetStringValue(TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID);
                }
				
            }
            else
			{
                // Every path adds a WHERE clause, so the employee filter appended afterwards can
                // always begin with AND; quotes in the id are doubled, so ab'c is sent as ab''c.
                if(this.IsOrganizationFilter)
                {
                    cmdText = cmdText + " WHERE " + GetOrganizationFilter();
                }
                else
                {
                    cmdText = cmdText + " WHERE " + this.GARRERIAMain.IdManager.GetStringValue(TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID);
                } 
                
			}
            //END: Load data by Condition
            if(_employee_id != string.Empty) cmdText = cmdText + " AND (" + PR_EMPLOYEE_SALARY_BASE_FLD.EMPLOYEE_ID + "='" + (_employee_id ?? string.Empty).Replace("'", "''") + "') ";
			cmdText = cmdText + " ORDER BY " + PR_EMPLOYEE_SALARY_BASE_FLD.EMPLOYEE_ID;
			// Clearing first makes a reload replace the rows instead of merging them with the old
			// ones.
			if(DataTable !=null) DataTable.Clear();
            
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(cmdText), this.DataSet, this.TableName);
			
			// The composite key on these three columns is what Rows.Find and duplicate checks rely
			// on; if the loaded rows repeat a key, setting PrimaryKey throws.
			DataTable.PrimaryKey=new DataColumn[] { this.DataTable.Columns[PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.EMPLOYEE_SALARY_BASE_ID], this.DataTable.Columns[PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.SALARY_BASE_ID], this.DataTable.Columns[PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.FROM_DATE] };
			// Lookup tables are loaded after the main table, into the same DataSet.
			LoadOtherDm();

		}
		
		public override void SetRole()
		{
			// Selects which permission entry guards this object, depending on which security
			// scheme is active.
			if (GARRERIAMain.IsCheckSecurityNew)
			{
				 mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_BASE;
			}
			else
			{
				GARRERIAFunction = GARRERIAFunctionCollection.PR_EMPLOYEE_SALARY_BASE;
			}
		}
		
		public override void LoadOtherDm()
		{
			// Each lookup table is added only when the DataSet lacks it, so repeated LoadData
			// calls do not load it again.
			if(this.DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.TableName.PR_EMPLOYEE_SALARY_BASE_TABLE)<0)
			{
				this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA.HRMBusiness.TableName.PR_EMPLOYEE_SALARY_BASE_TABLE,
                    "*", PR_EMPLOYEE_SALARY_BASE_FLD.EMPLOYEE_SALARY_BASE_ID);
			}
			
			if(this.DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.TableName.ATT_SALARY_BASE_TABLE)<0)
			{
				this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA.HRMBusiness.TableName.ATT_SALARY_BASE_TABLE,
                    "*", ATT_SALARY_BASE_FLD.ATT_SALARY_BASE_ID);
			}
			
			if(this.DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName)<0)
			{
				// A copy is added because a DataTable can belong to only one DataSet, and the
				// shared organization table already belongs elsewhere.
				this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
			}
			
			if(this.DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.TableName.HR_EMPLOYEE_TABLE) < 0)
			{
				this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA.HRMBusiness.TableName.HR_EMPLOYEE_TABLE,
                    "*", HR_EMPLOYEE_FLD.EMPLOYEE_ID);
			}
			
			if(this.DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.TableName.HR_PROFILE_TABLE) < 0)
			{
				this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA.HRMBusiness.TableName.HR_PROFILE_TABLE,
                    "*", HR_PROFILE_FLD.EMPLOYEE_ID);
			}
			
		}
		
		public override void RefreshDm()
		{
			// Unlike LoadOtherDm, these four lookups are reloaded without checking whether they
			// exist; the organization table is not refreshed here.
			DataTable tbdm_template = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA.HRMBusiness.TableName.ATT_SALARY_BASE_TABLE,
                "*", ATT_SALARY_BASE_FLD.ATT_SALARY_BASE_ID);
			DataTable tbhr_employee = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA.HRMBusiness.TableName.HR_EMPLOYEE_TABLE,
                "*", HR_EMPLOYEE_FLD.EMPLOYEE_ID);
			DataTable tbhr_profile = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA.HRMBusiness.TableName.HR_PROFILE_TABLE,
                "*", HR_PROFILE_FLD.EMPLOYEE_ID);
			DataTable tbPr_Employee_Salary_Base = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA.HRMBusiness.TableName.PR_EMPLOYEE_SALARY_BASE_TABLE,
                "*", PR_EMPLOYEE_SALARY_BASE_FLD.EMPLOYEE_SALARY_BASE_ID);
		}
		
		public override DataRow AddNew()
		{
			DataRow row= base.AddNew ();
			// When the object was built for an employee, the new row gets that id in its
			// EMPLOYEE_SALARY_BASE_ID column and the edit is ended so the value is committed.
			if(_employee_id != string.Empty)
			{
				row[PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.EMPLOYEE_SALARY_BASE_ID]= _employee_id;
				row.EndEdit();
			}
			return row;
		}
		
		public override DataRow AddNew (DataRow row)
		{
			// Creates a blank row through the parameterless AddNew and ends its edit.
			DataRow newRow= base.AddNew ();
			newRow.EndEdit();
			return newRow ;
		}
	
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules ();
			// The counter advances for deleted rows too, so the reported line number matches the
			// row's position in the table.
			int lineRow=1;
			foreach (DataRow row in this.DataTable.Rows)
			{
				if (row.RowState != DataRowState.Deleted)
				{
					
					// ToString on DBNull gives an empty string, so a null value fails these checks
					// the same way a blank one does; the first failing row stops the check with an
					// exception.
					if(row[PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.EMPLOYEE_SALARY_BASE_ID].ToString().Trim()==string.Empty)
					{
						throw new GARRERIAException(null,MessageId.NOT_IDENTITY_KEY ,this.TableName,PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.EMPLOYEE_SALARY_BASE_ID,lineRow);
					}
					if(row[PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.SALARY_BASE_ID].ToString().Trim()==string.Empty)
					{
							throw new GARRERIAException(null,MessageId.EMPTY_DATA ,this.TableName,PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.SALARY_BASE_ID,lineRow);
					}
					if(row[PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.FROM_DATE].ToString().Trim()==string.Empty)
					{
							throw new GARRERIAException(null,MessageId.EMPTY_DATA ,this.TableName,PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.FROM_DATE,lineRow);
					}
				}
				lineRow+=1;
			}
		}

	
		public override void UpdateData()
		{
			// The server time is read once, so every modified row in this save gets the same
			// stamp.
			DateTime serverTime=Functions.GetDateTimeServer(GARRERIAMain);
			foreach(DataRow row in this.DataTable.Rows)
			{
				// Only Modified rows are stamped; Added rows keep whatever the activation columns
				// already hold.
				if(row.RowState== DataRowState.Modified)
				{
					row[PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.DAACTIVATED]= serverTime;
					row[PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.DUACTIVATED]= this.GARRERIAMain.UserInfo.UserID;
					row.EndEdit();
				}
			}
			// The rows are persisted by the base class only after the stamps are written.
			base.UpdateData ();
		}
		
		public override void ImportData(DataTable excelData, DataTable dm_template_detail)
		{
			// The base import runs first; the loop below then adjusts the rows it produced.
			base.ImportData (excelData, dm_template_detail);
			
			try
	    	{
				
				string sql = "select Employee_salary_base_id, Salary_base_id, Months from PR_Salary_Base_Detail";
			
				DataTable dtImport = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), "Pr_salary_base_Detail");
				// The key on the pair of ids lets Rows.Find look up Months directly; duplicate
				// pairs in the source make setting the key throw.
				dtImport.PrimaryKey=new DataColumn[] { dtImport.Columns["Employee_salary_base_id"], dtImport.Columns["Salary_base_id"] };


            	foreach (DataRow row in this.DataTable.Rows)
             	{
                 	if (row.RowState != DataRowState.Deleted)
                 	{		
						// Rows with no matching pair keep their current To_date.
						DataRow rse = dtImport.Rows.Find(new object[] { row["Employee_salary_base_id"],  row["Salary_base_id"]});

                     	if (rse != null)
                     	{
					  		// AddMonths clamps to the end of the month, so a From_date on the 31st
					  		// with Months 1 lands on the last day of the next month when that
					  		// month is shorter; an empty From_date makes Convert throw.
					  		row["To_date"] = Convert.ToDateTime(row["From_date"]).AddMonths(Convert.ToInt32(rse["Months"]));
					    	row.EndEdit();
				     	}
                  	}
                }
	        }
	        catch (GARRERIAException ex)
	        {
	            throw ex;
	        }
		}

	}
}
