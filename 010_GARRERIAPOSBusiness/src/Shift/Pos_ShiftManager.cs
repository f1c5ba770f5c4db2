/*
 * Handles the fuel-station shift record: one header row, item-quantity rows, employee rows and
 * printed-form rows, all held in one shared DataSet. A new shift copies the latest shift's item
 * and printed-form rows, carries their ending balances forward as opening balances, and
 * recalculates formula fields from SYS_TRAN_CALCULATION. Saving runs in one transaction and also
 * links shifts through POS_SHIFT.NEXT_PR_KEY: a new shift is written into its predecessor's
 * NEXT_PR_KEY, and deleting a shift clears that link again. Shifts whose NEXT_PR_KEY is empty
 * count as open. Static helpers answer open/closed, first-shift and has-data questions without a
 * manager instance.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Collections;
using GARRERIA.ShareBusiness.POS;
using GARRERIA.ShareBusiness.Prints;
using ExportType = GARRERIA.ShareBusiness.Prints.ExportType;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Global;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.POSBusiness.Purchase;
using GARRERIA.POSBusiness.Sale;

namespace GARRERIA.POSBusiness.Shift 
{
	/// <summary>
	/// Manager for one shift document, built on ManagerBase. The base class supplies loading,
	/// locking, numbering and plain saving, and this class adds shift chaining and quantity refresh
	/// on top.
	/// </summary>
	public class Pos_ShiftManager : GARRERIA.Base.Classes.ManagerBase
	{
		/// <summary>
		/// One-shot switch read by UpdateData: when true, the next save drops all-zero item rows
		/// and uses the plain base save, then the switch is cleared.
		/// </summary>
		private bool mCloseShift = false;
		private Pos_Shift mPos_Shift;
		private Pos_Shift_Employee mPos_Shift_Employee;
		private Pos_Shift_Item mPos_Shift_Item;
        private Pos_Shift_Prints mPos_Shift_Prints;
        /// <summary>
        /// Key of the shift that a newly added shift follows. UpdateData writes the new key into
        /// that shift's NEXT_PR_KEY and sets this back to Guid.Empty after a successful commit.
        /// </summary>
        private Guid mPrevious_Pr_Key = Guid.Empty;

        public Pos_ShiftManager(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tran_id) :
			base(ftsmain, tran_id)
		{
            // Makes the base class apply the per-organization filter that GetOrganizationFilter
            // builds below.
            IsOrganizationFilter = true;

			// Runs before the business objects are built, so the lookup tables are already in the
			// shared DataSet when those objects are created over it.
			LoadDm();
			
			//Tao doi tuong header
			mPos_Shift = new Pos_Shift(ftsmain,this.DataSet, this.TranId);
            this.mPos_Shift.LoadDefaultValue(this.TranId);

			mPos_Shift_Employee = new Pos_Shift_Employee(ftsmain,this.DataSet);
			mPos_Shift_Item = new Pos_Shift_Item(ftsmain,this.DataSet);
            mPos_Shift_Prints = new Pos_Shift_Prints(ftsmain, this.DataSet);
            this.mPos_Shift_Employee.LoadDefaultValue(this.TranId);
			
			// The order here matters: ObjectList[0] must be the header, because UpdateData reads
			// its row state and transaction number from ObjectList[0], and the objects save in
			// list order.
			this.ObjectList.Add(this.mPos_Shift);
			this.ObjectList.Add(this.mPos_Shift_Item);
			this.ObjectList.Add(this.mPos_Shift_Employee);
            this.ObjectList.Add(this.mPos_Shift_Prints);
			
			// Tells the base class which header columns hold the document date, number and
			// transaction id.
			this.TranDateField = "SHIFT_DATE";
			this.TranNoField = "TRAN_NO";
			this.TranIdField = "TRAN_ID";

            RegisterDefaultValues();
        }
		
		public Pos_Shift Pos_Shift
		{
			get{return this.mPos_Shift;}
		}

		public Pos_Shift_Item Pos_Shift_Item
		{
			get{return this.mPos_Shift_Item;}
		}

		public Pos_Shift_Employee Pos_Shift_Employee
		{
			get{return this.mPos_Shift_Employee;}
		}

        public Pos_Shift_Prints Pos_Shift_Prints
        {
            get { return this.mPos_Shift_Prints; }
        }

		/// <summary>
		/// Set to true just before calling UpdateData to take the close-shift save path. UpdateData
		/// clears it again on that path.
		/// </summary>
		public bool CloseShift
		{
			get { return mCloseShift;}
			set { mCloseShift = value;}
		}

        /// <summary>
        /// Set by the caller before saving a new shift, so that the previous shift can be linked to
        /// it.
        /// </summary>
        public Guid PreviousPrKey
        {
            get { return mPrevious_Pr_Key; }
            set { mPrevious_Pr_Key = value; }
        }

        /// <summary>
        /// Loads each lookup table only when the DataSet does not already have it, so repeated
        /// calls do not reload anything. Employee phone and email are aliased to PHONE and EMAIL,
        /// and FAX is always an empty string.
        /// </summary>
        public override void LoadDm()
        {
            if (this.DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME,WORK_PHONE AS PHONE,'' AS FAX, WORK_EMAIL AS EMAIL", "1=1");
            }
            if (this.DataSet.Tables.IndexOf("SYS_TRAN") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_ITEM", "ACTIVE=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_PUMP") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_PUMP", "ACTIVE=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_SHIFT") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_SHIFT", "ACTIVE=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_UNIT") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_UNIT", "ACTIVE=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }
            if (this.DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
            {
                // Only the formulas for this manager's TranId are loaded. RefreshDm does not
                // reload this table, so formula changes need a new manager.
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + this.TranId + "' and ACTIVE=1");
            }
        }

        /// <summary>
        /// Reloads every lookup table except SYS_TRAN_CALCULATION, whether or not it is already
        /// present.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME,WORK_PHONE AS PHONE,'' AS FAX, WORK_EMAIL AS EMAIL", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_ITEM", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_PUMP", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_SHIFT", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_UNIT", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
        }

		/// <summary>
		/// Starts a new shift from the latest shift of the user's organization. Item and
		/// printed-form rows of that shift are copied as new rows and their balances rolled
		/// forward; if it has none, one empty detail row is added instead.
		/// </summary>
		public override void AddNewData()
		{
			base.AddNewData();

            mPos_Shift_Employee.Clear();

            // The next shift code is chosen from the LIST_ORDER of the latest shift; -1 is passed
            // when the organization has no shift yet.
            mPos_Shift.DataTable.Rows[0]["SHIFT_ID"] = GARRERIA.ShareBusiness.POS.Dm_Shift.GetNextShift(this.GARRERIAMain, GetCurrentListOrderShift());
			
            string sql = "select * from POS_SHIFT_ITEM where FR_KEY = " + this.GARRERIAMain.BuildParameterName("FR_KEY");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The rows loaded are those of the latest shift by date and list order. When no shift
            // exists, Guid.Empty is used as the filter.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, this.GetCurrentPrKeyShift());
            mPos_Shift_Item.LoadDataByCommand(cmd);

            if (mPos_Shift_Item.DataTable.Rows.Count > 0)
            {
                foreach (DataRow row in mPos_Shift_Item.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // Marks the copied row as an insert, so saving creates a new row under the
                        // new header instead of changing the previous shift's row.
                        row.SetAdded();
                        row["PR_KEY"] = Guid.NewGuid();
                        row["FR_KEY"] = mPos_Shift.DataTable.Rows[0]["PR_KEY"];
                        // Balance roll-forward: for example, a previous ending balance of 500
                        // becomes this shift's opening balance of 500, with received and issued
                        // reset to 0.
                        row["OPENING_BALANCE"] = row["ENDING_BALANCE"];
                        row["RECEIVE_QUANTITY"] = 0;
                        row["ISSUE_QUANTITY"] = 0;
                        row["ITEM_NAME"] = GARRERIAMain.TableManager.GetRowValue(this.DataSet.Tables["DM_ITEM"], "DM_ITEM", row["ITEM_ID"].ToString());
                        row.EndEdit();

                        // Recomputes every formula field that depends on OPENING_BALANCE, and the
                        // fields that depend on those, for this row only.
                        ColumnValueChanged(row, "OPENING_BALANCE");
                    }
                }
            }
            else
            {
                // Argument 1 is passed here for the item detail and 3 for the printed-form detail.
                AddNewDetail(1); //Them moi chi tiet
            }

            sql = "select * from POS_SHIFT_PRINTS where FR_KEY = " + this.GARRERIAMain.BuildParameterName("FR_KEY");
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, this.GetCurrentPrKeyShift());
            mPos_Shift_Prints.LoadDataByCommand(cmd);

            if (mPos_Shift_Prints.DataTable.Rows.Count > 0)
            {
                foreach (DataRow row in mPos_Shift_Prints.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        row.SetAdded();
                        row["PR_KEY"] = Guid.NewGuid();
                        row["FR_KEY"] = mPos_Shift.DataTable.Rows[0]["PR_KEY"];
                        row["OPENING_BALANCE"] = row["ENDING_BALANCE"];
                        // Unlike item rows, a printed-form row's ending balance is zeroed rather
                        // than left for formulas to recompute.
                        row["ENDING_BALANCE"] = 0;
                        row.EndEdit();
                    }
                }
            }
            else
            {
                AddNewDetail(3); //Them moi chi tiet
            }
        }

        /// <summary>
        /// After the base load, refreshes the movement quantities from the source documents for the
        /// loaded shift key, so the values shown reflect current sales, purchases and printed-form
        /// movements rather than the stored values.
        /// </summary>
        public override void LoadRecordWithPrkey(object key)
        {
            base.LoadRecordWithPrkey(key);

            Hashtable hsTable = new Hashtable();

            foreach (DataRow row in mPos_Shift_Item.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // The trimmed ITEM_ID and UNIT_ID joined together form the key. Only the first
                    // non-deleted row per key is handled; once a key is seen, later rows with the
                    // same item and unit are skipped, even when the first row had a pump.
                    if (!hsTable.ContainsKey(row["ITEM_ID"].ToString().Trim() + row["UNIT_ID"].ToString().Trim()))
                    {
                        // Only rows without a PUMP_ID are refreshed here; rows with a pump keep
                        // their stored receive and issue quantities.
                        if (row["PUMP_ID"].ToString().Trim() == string.Empty)
                        {
                            row["RECEIVE_QUANTITY"] = 0;
                            row["ISSUE_QUANTITY"] = 0;
                            row["RECEIVE_QUANTITY"] = Pos_PurchaseManager.GetQuantity(this.GARRERIAMain, (Guid)mPos_Shift.DataTable.Rows[0]["PR_KEY"], (string)row["ITEM_ID"], (string)row["UNIT_ID"]);
                            row["ISSUE_QUANTITY"] = Pos_SaleManager.GetQuantity(this.GARRERIAMain, (Guid)mPos_Shift.DataTable.Rows[0]["PR_KEY"], (string)row["ITEM_ID"], (string)row["UNIT_ID"]);
                            row.EndEdit();
                        }

                        hsTable.Add(row["ITEM_ID"].ToString().Trim() + row["UNIT_ID"].ToString().Trim(), row["ITEM_ID"].ToString().Trim() + row["UNIT_ID"].ToString().Trim());
                    }
                }
            }

            foreach (DataRow row in mPos_Shift_Prints.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // Printed-form movements are looked up by the loaded record's key, so they
                    // follow the shift being viewed.
                    row["DES_QUANTITY"] = GARRERIA.AccBusiness.Prints.PrintsManager.GetPrintsQuantity(this.GARRERIAMain, (Guid)mPos_Shift.DataTable.Rows[0]["PR_KEY"], ExportType.HUY, (string)row["SERIE_NO"], (string)row["BATCH_NO"]);
                    row["ERR_QUANTITY"] = GARRERIA.AccBusiness.Prints.PrintsManager.GetPrintsQuantity(this.GARRERIAMain, (Guid)mPos_Shift.DataTable.Rows[0]["PR_KEY"], ExportType.HONG, (string)row["SERIE_NO"], (string)row["BATCH_NO"]);
                    row["USE_QUANTITY"] = GARRERIA.AccBusiness.Prints.PrintsManager.GetPrintsQuantity(this.GARRERIAMain, (Guid)mPos_Shift.DataTable.Rows[0]["PR_KEY"], ExportType.SU_DUNG, (string)row["SERIE_NO"], (string)row["BATCH_NO"]);
                    row["RET_QUANTITY"] = GARRERIA.AccBusiness.Prints.PrintsManager.GetPrintsQuantity(this.GARRERIAMain, (Guid)mPos_Shift.DataTable.Rows[0]["PR_KEY"], ExportType.XUAT_TRA_LAI, (string)row["SERIE_NO"], (string)row["BATCH_NO"]);
                    row["LOS_QUANTITY"] = GARRERIA.AccBusiness.Prints.PrintsManager.GetPrintsQuantity(this.GARRERIAMain, (Guid)mPos_Shift.DataTable.Rows[0]["PR_KEY"], ExportType.MAT, (string)row["SERIE_NO"], (string)row["BATCH_NO"]);
                    row["REC_QUANTITY"] = GARRERIA.AccBusiness.Prints.PrintsManager.GetPrintsQuantity(this.GARRERIAMain, (Guid)mPos_Shift.DataTable.Rows[0]["PR_KEY"], ExportType.NHAN, (string)row["SERIE_NO"], (string)row["BATCH_NO"]);
                    row.EndEdit();
                }
            }
        }

        /// <summary>
        /// Refreshes received and issued quantities for one item row from purchases and sales of
        /// the current header's shift. Deleted rows are left alone. Callers must have a header row
        /// loaded, since its PR_KEY is read.
        /// </summary>
        public void SetValue(DataRow rowshiftitem)
        {
            if (rowshiftitem.RowState != DataRowState.Deleted)
            {
                rowshiftitem["RECEIVE_QUANTITY"] = Pos_PurchaseManager.GetQuantity(this.GARRERIAMain, (Guid)mPos_Shift.DataTable.Rows[0]["PR_KEY"], (string)rowshiftitem["ITEM_ID"], (string)rowshiftitem["UNIT_ID"]);
                rowshiftitem["ISSUE_QUANTITY"] = Pos_SaleManager.GetQuantity(this.GARRERIAMain, (Guid)mPos_Shift.DataTable.Rows[0]["PR_KEY"], (string)rowshiftitem["ITEM_ID"], (string)rowshiftitem["UNIT_ID"]);
                rowshiftitem.EndEdit();
            }
        }

		/// <summary>
		/// Saves the whole shift. The normal path checks rights and lock, validates, gives the
		/// header a number, keeps the NEXT_PR_KEY chain in step, writes every business object and
		/// commits in one transaction. The close-shift path prunes empty item rows and uses the
		/// base save.
		/// </summary>
		public override void UpdateData()
        {
            // mCloseShift selects the path; when it is false, every step below runs inside one try
            // block so any failure rolls back and restores temporary numbers.
            if (!mCloseShift)
            {
                string tran_no_temp = string.Empty;
                string string_tran_temp = string.Empty;
                DbTransaction tran = null;
                try
                {
                    //Kiem tra quyen
                    if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("DETAILED_PERMISSION"))
                    {
                        // With detailed permissions, the right needed follows the header row
                        // state: added needs add, deleted needs delete, anything else needs edit.
                        // Otherwise a single update right is checked.
                        if (this.ObjectList[0].DataTable.Rows.Count > 0)
                        {
                            if (this.ObjectList[0].DataTable.Rows[0].RowState == DataRowState.Added)
                            {
                                this.GARRERIAMain.SecurityManager.CheckSecurity(this.GARRERIAFunction, DataAction.AddAction, GetOrganizationID());
                            }
                            else if (this.ObjectList[0].DataTable.Rows[0].RowState == DataRowState.Deleted)
                            {
                                this.GARRERIAMain.SecurityManager.CheckSecurity(this.GARRERIAFunction, DataAction.DeleteAction, GetOrganizationID());
                            }
                            else
                            {
                                this.GARRERIAMain.SecurityManager.CheckSecurity(this.GARRERIAFunction, DataAction.EditAction, GetOrganizationID());
                            }
                        }
                    }
                    else
                    {
                        this.GARRERIAMain.SecurityManager.CheckSecurity(this.GARRERIAFunction, DataAction.UpdateAction, GetOrganizationID());
                    }

                    //Kiem tra xem co bi lock khong
                    CheckLock();

                    //Chay bien trong bo nho
                    EndEdit();

                    //Xoa nhung dong rong
                    RemoveEmptyRows();

                    //Kiem tra rang buoc nhap lieu
                    CheckBusinessRules();

                    //Update chung tu
                    DataSet ds = this.DataSet.GetChanges();
                    // When nothing changed after validation, no connection or transaction is
                    // opened and nothing is saved.
                    if (ds != null)
                    {
                        Guid curPrKey = Guid.Empty;

                        // curPrKey is the header key to remember as the user's current shift after
                        // commit. It becomes Guid.Empty when the header is being deleted.
                        if (this.mPos_Shift.IsValidRow(0))
                        {
                            curPrKey = (Guid)this.mPos_Shift.DataTable.Rows[0]["PR_KEY"];
                        }
                        if (this.mPos_Shift.DataTable.Rows[0].RowState == DataRowState.Deleted)
                        {
                            curPrKey = Guid.Empty;
                        }

                        using (DbConnection cnn = this.GARRERIAMain.DbMain.CreateConnection())
                        {
                            // Offline mode uses a local DbTransaction on a new connection. Online
                            // mode starts a server-side transaction, and tran stays null in that
                            // mode.
                            if (this.GARRERIAMain.DbMain.WorkingMode == WorkingMode.OFFLINE)
                            {
                                cnn.Open();
                                tran = cnn.BeginTransaction();
                            }
                            else
                            {
                                this.GARRERIAMain.DbMain.BeginTransactionOnline();
                            }

                            //Lay chung tu tam, neu null thi lay gia tri tam
                            if ((bool)GetConfigValue("AUTO_TRAN_NO") && this.TranNoField.Length != 0
                                && this.ObjectList[0].DataTable.Rows.Count > 0)
                            {
                                // A header still carrying the DF_EMPTY_TRANS_NO value gets a
                                // temporary number and a duplicate check. tran_no_temp keeps the
                                // original value so it can be put back on failure.
                                if (this.ObjectList[0].DataTable.Rows[0].RowState != DataRowState.Deleted)
                                {
                                    tran_no_temp = this.ObjectList[0].DataTable.Rows[0][this.TranNoField].ToString();
                                    if (tran_no_temp == this.GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                                    {
                                        this.ObjectList[0].DataTable.Rows[0][this.TranNoField] = this.GetTranNoTemp(null);
                                        CheckDuplicateTranNo();
                                    }
                                }
                            }

                            //Lay so chung tu tam, neu null thi lay gia tri tam
                            string_tran_temp = UpdateOtherTranNoTemp(null);

                            //Get lai thay doi
                            ds = this.DataSet.GetChanges();

                            // Changes are read again because temporary numbering may have altered
                            // rows. A null result here falls through to the restore-and-rollback
                            // branch.
                            if (ds != null)
                            {
                                // A new shift closes its predecessor: the previous shift's
                                // NEXT_PR_KEY is set to the new header key. That makes
                                // CheckCloseShift report the previous shift as closed.
                                if (this.mPos_Shift.IsValidRow(0) && this.mPos_Shift.DataTable.Rows[0].RowState == DataRowState.Added)
                                {
                                    string str = "update POS_SHIFT set NEXT_PR_KEY = " + this.GARRERIAMain.BuildParameterName("NEXT_PR_KEY") 
                                        + " where PR_KEY = " + this.GARRERIAMain.BuildParameterName("PR_KEY");
                                    DbCommand nextcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(str);
                                    this.GARRERIAMain.DbMain.AddInParameter(nextcmd, "NEXT_PR_KEY", DbType.Guid, this.mPos_Shift.DataTable.Rows[0]["PR_KEY"]);
                                    // The predecessor comes from PreviousPrKey, which the caller
                                    // must set; this method does not look it up.
                                    this.GARRERIAMain.DbMain.AddInParameter(nextcmd, "PR_KEY", DbType.Guid, this.mPrevious_Pr_Key);

                                    // In multi-site mode the raw command is also copied into a
                                    // Command with its parameters and written to the data log
                                    // inside the same transaction, before it is executed.
                                    if (this.GARRERIAMain.IsMultiSite)
                                    {
                                        Command command = new Command(nextcmd.CommandText, nextcmd.CommandTimeout, nextcmd.CommandType, null, UpdateRowSource.None);
                                        foreach (DbParameter item in nextcmd.Parameters)
                                        {
                                            command.Parameters.Add(new Parameter(item.DbType, item.Direction, item.ParameterName, item.Size, item.SourceColumn,
                                                item.SourceColumnNullMapping, item.SourceVersion, item.Value));
                                        }
                                        GARRERIA.Base.Business.Data_Log.InsertDataLog(this.GARRERIAMain, "COMMAND", command, tran);
                                    }
                                    this.GARRERIAMain.DbMain.ExecuteNonQuery(nextcmd, tran);

                                }

                                // Deleting a shift reopens whichever shift pointed to it, by
                                // setting that shift's NEXT_PR_KEY back to Guid.Empty.
                                if (this.mPos_Shift.DataTable.Rows[0].RowState == DataRowState.Deleted)
                                {
                                    string str = "update POS_SHIFT set NEXT_PR_KEY = " + this.GARRERIAMain.BuildParameterName("NEW_NEXT_PR_KEY")
                                        + " where NEXT_PR_KEY = " + this.GARRERIAMain.BuildParameterName("OLD_NEXT_PR_KEY");
                                    DbCommand nextcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(str);
                                    this.GARRERIAMain.DbMain.AddInParameter(nextcmd, "NEW_NEXT_PR_KEY", DbType.Guid, Guid.Empty);
                                    // The Original version is read because a deleted DataRow has
                                    // no Current version to read.
                                    this.GARRERIAMain.DbMain.AddInParameter(nextcmd, "OLD_NEXT_PR_KEY", DbType.Guid, this.mPos_Shift.DataTable.Rows[0]["PR_KEY", DataRowVersion.Original]);

                                    if (this.GARRERIAMain.IsMultiSite)
                                    {
                                        Command command = new Command(nextcmd.CommandText, nextcmd.CommandTimeout, nextcmd.CommandType, null, UpdateRowSource.None);
                                        foreach (DbParameter item in nextcmd.Parameters)
                                        {
                                            command.Parameters.Add(new Parameter(item.DbType, item.Direction, item.ParameterName, item.Size, item.SourceColumn,
                                                item.SourceColumnNullMapping, item.SourceVersion, item.Value));
                                        }
                                        GARRERIA.Base.Business.Data_Log.InsertDataLog(this.GARRERIAMain, "COMMAND", command, tran);
                                    }
                                    this.GARRERIAMain.DbMain.ExecuteNonQuery(nextcmd, tran);
                                }

                                // Each business object writes its part of the change set within
                                // the shared transaction, header first because of the ObjectList
                                // order.
                                foreach (ObjectBase objectbase in ObjectList)
                                {
                                    objectbase.UpdateData(ds, tran);
                                }

                                //Update data vao hook function
                                UpdateOtherData(tran);

                                //Sinh so chung tu thuc
                                if (tran_no_temp == this.GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                                {
                                    // Only a header that started with the DF_EMPTY_TRANS_NO value
                                    // has its temporary number replaced by the real one, inside
                                    // the transaction.
                                    GetTranNo(tran);
                                }

                                UpdateOtherTranNo(tran);

                                if (this.GARRERIAMain.DbMain.WorkingMode == WorkingMode.OFFLINE)
                                {
                                    tran.Commit();
                                }
                                else
                                {
                                    this.GARRERIAMain.DbMain.CommitTransactionOnline();
                                }
                                // Both the change copy and the live DataSet are accepted, so the
                                // saved rows no longer count as changes on the next save.
                                ds.AcceptChanges();

                                AcceptChanges();

                                // Cleared so that a later save of this header, now no longer
                                // Added, does not reuse the old predecessor key.
                                this.mPrevious_Pr_Key = Guid.Empty;

                                // Records the saved shift as the user's current shift; after a
                                // delete this becomes Guid.Empty. CheckCloseShift treats this key
                                // as open.
                                this.GARRERIAMain.UserInfo.POSShiftKey = curPrKey;
                            }
                            else
                            {
                                //Sinh so chung tu tam
                                if (tran_no_temp == this.GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                                {
                                    // Puts the DF_EMPTY_TRANS_NO value back on the header so a
                                    // later save goes through numbering again.
                                    this.ObjectList[0].DataTable.Rows[0][this.TranNoField] = tran_no_temp;
                                }

                                RestoreOtherTranNo(string_tran_temp);
                                // Any error raised by the rollback is ignored, so the restore
                                // steps above still stand.
                                try
                                {
                                    tran.Rollback();
                                }
                                catch (Exception)
                                { }
                            }
                        }
                    }

                }
                catch (GARRERIAException)
                {
                    //Sinh so chung tu tam
                    if (tran_no_temp == this.GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                    {
                        // Same restore as the no-change branch, so that a failed save leaves the
                        // header able to be numbered again on the next attempt.
                        this.ObjectList[0].DataTable.Rows[0][this.TranNoField] = tran_no_temp;
                    }

                    RestoreOtherTranNo(string_tran_temp);
                    try
                    {
                        tran.Rollback();
                    }
                    catch (Exception)
                    { }
                    // The application's own exception is rethrown unchanged after the rollback.
                    throw;
                }
                catch (Exception e)
                {
                    //Sinh so chung tu tam
                    if (tran_no_temp == this.GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                    {
                        this.ObjectList[0].DataTable.Rows[0][this.TranNoField] = tran_no_temp;
                    }

                    RestoreOtherTranNo(string_tran_temp);
                    try
                    {
                        tran.Rollback();
                    }
                    catch (Exception)
                    { }
                    // Any error that is not a GARRERIAException is wrapped in one so callers see a
                    // single exception type.
                    throw new GARRERIAException(e);
                }
            }
            else
            {
                // Close-shift save: item rows whose opening, received and issued quantities are
                // all zero are deleted first. Rows are collected before deleting so the table is
                // not changed while being enumerated.
                List<DataRow> removelist = new List<DataRow>();
                foreach (DataRow row in mPos_Shift_Item.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted && (decimal)row["OPENING_BALANCE"] == 0 
                        && (decimal)row["RECEIVE_QUANTITY"] == 0 && (decimal)row["ISSUE_QUANTITY"] == 0)
                    {
                        removelist.Add(row);
                    }
                }

                foreach (DataRow row in removelist)
                {
                    row.Delete();
                }

                // The switch is cleared before the base save, so even a failing base save leaves
                // later saves on the normal path.
                mCloseShift = false;
                base.UpdateData();
            }
		}

        /// <summary>
        /// Returns the LIST_ORDER of the latest shift of the user's organization, ordered by
        /// SHIFT_DATE and then LIST_ORDER, both descending. It returns -1 when there is none or the
        /// value is null.
        /// </summary>
        public int GetCurrentListOrderShift()
        {
            string sql = "select top 1 LIST_ORDER from POS_SHIFT_VIEW where " + GetOrganizationFilter() + " order by SHIFT_DATE desc, LIST_ORDER desc";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            object lstorder = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);

            if (lstorder != null && lstorder != DBNull.Value)
            {
                return Convert.ToInt32(lstorder);
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns PR_KEY_CTU of the latest shift for the organization, whether open or closed, or
        /// Guid.Empty when none exists. Unlike the static overload, it does not filter on
        /// NEXT_PR_KEY.
        /// </summary>
        public object GetCurrentPrKeyShift()
        {
            string sql = "select top 1 PR_KEY_CTU from POS_SHIFT_VIEW where " + GetOrganizationFilter() + " order by SHIFT_DATE desc, LIST_ORDER desc";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            object pr_key = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);

            if (pr_key != null && pr_key != DBNull.Value)
            {
                return pr_key;
            }
            else
            {
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Answers whether a shift is closed. The user's current shift is always open. Otherwise an
        /// empty NEXT_PR_KEY means open, and any other value, a null, or a missing row means
        /// closed. pr_key must be a Guid, or the first cast throws.
        /// </summary>
        public bool CheckCloseShift(object pr_key)
        {
            if (this.GARRERIAMain.UserInfo.POSShiftKey == (Guid)pr_key)
            {
                return false;
            }

            string sql = "select NEXT_PR_KEY from POS_SHIFT where PR_KEY = " + this.GARRERIAMain.BuildParameterName("PR_KEY");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, pr_key);
            object next_pr_key = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);

            if (next_pr_key != null && next_pr_key != DBNull.Value)
            {
                if ((Guid)next_pr_key == Guid.Empty)
                {
                    return false;
                }
                return true;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Same rules as the instance overload, using the given main object, so it can be called
        /// without building a manager.
        /// </summary>
        public static bool CheckCloseShift(GARRERIA.Base.Systems.GARRERIAMain ftsmain, object pr_key)
        {
            if (ftsmain.UserInfo.POSShiftKey == (Guid)pr_key)
            {
                return false;
            }

            string sql = "select NEXT_PR_KEY from POS_SHIFT where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, pr_key);
            object next_pr_key = ftsmain.DbMain.ExecuteScalar(cmd);

            if (next_pr_key != null && next_pr_key != DBNull.Value)
            {
                if ((Guid)next_pr_key == Guid.Empty)
                {
                    return false;
                }
                return true;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// True when the user's organization has no POS_SHIFT row at all. A null organization id is
        /// compared as an empty string.
        /// </summary>
        public static bool CheckFirstShift(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            string sql = "select top 1 PR_KEY from POS_SHIFT where ORGANIZATION_ID=" + ftsmain.BuildParameterName("ORGANIZATION_ID");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", DbType.String, ftsmain.UserInfo.OrganizationID ?? string.Empty);
            object pr_key = ftsmain.DbMain.ExecuteScalar(cmd);

            if (pr_key != null && pr_key != DBNull.Value)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the open shift: the latest shift of the organization whose NEXT_PR_KEY is
        /// Guid.Empty, or Guid.Empty when there is none.
        /// </summary>
        public static object GetCurrentPrKeyShift(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            string sql = "select top 1 PR_KEY_CTU from POS_SHIFT_VIEW where ORGANIZATION_ID=" + ftsmain.BuildParameterName("ORGANIZATION_ID")
                + " and NEXT_PR_KEY = " + ftsmain.BuildParameterName("NEXT_PR_KEY")
                + " order by SHIFT_DATE desc, LIST_ORDER desc";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", DbType.String, ftsmain.UserInfo.OrganizationID ?? string.Empty);
            ftsmain.DbMain.AddInParameter(cmd, "NEXT_PR_KEY", DbType.Guid, Guid.Empty);
            object pr_key = ftsmain.DbMain.ExecuteScalar(cmd);

            if (pr_key != null && pr_key != DBNull.Value)
            {
                return pr_key;
            }
            else
            {
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Builds a literal SQL condition rather than a parameter; single quotes in the id are
        /// doubled so the value stays inside its string literal.
        /// </summary>
        protected override string GetOrganizationFilter()
        {
            return " ORGANIZATION_ID='" + (this.GARRERIAMain.UserInfo.OrganizationID ?? string.Empty).Replace("'", "''") + "' ";
        }

        /// <summary>
        /// True when any sale, purchase, sales order, printed-form receipt or printed-form issue
        /// refers to the shift. The tables are queried in that order and the first hit returns at
        /// once, so later tables are not queried.
        /// </summary>
        public bool CheckDataInShift(object prkeyshift)
        {
            string sql = "select top 1 PR_KEY from POS_SALE where POS_SHIFT_PR_KEY = " + this.GARRERIAMain.BuildParameterName("POS_SHIFT_PR_KEY");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "POS_SHIFT_PR_KEY", DbType.Guid, prkeyshift);
            object pr_key = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);

            if (pr_key != null && pr_key != DBNull.Value)
            {
                return true;
            }

            sql = "select top 1 PR_KEY from POS_PURCHASE where POS_SHIFT_PR_KEY = " + this.GARRERIAMain.BuildParameterName("POS_SHIFT_PR_KEY");
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "POS_SHIFT_PR_KEY", DbType.Guid, prkeyshift);
            pr_key = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);

            if (pr_key != null && pr_key != DBNull.Value)
            {
                return true;
            }

            sql = "select top 1 PR_KEY from POS_SO where POS_SHIFT_PR_KEY = " + this.GARRERIAMain.BuildParameterName("POS_SHIFT_PR_KEY");
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "POS_SHIFT_PR_KEY", DbType.Guid, prkeyshift);
            pr_key = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);

            if (pr_key != null && pr_key != DBNull.Value)
            {
                return true;
            }

            sql = "select top 1 PR_KEY from PRINTS_RECEIPT where POS_SHIFT_PR_KEY = " + this.GARRERIAMain.BuildParameterName("POS_SHIFT_PR_KEY");
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "POS_SHIFT_PR_KEY", DbType.Guid, prkeyshift);
            pr_key = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);

            if (pr_key != null && pr_key != DBNull.Value)
            {
                return true;
            }

            sql = "select top 1 PR_KEY from PRINTS_ISSUE where POS_SHIFT_PR_KEY = " + this.GARRERIAMain.BuildParameterName("POS_SHIFT_PR_KEY");
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "POS_SHIFT_PR_KEY", DbType.Guid, prkeyshift);
            pr_key = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);

            if (pr_key != null && pr_key != DBNull.Value)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Static twin of the instance check, querying the same five tables in the same order
        /// through the given main object.
        /// </summary>
        public static bool CheckDataInShift(GARRERIA.Base.Systems.GARRERIAMain ftsmain, object prkeyshift)
        {
            string sql = "select top 1 PR_KEY from POS_SALE where POS_SHIFT_PR_KEY = " + ftsmain.BuildParameterName("POS_SHIFT_PR_KEY");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "POS_SHIFT_PR_KEY", DbType.Guid, prkeyshift);
            object pr_key = ftsmain.DbMain.ExecuteScalar(cmd);

            if (pr_key != null && pr_key != DBNull.Value)
            {
                return true;
            }

            sql = "select top 1 PR_KEY from POS_PURCHASE where POS_SHIFT_PR_KEY = " + ftsmain.BuildParameterName("POS_SHIFT_PR_KEY");
            cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "POS_SHIFT_PR_KEY", DbType.Guid, prkeyshift);
            pr_key = ftsmain.DbMain.ExecuteScalar(cmd);

            if (pr_key != null && pr_key != DBNull.Value)
            {
                return true;
            }

            sql = "select top 1 PR_KEY from POS_SO where POS_SHIFT_PR_KEY = " + ftsmain.BuildParameterName("POS_SHIFT_PR_KEY");
            cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "POS_SHIFT_PR_KEY", DbType.Guid, prkeyshift);
            pr_key = ftsmain.DbMain.ExecuteScalar(cmd);

            if (pr_key != null && pr_key != DBNull.Value)
            {
                return true;
            }

            sql = "select top 1 PR_KEY from PRINTS_RECEIPT where POS_SHIFT_PR_KEY = " + ftsmain.BuildParameterName("POS_SHIFT_PR_KEY");
            cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "POS_SHIFT_PR_KEY", DbType.Guid, prkeyshift);
            pr_key = ftsmain.DbMain.ExecuteScalar(cmd);

            if (pr_key != null && pr_key != DBNull.Value)
            {
                return true;
            }

            sql = "select top 1 PR_KEY from PRINTS_ISSUE where POS_SHIFT_PR_KEY = " + ftsmain.BuildParameterName("POS_SHIFT_PR_KEY");
            cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "POS_SHIFT_PR_KEY", DbType.Guid, prkeyshift);
            pr_key = ftsmain.DbMain.ExecuteScalar(cmd);

            if (pr_key != null && pr_key != DBNull.Value)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Registers the default configuration values for this transaction type: USE_PUMP as false
        /// and GET_ISSUE_RECEIPT_DATA as true, both boolean.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            InsertConfigValue("USE_PUMP", "BOOLEAN", false);
            InsertConfigValue("GET_ISSUE_RECEIPT_DATA", "BOOLEAN", true);
        }

        #region calculation

        /// <summary>
        /// Recomputes, for one item row, every formula field whose formula mentions fieldName, then
        /// repeats for each field it set, so chained formulas spread. The formulas must not form a
        /// cycle, or the recursion never ends. row must belong to the item table, since the
        /// temporary column is added there.
        /// </summary>
        public void ColumnValueChanged(DataRow row, string fieldName)
        {
            if (this.Pos_Shift.DataTable.Rows.Count == 0)
            {
                return;
            }

            ArrayList arr = new ArrayList();

            // Formulas mark field names as .NAME. and the DataView LIKE uses * as wildcard. For
            // example, fieldName opening_balance matches any formula containing .OPENING_BALANCE.
            DataView view = new DataView(this.DataSet.Tables["SYS_TRAN_CALCULATION"],
                "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'",
                string.Empty,
                DataViewRowState.CurrentRows);

            foreach (DataRowView row1 in view)
            {
                arr.Add(row1["FIELD_ID"].ToString().Trim());

                // Turns the stored formula into a DataColumn expression: dots are removed, colons
                // become dots, and SYSTEM.INT32 is fixed to System.Int32. For example,
                // .OPENING_BALANCE. * 0:5 becomes OPENING_BALANCE * 0.5, and SYSTEM:INT32 ends up
                // as System.Int32.
                DataColumn calculationColumn = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), row1["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                this.Pos_Shift_Item.DataTable.Columns.Add(calculationColumn);

                SetFieldValue(row, row1["FIELD_ID"].ToString().Trim(), row["calculation"]);
                row.EndEdit();

                // The temporary column is removed on each pass, because the next formula reuses
                // the same column name CALCULATION.
                this.Pos_Shift_Item.DataTable.Columns.Remove(calculationColumn);
            }

            // Recursion starts only after all direct formulas are applied, so each dependent field
            // sees the updated values of its siblings.
            foreach (object child_fieldname in arr)
            {
                ColumnValueChanged(row, child_fieldname.ToString());
            }
        }

        /// <summary>
        /// Same cascade as the single-row overload, applied to every non-deleted item row per
        /// formula. It is for changes that affect all detail rows.
        /// </summary>
        public void ColumnValueChanged(string fieldName)
        {
            if (this.Pos_Shift.DataTable.Rows.Count == 0)
            {
                return;
            }

            ArrayList arr = new ArrayList();

            DataView view = new DataView(this.DataSet.Tables["SYS_TRAN_CALCULATION"],
                "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'",
                string.Empty,
                DataViewRowState.CurrentRows);

            foreach (DataRowView row in view)
            {
                arr.Add(row["FIELD_ID"].ToString().Trim());

                DataColumn calculationColumn = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), row["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                this.Pos_Shift_Item.DataTable.Columns.Add(calculationColumn);

                // The expression column computes the value for every row, and each non-deleted row
                // copies its own result into the target field.
                foreach (DataRow detail in this.Pos_Shift_Item.DataTable.Rows)
                {
                    if (detail.RowState != DataRowState.Deleted)
                    {
                        SetFieldValue(detail, row["FIELD_ID"].ToString().Trim(), detail["calculation"]);
                        detail.EndEdit();
                    }
                }

                this.Pos_Shift_Item.DataTable.Columns.Remove(calculationColumn);
            }

            foreach (object child_fieldname in arr)
            {
                ColumnValueChanged(child_fieldname.ToString());
            }
        }


        /// <summary>
        /// Quantity fields are rounded to the DECIMAL_QTY system setting and must receive a
        /// decimal; other fields take the computed value as it is.
        /// </summary>
        private void SetFieldValue(DataRow row, string fieldname, object value)
        {
            string s = fieldname.ToUpper();
            if (s == "OPENING_BALANCE" || s == "RECEIVE_QUANTITY" || s == "ISSUE_QUANTITY" || s == "ENDING_BALANCE")
            {
                row[fieldname] = Functions.Round((decimal)value, (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY"));
            }
            else
            {
                row[fieldname] = value;
            }
        }

        #endregion calculation
    }
}
