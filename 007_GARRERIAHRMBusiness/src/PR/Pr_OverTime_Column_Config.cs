/*
 * Manages the rows of one configuration table that pairs a configuration Name with an overtime
 * Column_Id, built on ObjectBase. Each constructor chooses whether to load rows and then runs
 * LoadFields to describe the nine columns. LoadData fills the shared DataSet from the SQLStore
 * select text and sets a composite key on Name and Column_Id. It then calls LoadOtherDm, which
 * adds two localized lookup tables to the same DataSet. CheckBusinessRules checks rows before
 * saving, AddNew gives new rows a starting RecStatus, and a static helper finds a column's NAME in
 * a view table.
 */
#region System
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
#endregion
namespace GARRERIA.HRMBusiness.PR
{
	public class Pr_OverTime_Column_Config:ObjectBase
	{
		public Pr_OverTime_Column_Config(GARRERIAMain garreriaMain):base(garreriaMain, Pr_OverTime_Column_ConfigStore.GetInstance().TableName)
		{
			LoadData();
			LoadFields();
		}
		/// <summary>
		/// When isempty is true, neither LoadData nor LoadEmptyData runs, so DataTable is left as
		/// the base constructor set it.
		/// </summary>
		public Pr_OverTime_Column_Config(GARRERIAMain ftsmain,bool isempty):base(ftsmain,Pr_OverTime_Column_ConfigStore.GetInstance().TableName)
		{
			if(!isempty)
			{
				LoadData();
			}
			LoadFields();
		}
		public Pr_OverTime_Column_Config(GARRERIAMain ftsmain,DataSet ds):base(ftsmain,Pr_OverTime_Column_ConfigStore.GetInstance().TableName)
		{
			LoadFields();

		}
		public override void LoadFields()
		{
			fieldCollection = new List<FieldInfo>();
			// The false || part has no effect, so each field's required flag is the parsed
			// Mandatory string, shared by all nine fields; Boolean.Parse throws FormatException
			// unless that string is "True" or "False", ignoring case.
			fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,Pr_OverTime_Column_ConfigStore.Name,DbType.String, false || Boolean.Parse(Pr_OverTime_Column_ConfigStore.Mandatory)));
			fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,Pr_OverTime_Column_ConfigStore.Column_Id,DbType.String, false || Boolean.Parse(Pr_OverTime_Column_ConfigStore.Mandatory)));
			fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,Pr_OverTime_Column_ConfigStore.Column_Name,DbType.String, false || Boolean.Parse(Pr_OverTime_Column_ConfigStore.Mandatory)));
			fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,Pr_OverTime_Column_ConfigStore.RecStatus,DbType.Int32, false || Boolean.Parse(Pr_OverTime_Column_ConfigStore.Mandatory)));
			fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,Pr_OverTime_Column_ConfigStore.Oper,DbType.String, false || Boolean.Parse(Pr_OverTime_Column_ConfigStore.Mandatory)));
			fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,Pr_OverTime_Column_ConfigStore.Create_User,DbType.String, false || Boolean.Parse(Pr_OverTime_Column_ConfigStore.Mandatory)));
			fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,Pr_OverTime_Column_ConfigStore.Create_Date,DbType.DateTime, false || Boolean.Parse(Pr_OverTime_Column_ConfigStore.Mandatory)));
			fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,Pr_OverTime_Column_ConfigStore.Update_User,DbType.String, false || Boolean.Parse(Pr_OverTime_Column_ConfigStore.Mandatory)));
			fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,Pr_OverTime_Column_ConfigStore.Update_Date,DbType.DateTime, false || Boolean.Parse(Pr_OverTime_Column_ConfigStore.Mandatory)));
			this.ExcludedFieldList = Pr_OverTime_Column_ConfigStore.Update_Date;
		}


		public override void LoadData()
		{
			string strSql=string.Empty;
			strSql=SQLStore.Pr_OverTime_Column_Config_Select_CommandText;
			DbCommand dbCommand=GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand,DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			// The key spans both columns, so one Column_Id may repeat under different Names. If
			// the loaded rows repeat a (Name, Column_Id) pair, setting PrimaryKey throws, and
			// adding such a pair later raises ConstraintException.
			DataTable.PrimaryKey = new DataColumn[]{DataTable.Columns[Pr_OverTime_Column_ConfigStore.Name],DataTable.Columns[Pr_OverTime_Column_ConfigStore.Column_Id]};
			LoadOtherDm();
		}
		public override void LoadEmptyData()
		{
			string strSql=string.Empty;
			// Unlike LoadData, this path sets no primary key on the table.
			strSql=SQLStore.Pr_OverTime_Column_Config_Select_CommandText_For_LoadEmptyData;
			DbCommand dbCommand=GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand,DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}

		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
			// i advances for every row, including deleted ones, so the reported row number is the
			// row's position in DataTable.Rows. For example, if row 2 is deleted and row 3 has a
			// blank Column_Id, the message reports 3.
			int i=1;
			foreach(DataRow dr in DataTable.Rows)
			{
				if(dr.RowState!=DataRowState.Deleted)
				{
					// Column_Id is checked before Name and the first failure throws, so only one
					// error is reported. Values made only of spaces count as empty after Trim.
					if(StringTool.String_Equal(dr[Pr_OverTime_Column_ConfigStore.Column_Id].ToString().Trim(), string.Empty))
					{
						throw new GARRERIAException(null,MessageStore.F000021,this.TableName,Pr_OverTime_Column_ConfigStore.Column_Id,i.ToString());
					}
					if(StringTool.String_Equal(dr[Pr_OverTime_Column_ConfigStore.Name].ToString().Trim(), string.Empty))
					{
						throw new GARRERIAException(null,MessageStore.F000019,this.TableName,Pr_OverTime_Column_ConfigStore.Name,i.ToString());
					}
					// A DBNull RecStatus makes Convert.ToInt32 throw InvalidCastException instead
					// of this message.
					if(Convert.ToInt32(dr[Pr_OverTime_Column_ConfigStore.RecStatus])==0)
					{
						throw new GARRERIAException(null,MessageStore.F000399,this.TableName,Pr_OverTime_Column_ConfigStore.RecStatus,i.ToString());
					}
				}
				i+=1;
			}
		}
		#region //SetRole 分配权限
		/// <summary>
		/// Under the new security model only mMIRORIAFunction is set and GARRERIAFunction is left
		/// unchanged.
		/// </summary>
		public override void SetRole()
		{
			// The early return means exactly one of the two function fields is assigned on each
			// call.
			if(GARRERIAMain.IsCheckSecurityNew)
			{
				mMIRORIAFunction=MIRORIAFunctionCollection.CRUD_PR_OVERTIME_COLUMN_CONFIG;
				return;
			}            
			GARRERIAFunction =GARRERIAFunctionCollection.PR_OVERTIME_COLUMN_CONFIG;
		}
		#endregion
		#region //LoadOtherDm 加载依赖的其他设置
		/// <summary>
		/// Each lookup table is loaded only when the DataSet does not already hold it, so calling
		/// LoadData again reuses the lookups already loaded; RefreshDm is the path that reloads
		/// them.
		/// </summary>
		public override void LoadOtherDm()
		{
			//加载OVERTIME_COLUMN_VIEW信息
			if(DataSet.Tables.IndexOf(Store.Tables.OVERTIME_COLUMN_VIEW)<0)
			{
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,Store.Tables.OVERTIME_COLUMN_VIEW,Store.FieldsUsefull.Id,Store.FieldsUsefull.Name);
			}
			//加载Rec_Status信息
			if(DataSet.Tables.IndexOf(Store.Tables.DM_SYS_ENTITY_REC_STATUS)<0)
			{
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,Store.Tables.DM_SYS_ENTITY_REC_STATUS,Store.FieldsUsefull.Id,Store.FieldsUsefull.Name_Show_User);
			} 
		}
		#endregion
		#region //RefreshDm 刷新相关设置
		/// <summary>
		/// Reloads both lookup tables without the presence check that LoadOtherDm uses.
		/// </summary>
		public override void RefreshDm()
		{
			//刷新OVERTIME_COLUMN_VIEW信息
			DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,Store.Tables.OVERTIME_COLUMN_VIEW,Store.FieldsUsefull.Id,Store.FieldsUsefull.Name);
			//刷新Rec_Status信息
			DataTable dt1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,Store.Tables.DM_SYS_ENTITY_REC_STATUS,Store.FieldsUsefull.Id,Store.FieldsUsefull.Name_Show_User);
		}
		#endregion
		#region 构建空的数据对象
		public override DataRow AddNew()
		{
			DataRow dr= base.AddNew();
			// Starting at 1 lets a new row pass the RecStatus zero check in CheckBusinessRules.
			dr[Pr_OverTime_Column_ConfigStore.RecStatus]=1;
			dr.EndEdit();
			return dr;
		}

		public override DataRow AddNew(DataRow row)
        {
			// This overload sets no RecStatus default and keeps whatever base.AddNew(row)
			// produced.
			DataRow dr = base.AddNew(row);
			dr.EndEdit();
			return dr;
        }
        #endregion
        #region 获取加班栏位中文名
        /// <summary>
        /// Scans the rows in order and returns NAME from the first row whose Column_Id equals
        /// column_Id, compared untrimmed through StringTool.String_Equal. It returns an empty
        /// string when there is no match or the table has no rows. The table must contain both the
        /// Column_Id and NAME columns.
        /// </summary>
        public static string GetOvertimeColumnName(DataTable dm_hr_overtime_column_view, string column_Id)
		{
			foreach (DataRow dr in  dm_hr_overtime_column_view.Rows)
			{
				if (StringTool.String_Equal(dr[Pr_OverTime_Column_ConfigStore.Column_Id].ToString(), column_Id))
					return dr["NAME"].ToString();
			}
			return string.Empty;
		}
		#endregion
	}
}
