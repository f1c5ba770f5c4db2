/*
 * Manages an asset-maintenance transaction built from a master object and a detail object that
 * share one DataSet. The constructor loads the lookup tables, builds both objects and adds them to
 * ObjectList, master before detail. LoadRecordWithPrkey relies on that order: it loads the master
 * by ID and the later objects by foreign key. Config flags, table refreshes and business-rule
 * checks go through the same list or the shared DataSet. The ColumnValueChanged overloads with a
 * field name copy computed values into detail columns, driven by mapping rows in a category table,
 * and then repeat the step for each column they changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.ASM
{
	//-----------------------------------------------------------------------------
	public class Hr_Maintenance_Assets_Manager : ManagerBase
	{
		public Hr_Maintenance_Assets mHr_Maintenance_Assets;		
		public Hr_Maintenance_Assets_Detail mHr_Maintenance_Assets_Detail;		

		
		//--------
		public Hr_Maintenance_Assets_Manager(GARRERIAMain ftsmain, string tran_id )
			: base(ftsmain, tran_id)
		{
			// Any nonzero constant value turns the organization filter on.
			IsOrganizationFilter = ((int) Constants.Hr_Maintenance_Assets.IsOrganizationFilter != 0);
			// Tables are loaded into the DataSet before the business objects are built on top of
			// it.
			LoadDm();
			
			// Only the master object is given the transaction id; both objects then load their
			// defaults for that id.
			mHr_Maintenance_Assets = new Hr_Maintenance_Assets(ftsmain,DataSet, TranId); 	
			mHr_Maintenance_Assets.LoadDefaultValue(TranId);
			mHr_Maintenance_Assets_Detail = new Hr_Maintenance_Assets_Detail(ftsmain,DataSet); 	
			mHr_Maintenance_Assets_Detail.LoadDefaultValue(TranId);
				
			// The master must be added first, because LoadRecordWithPrkey picks objects by their
			// index in this list and CheckBusinessRules walks it in this order.
			ObjectList.Add(mHr_Maintenance_Assets );
			ObjectList.Add(mHr_Maintenance_Assets_Detail );

			// The date, number and id field names are all taken from the master object's field
			// names.
			TranDateField = Hr_Maintenance_Assets.TRAN_DATE_FIELDNAME;
			TranNoField = Hr_Maintenance_Assets.TRAN_NO_FIELDNAME;
			TranIdField = Hr_Maintenance_Assets.TRAN_ID_FIELDNAME;			
			RegisterDefaultValues();
		}


		//-----------------------------------------------------------------------------
		protected override void InsertDefaultConfigs()
		{
			// Each flag is stored under the ASM section, with a default of true when its constant
			// is nonzero.
			InsertConfigValue(Hr_Maintenance_Assets.IsMasterIDAtSaving_CONFIG, Hr_Maintenance_Assets.ASM, (((int)Constants.Hr_Maintenance_Assets.IsMasterIDAtSaving) != 0));
			InsertConfigValue(Hr_Maintenance_Assets.IsMasterIDAtLoaddata_CONFIG, Hr_Maintenance_Assets.ASM, (((int)Constants.Hr_Maintenance_Assets.IsMasterIDAtLoaddata) != 0));
			InsertConfigValue(Hr_Maintenance_Assets.CheckOption_CONFIG, Hr_Maintenance_Assets.ASM, (((int)Constants.Hr_Maintenance_Assets.CheckOption) != 0));
		}
		
		//-----------------------------------------------------------------------------
		public override void LoadDm()
		{
			// IndexOf returns -1 for a missing table, so a table loads when it is absent or sits
			// below its expected position; each later table expects a position one higher.
			if (DataSet.Tables.IndexOf(Hr_Maintenance_Assets_Detail.TABLE_NAME) < (int) Constants.Hr_Maintenance_Assets.TableIndexInDataSet)
			{
				DataTable dtmViDm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Maintenance_Assets_Detail.TABLE_NAME, Hr_Maintenance_Assets_Detail.PRKEY_FIELDNAME, GARRERIAMain.GOD.I_SysAssemblyInfos_CurrentPeriodFilter);
			}
			if (DataSet.Tables.IndexOf(Hr_Maintenance_Assets.TABLE_NAME) < (int) Constants.Hr_Maintenance_Assets.TableIndexInDataSet + 1)
			{
				DataTable dtmViDm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Maintenance_Assets.TABLE_NAME, Hr_Maintenance_Assets.PRKEY_FIELDNAME, GARRERIAMain.GOD.I_SysAssemblyInfos_CurrentPeriodFilter);
			}
			if (DataSet.Tables.IndexOf(Constants.Hr_Maintenance_Assets.TABLE_Pr_Hr_Organization) < (int) Constants.Hr_Maintenance_Assets.TableIndexInDataSet + 2)
			{
				// A copy is added because a DataTable can belong to only one DataSet, and edits
				// made here then leave the shared organization table unchanged.
				DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
			}				
		}

		//-----------------------------------------------------------------------------
		public override void RefreshDm()
		{
			// Unlike LoadDm, this reloads all three tables unconditionally; the organization table
			// is reloaded with the detail table's key field name.
			DataTable dtmViDm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constants.Hr_Maintenance_Assets.TABLE_Pr_Hr_Organization, Hr_Maintenance_Assets_Detail.PRKEY_FIELDNAME, GARRERIAMain.GOD.I_SysAssemblyInfos_CurrentPeriodFilter);
			dtmViDm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Maintenance_Assets_Detail.TABLE_NAME, Hr_Maintenance_Assets_Detail.PRKEY_FIELDNAME, GARRERIAMain.GOD.I_SysAssemblyInfos_CurrentPeriodFilter);
			dtmViDm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Maintenance_Assets.TABLE_NAME, Hr_Maintenance_Assets.PRKEY_FIELDNAME, GARRERIAMain.GOD.I_SysAssemblyInfos_CurrentPeriodFilter);
		}

		//-----------------------------------------------------------------------------
		public override void ChangeTranId()
		{
			// Does nothing until the constructor has created the master object.
			if (mHr_Maintenance_Assets != null)
			{
				// Defaults are reloaded after the id changes because LoadDefaultValue takes the
				// new id; config values are then read again.
				mHr_Maintenance_Assets.SetTranId(TranId);
				mHr_Maintenance_Assets.LoadDefaultValue(TranId);
				RegisterDefaultValues();
				LoadConfigValue();
			}
		}		

		//-----------------------------------------------------------------------------
		public override void RegisterDefaultValues()
		{
		}

        //-----------------------------------------------------------------------------
        private void setDataRowValue(DataRow row, string column, object val)
        {
            string columnName = column.ToUpper();
            // The value is written under the column name exactly as passed in.
            row[column] =val;
        }

        //-----------------------------------------------------------------------------
        public void ColumnValueChanged()
		{
		}		

		//-----------------------------------------------------------------------------
		public void ColumnValueChanged(DataRow row)
		{
		}		

		//-----------------------------------------------------------------------------
		public void ColumnValueChanged(string fieldName)
		{
			// With no master row there is nothing to recompute, so the mapping step is skipped.
			if (mHr_Maintenance_Assets.DataTable.Rows.Count == 0)
			{
				return;
			}
			ArrayList arrCol = new ArrayList();
			// Selects the mapping rows whose id column equals the upper-cased, trimmed field name;
			// for example, " qty " is matched as "QTY".
			DataView view = new DataView(DataSet.Tables[Constants.Hr_Maintenance_Assets.TABLE_PrmSCM_Materials_Category], string.Format("({0} = '{1}')", Constants.Hr_Maintenance_Assets.EXP_DMID_FIELDNAME, fieldName.ToUpper().Trim()), string.Empty, DataViewRowState.CurrentRows);
			foreach (DataRowView rv in view)
			{
				int indexcol = arrCol.Add(rv[Constants.Hr_Maintenance_Assets.EXP_DmName_FIELDNAME].ToString().Trim());
				// The third constructor argument makes this a temporary expression column: ADO.NET
				// evaluates the message-code text, with the language marker removed, for each row
				// of the detail table.
				DataColumn newCol = new DataColumn(Constants.Hr_Maintenance_Assets.NAME_FIELDNAME,Type.GetType(GARRERIAConstantsBase.DATATYPE_STRING), rv[Constants.Hr_Maintenance_Assets.EXP_MsgCode_FIELDNAME].ToString().Replace(GARRERIALocalizeTook.ChangeLanguage, string.Empty));
				mHr_Maintenance_Assets_Detail.DataTable.Columns.Add(newCol);
				foreach (DataRow detailRow in mHr_Maintenance_Assets_Detail.DataTable.Rows)
				{
					if (detailRow.RowState != DataRowState.Deleted)
					{
						// Copies the computed expression value into the target column of each
						// detail row; deleted rows are skipped because reading their current
						// values throws.
						setDataRowValue(detailRow, rv[Constants.Hr_Maintenance_Assets.EXP_DmName_FIELDNAME].ToString().Trim(), detailRow[Constants.Hr_Maintenance_Assets.NAME_FIELDNAME]);
						detailRow.EndEdit();
					}
				}
				// The temporary column is removed before the next mapping row, which adds a column
				// with the same name.
				mHr_Maintenance_Assets_Detail.DataTable.Columns.Remove(newCol);
			}			
			foreach (var arrCol_item in arrCol)
			{
				// Each target column is then handled as a changed field itself, so a chain A to B
				// to C updates both B and C; the chain stops at a column that has no mapping rows.
				ColumnValueChanged(arrCol_item.ToString()); //By Name Column 
			}
		}		

		//-----------------------------------------------------------------------------
		public void ColumnValueChanged(DataRow row, string fieldName)
		{
			//DO NOT REMOVE
			if (mHr_Maintenance_Assets.DataTable.Rows.Count == 0)
			{
				return;
			}
			ArrayList arrCol = new ArrayList();
			// Unlike the string overload, the field name is trimmed but not upper-cased, and only
			// the given row is updated; that row must belong to the detail table, since the
			// temporary column is added there.
			DataView view = new DataView(DataSet.Tables[Constants.Hr_Maintenance_Assets.TABLE_PrmSCM_Materials_Category], string.Format("({0} = '{1}')", Constants.Hr_Maintenance_Assets.EXP_DMID_FIELDNAME, fieldName.ToString().Trim()), string.Empty, DataViewRowState.CurrentRows);
			foreach (DataRowView rv in view)
			{
				// A mapping is skipped only when its owner equals the configured owner and the
				// row's data-area id is zero; the data-area value must be convertible to decimal.
				if (rv[Constants.Hr_Maintenance_Assets.EXP_SQLDBOwner_FIELDNAME].ToString() != Constants.Hr_Maintenance_Assets.SQLDBOwner || Convert.ToDecimal(row[Constants.Hr_Maintenance_Assets.DATAAREAID_FIELDNAME]) != decimal.Zero)
				{
					int indexcol = arrCol.Add(rv[Constants.Hr_Maintenance_Assets.EXP_DmName_FIELDNAME].ToString().Trim());
					DataColumn newCol = new DataColumn(Constants.Hr_Maintenance_Assets.NAME_FIELDNAME, Type.GetType(GARRERIAConstantsBase.DATATYPE_STRING), rv[Constants.Hr_Maintenance_Assets.EXP_MsgCode_FIELDNAME].ToString().Replace(GARRERIALocalizeTook.ChangeLanguage, string.Empty));
					mHr_Maintenance_Assets_Detail.DataTable.Columns.Add(newCol);					
					setDataRowValue(row, rv[Constants.Hr_Maintenance_Assets.EXP_DmName_FIELDNAME].ToString().Trim(), row[Constants.Hr_Maintenance_Assets.NAME_FIELDNAME]);
					// Commits any pending edit on the row once the value has been written.
					row.EndEdit();

					mHr_Maintenance_Assets_Detail.DataTable.Columns.Remove(newCol);					
				}
			}
			foreach (var arrCol_item in arrCol)
			{
				// Repeats the update for each target column on this same row.
				ColumnValueChanged(row, arrCol_item.ToString()); //By Name Column 
			}
		}
	
		//-----------------------------------------------------------------------------
		public override void RemoveEmptyRows()
		{
			// Empty rows are removed from the detail object only.
			mHr_Maintenance_Assets_Detail.RemoveEmptyRows();
		}

		//-----------------------------------------------------------------------------
		public override void CheckBusinessRules()
		{
			// Rules are checked object by object in ObjectList order, master first.
			foreach (ObjectBase objItem in ObjectList)
			{
				objItem.CheckBusinessRules();
			}
		}

		//-----------------------------------------------------------------------------
		public override void LoadRecordWithPrkey(object key)
		{
			// Existing data is cleared only when both objects already have a table.
			if (mHr_Maintenance_Assets.DataTable != null)
			{
				if (mHr_Maintenance_Assets_Detail.DataTable != null)
				{
					ClearData();
				}
			}
			// With an index of 0, object 0 loads by ID and the loop below loads objects 1, 2, and
			// so on by foreign key; with 1, object 1 loads by ID and the loop loads objects 2, 4,
			// and so on.
			ObjectList[(int) Constants.Hr_Maintenance_Assets.FRKEY_DATA_INDEX].LoadDataByID(key);
			int i = (int) Constants.Hr_Maintenance_Assets.FRKEY_DATA_INDEX + 1;
			while (i < ObjectList.Count)
			{
				ObjectList[i].LoadDataByFrkey(key);
				i = i + (int) Constants.Hr_Maintenance_Assets.FRKEY_DATA_INDEX + 1;
			}
		}

		//-----------------------------------------------------------------------------
		public override void UpdateData()
		{
			base.UpdateData();
		}
	
	}
}
