/*
 * Manages a recruitment job description record made of one master object and one detail object,
 * which share the manager's DataSet. The constructor copies the organization lookup table into
 * that DataSet, builds both objects and adds them to ObjectList with the master first. Record
 * loading relies on that order: it loads the master by ID and each later object by foreign key.
 * ColumnValueChanged recomputes detail columns from formulas held in the Tmp_Table_Q_From table,
 * then recurses into the columns it changed.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using System;
using System.Collections;
using System.Data;
using MIRORIAFunctionCollection = GARRERIA.Base.Security.MIRORIAFunctionCollection;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Hr_Rec_Job_Description_Manager : ManagerBase
    {
        #region cac bien
        public Hr_Rec_Job_Description mHr_Rec_Job_Description;
        public Hr_Rec_Job_Description_Detail mHr_Rec_Job_Description_Detail;

        #endregion

        #region ham tao mac dinh
        public Hr_Rec_Job_Description_Manager(GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id)
        {

            // create object 
            IsOrganizationFilter = true;
            // LoadDm runs before the objects are built, so the Hr_Organization copy is already in
            // the DataSet passed to them.
            LoadDm();
            mHr_Rec_Job_Description = new Hr_Rec_Job_Description(ftsmain, DataSet, TranId);
            mHr_Rec_Job_Description.LoadDefaultValue(TranId);
            mHr_Rec_Job_Description_Detail = new Hr_Rec_Job_Description_Detail(ftsmain, DataSet);
            mHr_Rec_Job_Description_Detail.LoadDefaultValue(TranId);
            // Order matters: LoadRecordWithPrkey treats ObjectList[0] as the master and loads
            // every later entry by foreign key.
            ObjectList.Add(mHr_Rec_Job_Description);
            ObjectList.Add(mHr_Rec_Job_Description_Detail);
            // These three names are the master columns the base class reads for transaction date,
            // number and id.
            TranDateField = "Tran_Date";
            TranNoField = "Tran_No";
            TranIdField = "TranId";
            RegisterDefaultValues();
        #endregion
        }

        #region Helper

        #region Ham InsertDefaultConfigs
        /// <summary>
        /// Ham tao cac bien de truyen gia tri vao he thong
        /// </summary>

        protected override void InsertDefaultConfigs()
        {
            // Of the three HR filter levels set here, only organization is switched on.
            InsertConfigValue("Use_Organization", "HR", true);
            InsertConfigValue("Use_Department", "HR", false);
            InsertConfigValue("Use_Group", "HR", false);
        }
        #endregion

        #region Ham khai bao column mac dinh cho Datatable

        public override void RegisterDefaultValues()
        {
        }
        #endregion

        #region khaibao table Dm
        /// <summary>
        /// Hàm Khai báo table Dm 
        /// </summary>

        public override void LoadDm()
        {
            // The copy is added only when no table of that name exists, so repeated calls don't
            // add it twice.
            if (DataSet.Tables.IndexOf("Hr_Organization") < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
        }
        #endregion

        #region Ham khai bao lenh select lay data
        public override void RefreshDm()
        {
            // Ham khai bao lenh select lay data
            DataTable organizationTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Organization", TABLE.MEMVALUE, TABLE.MEMSTRING);
        }
        #endregion

        #region Khai bao function

        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_REC_JOB_DESCRIPTION;
        }
        #endregion 

        #region Ham thay doi gia tri trong datatable

        #region 1. check xem user đã có loaddatabyID = chưa
        public override void ChangeTranId()
        {
            // Nothing happens while the master is absent; otherwise both objects reload defaults
            // for the new TranId before defaults and config values are reapplied.
            if (mHr_Rec_Job_Description != null)
            {
                mHr_Rec_Job_Description.SetTranId(TranId);
                mHr_Rec_Job_Description.LoadDefaultValue(TranId);
                mHr_Rec_Job_Description_Detail.LoadDefaultValue(TranId);
                RegisterDefaultValues();
                LoadConfigValue();
            }


        }
        #endregion

        #region 2. xóa dòng trống trong Detail
        public override void RemoveEmptyRows()
        {
            mHr_Rec_Job_Description_Detail.RemoveEmptyRows();
        }
        #endregion

        #region 3. check xem field nào bị trống mà bắt buộc phải nhập(nếu có)
        public override void CheckBusinessRules()
        {
            // Each object checks its own rules, in ObjectList order, so the master is checked
            // before the detail.
            foreach (ObjectBase dataObject in ObjectList)
            {
                dataObject.CheckBusinessRules();
            }
        }
        #endregion

        #region 4. code thannh vien
        void SetObjectValue(DataRow cur, string FieldName, object o)
        {
            string fieldName = FieldName.ToUpper();
            cur[FieldName] = o;
        }
        #endregion

        #region 5. Hàm load data : LoadRecordWithPrkey: load theo prkey

        public override void LoadRecordWithPrkey(object key)
        {
            // Existing data is cleared only when both tables exist.
            if (mHr_Rec_Job_Description.DataTable != null)
            {
                if (mHr_Rec_Job_Description_Detail.DataTable != null)
                {
                    ClearData();
                }
            }


            // For master
            ObjectList[0].LoadDataByID(key);

            // For anything related
            for (int i = 1; i < ObjectList.Count; i++)
            {
                // Each object after the master is filtered by the same key, used as its foreign
                // key.
                ObjectList[i].LoadDataByFrkey(key);
            }


        }

        #endregion

        #region 6. Cột nào thay đổi là fill xuống detail (5.2)


        public void ColumnValueChanged()
        {
        }

        public void ColumnValueChanged(DataRow row)
        {

        }

        public void ColumnValueChanged(string fieldName)
        {
            // With no master row there is nothing to recalculate.
            if (mHr_Rec_Job_Description.DataTable.Rows.Count == 0)
                return;

            ArrayList dependentColumns = new ArrayList();
            // Selects formula rows whose STT equals the changed field name, upper-cased and
            // trimmed; each row gives a target column COL_CODE and an expression COL_NAME.
            DataView dc = new DataView(DataSet.Tables["Tmp_Table_Q_From"], "[STT] = '" + fieldName.ToUpper().Trim() + "'", String.Empty, DataViewRowState.CurrentRows);
            foreach (DataRowView r in dc)
            {
                dependentColumns.Add(r["COL_CODE"].ToString().Trim());
                // A DataColumn given an expression is evaluated by the DataTable for every row;
                // for example, COL_CODE B with COL_NAME "X * 2" yields column "#_B" holding X*2,
                // which is then copied into B.
                DataColumn tmp = new DataColumn("#" + "_" + r["COL_CODE"].ToString().Trim(), Type.GetType("System.Object"), r["COL_NAME"].ToString().Replace(" ", string.Empty));
                mHr_Rec_Job_Description_Detail.DataTable.Columns.Add(tmp);
                foreach (DataRow hhh in mHr_Rec_Job_Description_Detail.DataTable.Rows)
                {
                    // Deleted rows can't be read or written, so they are skipped.
                    if (hhh.RowState != DataRowState.Deleted)
                    {
                        SetObjectValue(hhh, r["COL_CODE"].ToString().Trim(), hhh[tmp]);
                        hhh.EndEdit();
                    }
                }
                // The temporary column is dropped so the table's columns end as they began and the
                // same name can be added again.
                mHr_Rec_Job_Description_Detail.DataTable.Columns.Remove(tmp);
            }
            // The columns just set may feed other formulas, so each is run through this method in
            // turn and the change cascades.
            foreach (object col in dependentColumns)
            {
                ColumnValueChanged(col.ToString());
            }
        }


        public void ColumnValueChanged(DataRow row, string fieldName)
        {

            if (mHr_Rec_Job_Description.DataTable.Rows.Count == 0)
                return;

            ArrayList dependentColumns = new ArrayList();
            // The name is only trimmed here, not upper-cased, so STT must match the caller's
            // casing.
            DataView dc = new DataView(DataSet.Tables["Tmp_Table_Q_From"], "[STT] = '" + fieldName.ToString().Trim() + "'", String.Empty, DataViewRowState.CurrentRows);
            foreach (DataRowView r in dc)
            {
                // AMOUNT is read only for AMOUNT_TYPE formulas, which are skipped when it is zero;
                // every other formula is applied.
                if (r["COL_TYPE"].ToString() != "AMOUNT_TYPE" || Convert.ToDecimal(row["AMOUNT"]) != decimal.Zero)
                {
                    dependentColumns.Add(r["COL_CODE"].ToString().Trim());
                    DataColumn tmp = new DataColumn("#" + "_" + r["COL_CODE"].ToString().Trim(), Type.GetType("System.Object"), r["COL_NAME"].ToString().Replace(" ", string.Empty));
                    mHr_Rec_Job_Description_Detail.DataTable.Columns.Add(tmp);
                    // This is the same temporary-column evaluation, applied to the given row
                    // alone.
                    SetObjectValue(row, r["COL_CODE"].ToString().Trim(), row[tmp]);
                    row.EndEdit();
                    mHr_Rec_Job_Description_Detail.DataTable.Columns.Remove(tmp);
                }


            }
            foreach (object col in dependentColumns)
            {
                // Recursion carries the change to dependent columns of this row only.
                ColumnValueChanged(row, col.ToString());
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
