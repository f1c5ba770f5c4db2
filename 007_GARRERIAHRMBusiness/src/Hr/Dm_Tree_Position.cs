/*
 * Manages the tree position table, whose rows point to a parent row through
 * Depend_Tree_Position_Id. LoadData clears and reloads the rows and makes Tree_Position_Id the
 * primary key so rows can be found by id. It then pulls in two lookup lists that share one stored
 * command and differ only in an auto-info type. Before saving, CheckBusinessRules walks each added
 * or modified row up its parent chain with GetIdNodeParents_HR and writes the comma-delimited
 * chain into HR_Redundant_Edit. LoadData and UpdateData log any failure before passing it on to
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Tree_Position : ObjectBase
    {
        private string mHR_Redundant_Edit = string.Empty;
        private string mHR_Redundant_Edit_Organization = string.Empty;

        public Dm_Tree_Position(GARRERIAMain ftsmain) : base(ftsmain, HRTables.DM_TREE_POSITION)
        {
      
            LoadData();
            LoadFields();
        }

        public Dm_Tree_Position(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, HRTables.DM_TREE_POSITION)
        {
          
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Tree_Position(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, HRTables.DM_TREE_POSITION)
        {
            LoadFields();
        }

        public string Edit_Organization 
        {
            get { return mHR_Redundant_Edit_Organization; }
            set { mHR_Redundant_Edit_Organization = value; }
        }

        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRColumns.Tree_Position_Id, DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRColumns.Sort, DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRColumns.IsActive, DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRColumns.Register_Status, DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRColumns.Status_Date, DbType.Int64, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRColumns.Depend_Tree_Position_Id, DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRColumns.Set_Approve, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRColumns.Forward_To, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRColumns.Position_Group, DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRColumns.Tree_Position_Circulars_Id, DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRColumns.Created_By, DbType.Int64, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRColumns.Created_Date, DbType.Date, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRColumns.Edited_By, DbType.Int64, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, HRColumns.Edited_Date, DbType.Date, true));
        }

        public override void LoadData()
        {
            try
            {
                string strSQL = HRStore.Dm_Tree_Position_Select;

                // Old rows are removed before the refill, so after a reload the table holds only
                // the fresh query result.
                if (DataTable != null)
                {
                    DataTable.Clear();
                }

                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                // The key lets Rows.Find look positions up by id. GetIdNodeParents_HR depends on
                // this and also sets the key itself.
                DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[HRColumns.Tree_Position_Id] };

                LoadOtherDm();
            }
            catch (Exception ex)
            {
                // The failure is logged under this method's tag and then rethrown to the caller.
                ExceptionManager.SaveLogError("Dm_Tree_Position.LoadData().Tree_Position_Select", ex);
                throw ex;
            }
        }

        public override void LoadEmptyData()
        {
            string strSQL = HRStore.Dm_Tree_Position_Select;

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void SetRole()
        {
            // The CRUD function is assigned only when the new security check is enabled; otherwise
            // mMIRORIAFunction keeps whatever value it already had.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_TREE_POSITION;
            }
        }

        public override void LoadOtherDm()
        {
            //*************************************************
            // Load Control
            //*************************************************
            string strSQL = HRStore.Ins_Dm_Control_List_Get;
            // Both lookups run the same command text with different AUTOINFO_TYPE_ID values:
            // HR_AUTO_INFO_TYPE_21 for the control list and HR_AUTO_INFO_TYPE_22 for the
            // decision-out list. Each one is skipped if its table is already in the DataSet.
            if (DataSet.Tables.IndexOf(HRTables.DM_CONTROL_LIST) < 0)
            {
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

                GARRERIAMain.DbMain.AddInParameter(dbCommand, HRParameter.AUTOINFO_TYPE_ID, DbType.Int32, HrAutoInfoType.HR_AUTO_INFO_TYPE_21);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, HRTables.DM_CONTROL_LIST);
            }

            if (DataSet.Tables.IndexOf(HRTables.Dm_Decision_Out_List) < 0)
            {
                // A fresh command is built here because the first one already carries its own
                // parameter.
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, HRParameter.AUTOINFO_TYPE_ID, DbType.Int32, HrAutoInfoType.HR_AUTO_INFO_TYPE_22);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, HRTables.Dm_Decision_Out_List);
            }
        }

        public override void RefreshDm()
        {
        }

        public override void UpdateData()
        {
            try
            {
                // Errors here are logged and then rethrown, so a caller learns that the save
                // failed.
                base.UpdateData();
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("Dm_Tree_Position.Update_Date()", ex);
                throw;
            }
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
             // This runs after the base checks. Every row is visited, but CheckDmOrganization acts
             // only on added or modified rows.
             foreach (DataRow dr in DataTable.Rows)
             {
                 CheckDmOrganization(dr);
             }

        }



        private void CheckDmOrganization(DataRow dr)
        {
            if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
            {
                // An empty cell reads back as DBNull rather than null, and DBNull's string form is
                // empty, so the IsNullOrEmpty test below is what actually skips rows without an
                // id.
                if (dr[HRColumns.Tree_Position_Id] != null)
                {
                    if (!string.IsNullOrEmpty(dr[HRColumns.Tree_Position_Id].ToString()))
                    {
                        string treepositionid = dr[HRColumns.Tree_Position_Id].ToString();

                        //get list structure of parents
                        string strReturn = Dm_Tree_Position.GetIdNodeParents_HR(DataTable, treepositionid);

                        // The column is written only when the computed chain differs from the
                        // stored value.
                        if (dr[HRColumns.HR_Redundant_Edit].ToString() != strReturn)
                        {
                            dr[HRColumns.HR_Redundant_Edit] = strReturn;
                        }

                        // EndEdit commits any pending edit on the row, including the chain written
                        // above.
                        dr.EndEdit();
                    }
                }
            }
        }

        #region static methods

        /// <summary>
        /// Builds a comma-wrapped list of ids, starting at the given position and moving upward
        /// through its parents. Each parent id is appended before its row is looked up, so the last
        /// id that has no row still appears in the list. Example: rows 5→3, 3→1 and 1→0 with no row
        /// 0 give ",5,", then ",5,3,", then ",5,3,1,", then ",5,3,1,0,", and the walk stops. An id
        /// that is not in the table returns an empty string.
        /// </summary>
        public static string GetIdNodeParents_HR(DataTable Dm_Tree_Position, string Tree_Position_Id)
            {
            // The key is set on the passed table on every call, so Find also works on tables that
            // were not loaded through LoadData.
            Dm_Tree_Position.PrimaryKey = new DataColumn[]  { Dm_Tree_Position.Columns[HRColumns.Tree_Position_Id] };
            DataRow drTree = Dm_Tree_Position.Rows.Find(Tree_Position_Id);

            if (drTree != null)
            {

                string tr_hr_ids = "," + drTree[HRColumns.Tree_Position_Id].ToString() + ",";

                do
                {

                    string parentId = drTree[HRColumns.Depend_Tree_Position_Id].ToString();
                    // Matching the comma-wrapped id stops the loop on cycles and self-references.
                    // For example, 5→3 with 3→5 returns ",5,3,". The commas also keep id 1 from
                    // matching inside 12.
                    if (tr_hr_ids.Contains("," + parentId + ","))
                    {
                        break;
                    }
                    tr_hr_ids = tr_hr_ids + parentId + ",";

                    // The walk stops when no row in this table has the parent id, or when a parent
                    // is already in the chain, so the chain covers only positions loaded into this
                    // DataTable.
                    drTree = Dm_Tree_Position.Rows.Find(drTree[HRColumns.Depend_Tree_Position_Id]);


                } while (drTree != null);

                return tr_hr_ids;
            }
            else
            {
                return string.Empty;
            }

        }

        #endregion
    }
}
