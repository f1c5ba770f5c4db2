/*
 * Coordinates a rotation-assets transaction made of one header object and one detail object, both
 * sharing the manager's DataSet. The constructor loads lookup tables, builds both objects,
 * registers them in ObjectList header first, and takes the transaction date, number and id fields
 * from the header. Loading a record reads the header by primary key and each later object by
 * foreign key, while rule checks and empty-row removal are passed to the objects.
 * ColumnValueChanged pushes PCS values into detail rows through temporary columns defined by rows
 * of the GARRERIA_MO_MESSAGES table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Global;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.ASM
{
    public class Hr_Rotation_Assets_Manager : ManagerBase
    {
        #region Define
        public Hr_Rotation_Assets mHr_Rotation_Assets;
        public Hr_Rotation_Assets_Details mHr_Rotation_Assets_Detail;
        #endregion

        #region Contructor
        /// <summary>
        /// Order matters: LoadDm runs first so the lookup tables are in DataSet before the objects
        /// are built, and the header must exist before its IPr_Trans fields are read.
        /// </summary>
        public Hr_Rotation_Assets_Manager(GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id)
        {
            IsOrganizationFilter = GARRERIA.Global.GlobalVar.VO_ORGANIZATION_FILTER;
            LoadDm();
            mHr_Rotation_Assets = new Hr_Rotation_Assets(ftsmain, DataSet, TranId);
            mHr_Rotation_Assets.LoadDefaultValue(TranId);
            mHr_Rotation_Assets_Detail = new Hr_Rotation_Assets_Details(ftsmain, DataSet);
            mHr_Rotation_Assets_Detail.LoadDefaultValue(TranId);

            ObjectList.Add(mHr_Rotation_Assets);
            ObjectList.Add(mHr_Rotation_Assets_Detail);

            TranDateField = ((IPr_Trans)mHr_Rotation_Assets).GetTranDate;
            TranNoField = ((IPr_Trans)mHr_Rotation_Assets).GetTranNo;
            TranIdField = ((IPr_Trans)mHr_Rotation_Assets).GetTranId;
            RegisterDefaultValues();
        }
        #endregion

        /// <summary>
        /// Seeds three HRM module config keys, each with the default value "1".
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            InsertConfigValue("HrRotationAssets.SkipWaitingApproval", "1", GARRERIA.Global.GlobalVar.HRM_BUSINESS_MODUL_NAME, true);
            InsertConfigValue("HrRotationAssets.SkipWaitingApproveAssetLevel", "1", GARRERIA.Global.GlobalVar.HRM_BUSINESS_MODUL_NAME, true);
            InsertConfigValue("HrRotationAssets.AutoApproveAfterHasBeenApproval", "1", GARRERIA.Global.GlobalVar.HRM_BUSINESS_MODUL_NAME, true);
        }

        /// <summary>
        /// Each lookup table is added only when DataSet lacks it, so repeated calls do not add
        /// duplicates; the organization table is a Copy of the shared one, so edits here stay out
        /// of the shared table.
        /// </summary>
        public override void LoadDm()
        {
            if (DataSet.Tables.IndexOf("GARRERIA_MO_MESSAGES") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "GARRERIA_MO_MESSAGES", "", "");
            }
            if (DataSet.Tables.IndexOf("GARRERIA_MO_DOCTYPE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "GARRERIA_MO_DOCTYPE", "", "");
            }
            if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
            {
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
        }

        /// <summary>
        /// Reloads all three lookup tables on every call, without the presence check that LoadDm
        /// makes.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable table3 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Hr_Organization", "", "");
            DataTable table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "GARRERIA_MO_MESSAGES", "", "");
            DataTable table1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "GARRERIA_MO_DOCTYPE", "", "");
        }

        /// <summary>
        /// Only the header gets the new id and defaults; the detail object keeps the defaults
        /// loaded in the constructor.
        /// </summary>
        public override void ChangeTranId()
        {
            if (mHr_Rotation_Assets != null)
            {
                mHr_Rotation_Assets.SetTranId(TranId);
                mHr_Rotation_Assets.LoadDefaultValue(TranId);
                RegisterDefaultValues();
                LoadConfigValue();
            }
        }

        public override void RegisterDefaultValues()
        {
        }

        #region Column Value Changed
        /// <summary>
        /// The row's table must already contain columnName when this is called.
        /// </summary>
        private void SetColumnValue(DataRow row, string columnName, object value)
        {
            string columnUpper = columnName.ToUpper();
            row[columnName] = value;
        }
        public void ColumnValueChanged()
        {

        }
        public void ColumnValueChanged(DataRow row)
        {

        }
        /// <summary>
        /// For each message row whose MODUL_ID equals the upper-cased, trimmed field name, adds a
        /// temporary decimal column named by MSG_ID with MSG_EN (spaces removed) as its expression,
        /// writes each detail row's PCS under that name, then removes the column. Each collected
        /// MSG_ID is then handled the same way as a field name, so one change cascades through
        /// linked messages.
        /// </summary>
        public void ColumnValueChanged(string fieldName)
        {
            // Nothing happens while the header has no row.
            if (mHr_Rotation_Assets.DataTable.Rows.Count == 0)
            {
                return;
            }
            ArrayList arrCol = new ArrayList();
            DataView iDv = new DataView(DataSet.Tables["GARRERIA_MO_MESSAGES"], "MODUL_ID='" + fieldName.ToUpper().Trim() + "'", "", DataViewRowState.CurrentRows);
            foreach (DataRowView drView in iDv)
            {
                arrCol.Add(drView["MSG_ID"].ToString().Trim());
                DataColumn iColPcs = new DataColumn(drView["MSG_ID"].ToString().Trim(), Type.GetType("System.Decimal"), drView["MSG_EN"].ToString().Replace(" ", string.Empty));
                mHr_Rotation_Assets_Detail.DataTable.Columns.Add(iColPcs);
                foreach (DataRow irow in mHr_Rotation_Assets_Detail.DataTable.Rows)
                {

                    // Deleted rows are skipped because reading or writing a deleted DataRow's
                    // current values throws.
                    if (irow.RowState != DataRowState.Deleted)
                    {
                        this.SetColumnValue(irow, drView["MSG_ID"].ToString().Trim(), irow["PCS"]);
                        irow.EndEdit();
                    }
                }
                mHr_Rotation_Assets_Detail.DataTable.Columns.Remove(iColPcs);
            }
            // The cascade runs only after the message view has been fully enumerated.
            foreach (object ojCol in arrCol)
            {
                ColumnValueChanged(ojCol.ToString());
            }
        }
        /// <summary>
        /// Single-row variant: the field name is trimmed but not upper-cased, the expression comes
        /// from the MO column, and a message applies only when COL_TYPE is not "N" or the row's PCS
        /// is zero or less; e.g. COL_TYPE "N" with PCS 5 is skipped.
        /// </summary>
        public void ColumnValueChanged(DataRow row, string fieldName)
        {
            if (mHr_Rotation_Assets.DataTable.Rows.Count == 0)
            {
                return;
            }
            ArrayList arrCol = new ArrayList();
            DataView iDv = new DataView(DataSet.Tables["GARRERIA_MO_MESSAGES"], "MODUL_ID='" + fieldName.ToString().Trim() + "'", "", DataViewRowState.CurrentRows);
            foreach (DataRowView drView in iDv)
            {
                if (drView["COL_TYPE"].ToString() != "N" || DAO.GetDecimal(row["PCS"]) <= 0)
                {
                    arrCol.Add(drView["MSG_ID"].ToString().Trim());
                    DataColumn iColPcs = new DataColumn(drView["MSG_ID"].ToString().Trim(), Type.GetType("System.Decimal"), drView["MO"].ToString().Replace(" ", string.Empty));
                    mHr_Rotation_Assets_Detail.DataTable.Columns.Add(iColPcs);

                    this.SetColumnValue(row, drView["MSG_ID"].ToString().Trim(), row["PCS"]);
                    row.EndEdit();
                    mHr_Rotation_Assets_Detail.DataTable.Columns.Remove(iColPcs);

                }
            }
            foreach (object ojCol in arrCol)
            {
                ColumnValueChanged(row, ojCol.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Only the detail object's empty rows are removed.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            mHr_Rotation_Assets_Detail.RemoveEmptyRows();
        }

        /// <summary>
        /// Checks run in ObjectList order, so the header is checked before the detail.
        /// </summary>
        public override void CheckBusinessRules()
        {
            foreach (ObjectBase iobj in ObjectList)
            {
                iobj.CheckBusinessRules();
            }
        }

        /// <summary>
        /// Existing data is cleared only when both tables exist. This relies on the constructor's
        /// add order: ObjectList[0] is the header, loaded by primary key, and every later entry is
        /// loaded with the same key as its foreign key.
        /// </summary>
        public override void LoadRecordWithPrkey(object key)
        {
            if (mHr_Rotation_Assets.DataTable != null)
            {
                if (mHr_Rotation_Assets_Detail.DataTable != null)
                {
                    ClearData();
                }
            }

            ObjectList[0].LoadDataByID(key);
            for (int ij = 1; ij < ObjectList.Count; ij++)
            {
                ObjectList[ij].LoadDataByFrkey(key);
            }
        }
        public override void UpdateData()
        {
            base.UpdateData();
        }
    }
}
