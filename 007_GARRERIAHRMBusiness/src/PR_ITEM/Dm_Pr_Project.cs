/*
 * Business object for a project table: it builds the table's field list, loads the
 * project-contract linkage table into the same DataSet, validates rows before saving, and refuses
 * to delete projects that employees still reference. Every constructor builds the field list; they
 * differ in whether they wrap an existing DataSet table, start empty, or load rows first.
 * CheckBusinessRules and DeleteInData both call CheckIfProjectMaped, which runs a count query
 * against the database for each project it checks.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.HRMBusiness;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
	public class Dm_Pr_Project: ObjectBase
	{
		/// <summary>
		/// Wraps a table that already exists in the given DataSet, so no data is loaded here.
		/// </summary>
		public Dm_Pr_Project(GARRERIAMain ftsmain,DataSet ds, string tableName): base(ftsmain,ds,tableName,TablesName.Dm_Pr_Project) 
		{
			 LoadFields();
		}
		public Dm_Pr_Project(GARRERIAMain ftsmain,bool isempty): base(ftsmain,TablesName.Dm_Pr_Project) 
		{
			// Passing isempty as true gives an object with its field list but no rows.
			if (!isempty) 
			{
				LoadData();
			}
			LoadFields();
		}
		public Dm_Pr_Project(GARRERIAMain ftsmain): base(ftsmain,TablesName.Dm_Pr_Project) 
		{
			LoadData();
			LoadFields();
		}
        public override void LoadFields()
        {
			FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			// The "All" column is the value the deletion check reads from a row's original
			// version, and it is copied into ProjectID when ProjectID is blank.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"All",System.Data.DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ProjectID",System.Data.DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Description",System.Data.DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"AccountingRef",System.Data.DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DateFrom",System.Data.DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DateTh",System.Data.DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Note",System.Data.DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ApprovalDate",System.Data.DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Approver",System.Data.DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ClosingDate",System.Data.DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Closer",System.Data.DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SPC_APointer",System.Data.DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"APTXT",System.Data.DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SPC_SPointer",System.Data.DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SPTXT",System.Data.DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ProjectGroupID",System.Data.DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ProjectGroupIDTXT",System.Data.DbType.String,false));
		} 		
		
		public override void LoadOtherDm()
		{
			// The linkage table is loaded only if the DataSet lacks it, so repeated calls do not
			// reload it.
			if (DataSet.Tables.IndexOf(TablesName.Dm_Pr_Project_Contract_Linkage) < 0)
			{
				DataTable dmprprojectcontractlinkage =GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,TablesName.Dm_Pr_Project_Contract_Linkage,SqlStatement.SELECT_ALL,"ProjectID");
			}	
		}	
	
		public override void RefreshDm()
		{
			// Unlike LoadOtherDm, this reloads the linkage table every time it is called.
			DataTable dmprprojectcontractlinkage =GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,TablesName.Dm_Pr_Project_Contract_Linkage,SqlStatement.SELECT_ALL,"ProjectID");
		}	

		public override void SetRole()
		{
			mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_PR_PROJECT;
		}
		
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
			// RowIndex advances for every row, including deleted ones, so the index passed to each
			// exception matches the row's position in DataTable.Rows.
			int RowIndex = 0;
			foreach (DataRow dr in DataTable.Rows)
			{
				//kiem tra truong bat buoc nhap
				if (dr.RowState != DataRowState.Deleted)
				{
					if (DataBaseUtil.Trim(dr["ProjectID"].ToString(),"")==""){
						// A blank key is filled from All: with All "P01" and an empty ProjectID,
						// the row is saved with ProjectID "P01".
						dr["ProjectID"]=dr["All"];
					}
					// The date check runs only when both dates are set. The first rule that fails
					// throws, so later rules and rows are not checked.
					if (dr["DateFrom"]!=DBNull.Value && dr["DateTh"]!=DBNull.Value && DataManipulationUtil.isGreaterDate(System.Convert.ToDateTime(dr["DateFrom"]),System.Convert.ToDateTime(dr["DateTh"]))){
						throw new GARRERIAException(ResourceUtil.getResMsg("datenotvalid"),"DateFrom",RowIndex,TablesName.Dm_Pr_Project);
					}
					if (DataBaseUtil.Trim(dr["Description"].ToString(),"")==""){
						throw new GARRERIAException(ResourceUtil.getResMsg("Project_Error1"),"Description",RowIndex,TablesName.Dm_Pr_Project);
					}
					if (DataBaseUtil.Trim(dr["AccountingRef"].ToString(),"")==""){
						throw new GARRERIAException(ResourceUtil.getResMsg("Project_Error2"),"AccountingRef",RowIndex,TablesName.Dm_Pr_Project);
					}
				}
				//check Bug If Project is delete then check 
				if (dr.RowState == DataRowState.Deleted)
				{
					// A deleted row's current values cannot be read, so the key comes from its
					// Original version.
					if (CheckIfProjectMaped(dr["All", DataRowVersion.Original].ToString().Trim()))
					{
						throw new GARRERIAException(ResourceUtil.getResMsg("Project_Error3"),"All",RowIndex,TablesName.Dm_Pr_Project);
					}
				}
				
				RowIndex = RowIndex + 1;
			}
		}
		public override void DeleteInData(object id)
		{
			// This is the direct delete path, separate from row validation. It applies the same
			// mapping check before the base class deletes the row.
			if(CheckIfProjectMaped(id.ToString().Trim()))
				throw new GARRERIAException(ResourceUtil.getResMsg("Project_Error3"),"All");
			base.DeleteInData(id);
		}
		/// <summary>
		/// Returns false when the query gives no value, DBNull or a zero count; a positive count
		/// counts as mapped.
		/// </summary>
		public bool CheckIfProjectMaped(string projectID)
		{
			// Counts employees whose Project matches a Pr_Project_Linkage row that has the given
			// ProjectID. The value is passed as a parameter rather than joined into the SQL text.
			string sqlUpdate = @"select count(Employee.[All]) from Employee,Pr_Project_Linkage
								 where Employee.Project = Pr_Project_Linkage.ProjectID
								 And ProjectID=@ProjectID";
			DbCommand dbCommand =  GARRERIAMain.DbMain.GetSqlStringCommand(sqlUpdate);
			GARRERIAMain.DbMain.AddInParameter(dbCommand,"@ProjectID",System.Data.DbType.String,projectID);
			object linkedCount = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
			if (linkedCount !=null)
			{
				return (linkedCount==DBNull.Value)?false:System.Convert.ToInt32(linkedCount)>0;
			}				
			return false;
		}
	}
}
