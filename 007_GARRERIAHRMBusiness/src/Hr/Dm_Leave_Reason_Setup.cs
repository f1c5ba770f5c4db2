/*
 * Loads the leave reason table through ObjectBase, declares its six fields, and adds the leave
 * type table and two job transaction tables to the same DataSet. LoadData clears and refills the
 * DataTable, keys it on ID, and then calls LoadOtherDm. LoadOtherDm adds each extra table only if
 * the DataSet does not already have it, so repeated loads do not duplicate them. AddNew gives new
 * rows default deduct and spirit values, and CheckBusinessRules rejects codes that contain
 * whitespace. Two static helpers query job transaction lists without using instance state and
 * return one column as a string array.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Leave_Reason_Setup : ObjectBase
    {
        /// <summary>
        /// Fetches the rows and the extra tables right away, then declares the fields.
        /// </summary>
        public Dm_Leave_Reason_Setup(GARRERIAMain ftsmain)
            : base(ftsmain, HRMConstants.TABLE_DM_LEAVE_REASON)
        {
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// When isempty is true, no query runs and only the fields are declared; NoDanhmuc is
        /// passed to the base constructor as well.
        /// </summary>
        public Dm_Leave_Reason_Setup(GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc)
            : base(ftsmain, HRMConstants.TABLE_DM_LEAVE_REASON, NoDanhmuc)
        {
            if (!isempty)
                this.LoadData();

            this.LoadFields();
        }
        /// <summary>
        /// Works on a DataSet and table name supplied by the caller, so no query is issued here and
        /// only the fields are declared.
        /// </summary>
        public Dm_Leave_Reason_Setup(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, HRMConstants.TABLE_DM_LEAVE_REASON)
        {
            this.LoadFields();
        }

        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // ID is also the column that LoadData sets as the DataTable's primary key.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_HOURS_LEAVE", System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_DEDUCT", System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SPIRIT", System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NO", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REMARKS", System.Data.DbType.String, true));
        }
        /// <summary>
        /// Each load is guarded by IndexOf, which returns -1 for a missing table, so a table
        /// already in the DataSet, for example from an earlier LoadData, is reused rather than
        /// loaded twice.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("Dm_Leave_Type_Setup") < 0)
                {
                    DataTable ds = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Leave_Type_Setup", CommonConstants.INT_KEY_TABLE, "LEAVE_TYPE_NO");
                }

                if (this.DataSet.Tables.IndexOf("LeaveAboutJobTransaction") < 0)
                {
                    // The about and hours lists are built by the same procedure builder with a
                    // different group constant and group enum, and each is stored under its own
                    // table name with SYS_VALUE and SYS_DISPLAY passed as its columns.
                    string cmd = HRMTableNames.ProcJobTransactionCombo(HRMConstants.JOB_TRANGROUP_LEAVE_ABOUT, JobOfferManagement.Job_Tran_Group.LEAVE_ABOUT);
                    DataTable fw = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "LeaveAboutJobTransaction", CommonConstants.SYS_VALUE, CommonConstants.SYS_DISPLAY, cmd);
                }

                if (this.DataSet.Tables.IndexOf("LeaveHoursJobTransaction") < 0)
                {
                    string cmd = HRMTableNames.ProcJobTransactionCombo(HRMConstants.JOB_TRANGROUP_LEAVE_HOURS, JobOfferManagement.Job_Tran_Group.LEAVE_HOURS);
                    DataTable fw = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "LeaveHoursJobTransaction", CommonConstants.SYS_VALUE, CommonConstants.SYS_DISPLAY, cmd);
                }
            }
        }

        /// <summary>
        /// New rows default to IS_DEDUCT true and SPIRIT false; every other column keeps whatever
        /// base AddNew gives it.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow r = base.AddNew();
            r["IS_DEDUCT"] = true;
            r["SPIRIT"] = false;
            return r;
        }
        #region Refresh combo
        /// <summary>
        /// Unlike LoadOtherDm, this reloads the leave type table without checking whether it
        /// exists, and it leaves the two job transaction tables alone.
        /// </summary>
        public override void RefreshDm()
        {
            // Combo ds
            DataTable ds = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Leave_Type_Setup", CommonConstants.INT_KEY_TABLE, "LEAVE_TYPE_NO");
        }
        #endregion

        public override void LoadData()
        {
            string cmd = HRMTableNames.ProcReasonForLeaveCategorySetup;

            System.Data.Common.DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd);

            // Combo và grid sử dụng chung table này thì phải add dòng sau vào trước
            // , tránh bị trường hợp datatable bi duplicate.
            // Vì hàm load combo cũng gọi LoadOtherDm()
            if (this.DataTable != null)
                this.DataTable.Clear();

            // Fills the DataSet under TableName from the category setup procedure; the DataTable
            // reference is then read back from the DataSet.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // A primary key on ID lets rows be looked up by ID. LoadOtherDm runs last so that the
            // extra tables join the DataSet after the main table is in place.
            this.DataTable.PrimaryKey = new System.Data.DataColumn[] { this.DataTable.Columns["ID"] };
            this.LoadOtherDm();
        }
        public override void SetRole() { }
        #region Biz Rule
        /// <summary>
        /// Runs the base checks first, then scans every row. Deleted rows are skipped but still
        /// counted, so rowNo is the zero-based position in Rows. For example, if the third row's
        /// IdField value is "AB C", the space matches and the exception reports row 2.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // Check Code
            int rowNo = 0;


            foreach (System.Data.DataRow r in this.DataTable.Rows)
            {
                if (r.RowState != System.Data.DataRowState.Deleted)
                {
                    // The code fails if its text contains any carriage return, line feed, space or
                    // tab.
                    if (r[this.IdField].ToString().Contains(Environment.NewLine) ||
                    r[this.IdField].ToString().Contains("\r") ||
                    r[this.IdField].ToString().Contains("\n") ||
                    r[this.IdField].ToString().Contains(" ") ||
                    r[this.IdField].ToString().Contains("\t"))
                        throw new GARRERIAException(null, CommonConstants.GARRERIA00003, this.TableName, this.IdField, rowNo, HRMMessage.HR0025);
                }
                rowNo += CommonConstants.ONE_TO_INT;
            }

        }
        #endregion BizRule

        #region Get Joblist
        /// <summary>
        /// Runs the job transaction procedure for the leave-about group and keeps only rows whose
        /// IS_USED is nonzero. It returns their NO values, or an empty array, not null, when no row
        /// matches.
        /// </summary>
        public static string[] GetAboutJobTranId(GARRERIAMain Ftsmain)
        {
            string cmd = HRMTableNames.ProcJobTransaction(HRMConstants.JOB_TRANGROUP_LEAVE_ABOUT, JobOfferManagement.Job_Tran_Group.LEAVE_ABOUT);

            System.Data.Common.DbCommand dbCommand = Ftsmain.DbMain.GetSqlStringCommand(cmd);

            DataTable dt = Ftsmain.DbMain.LoadDataTable(dbCommand, "LeaveAboutJobTransaction");

            DataRow[] foundedrow = dt.Select("IS_USED <> 0");
            string[] result = new string[] { };
            if (foundedrow.Length > 0)
            {
                result = foundedrow.AsEnumerable().Select(c => c["NO"].ToString()).ToArray();
            }

            return result;
        }

        /// <summary>
        /// Follows the same pattern as GetAboutJobTranId, but filters on IS_HOUR_USED and returns
        /// the REMARKS column instead of NO; it also returns an empty array when nothing matches.
        /// </summary>
        public static string[] GetHoursJobTranId(GARRERIAMain Ftsmain)
        {
            string cmd = HRMTableNames.ProcJobTransaction(HRMConstants.JOB_TRANGROUP_LEAVE_HOURS, JobOfferManagement.Job_Tran_Group.LEAVE_HOURS);

            System.Data.Common.DbCommand dbCommand = Ftsmain.DbMain.GetSqlStringCommand(cmd);

            DataTable dt = Ftsmain.DbMain.LoadDataTable(dbCommand, "LeaveAboutJobTransaction");

            DataRow[] foundedrow = dt.Select("IS_HOUR_USED <> 0");
            string[] result = new string[] { };
            if (foundedrow.Length > 0)
            {
                result = foundedrow.AsEnumerable().Select(c => c["REMARKS"].ToString()).ToArray();
            }

            return result;
        }
        #endregion
    }
}
