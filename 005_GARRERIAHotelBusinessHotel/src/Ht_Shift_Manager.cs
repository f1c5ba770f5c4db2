/*
 * Keeps one front-desk shift in a single shared DataSet: a header row, a room table with each
 * folio's balances for the shift, and the employees on it. Opening a new shift copies the
 * unsettled rooms of the latest shift and carries each ending balance forward as the opening
 * balance. Loading a shift that is still open rebuilds every room's charges, payments and deposits
 * from the folio billing, payment and deposit tables for the session's POSShiftKey. Derived room
 * fields are recomputed from formulas in SYS_TRAN_CALCULATION. Shifts are chained through
 * NEXT_PR_KEY: an empty link marks the open shift, saving a new shift links the previous one to
 * it, and deleting a shift clears that link again in the same transaction.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Configuration;
using System.Collections;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.ShareBusiness.POS;

namespace GARRERIA.HotelBusiness.Hotel
{
	/// <summary>
	/// Business manager for the shift document, built on ManagerBase. It adds shift chaining,
	/// balance carry-over and formula recalculation to the base save and load steps, plus static
	/// helpers that answer the same shift questions without an instance.
	/// </summary>
	public class Ht_Shift_Manager : ManagerBase
	{
        /// <summary>
        /// When true, the next UpdateData call takes the plain base save instead of this class's
        /// own transaction. That call clears the flag again.
        /// </summary>
        private bool mCloseShift = false;
        private Ht_Shift mHt_Shift;
        private Ht_Shift_Employee mHt_Shift_Employee;
        private Ht_Shift_Room mHt_Shift_Room;
        /// <summary>
        /// Key of the shift that a newly added shift follows. UpdateData uses it to set that
        /// shift's NEXT_PR_KEY and to fix its billing rows, then resets it to Guid.Empty after a
        /// successful commit, so it must be set again before each new shift is saved.
        /// </summary>
        private Guid mPrevious_Pr_Key = Guid.Empty;

        #region CONSTRUCTORS
		public Ht_Shift_Manager(GARRERIAMain ftsmain, string tran_id):base(ftsmain, tran_id)
		{
            // Turns on the organization checks at the end of CheckBusinessRules and makes this
            // manager subject to GetOrganizationFilter.
            IsOrganizationFilter = true;

            // Lookup tables go into the shared DataSet before the business objects are built on
            // that same DataSet.
            LoadDm();

            mHt_Shift = new Ht_Shift(ftsmain, DataSet, TranId);
            mHt_Shift.LoadDefaultValue(TranId);
            mHt_Shift_Employee = new Ht_Shift_Employee(ftsmain, DataSet);
            mHt_Shift_Room = new Ht_Shift_Room(ftsmain, DataSet);
            mHt_Shift_Employee.LoadDefaultValue(TranId);
            // The order of ObjectList matters because later code indexes it. Index 0 is the
            // header, used for numbering, security and organization checks. Index 1 is the room
            // table. Index 2 is the employee list, which CheckBusinessRules requires to have an
            // active row. UpdateData also saves the objects in this order.
            ObjectList.Add(mHt_Shift);
            ObjectList.Add(mHt_Shift_Room);
            ObjectList.Add(mHt_Shift_Employee);
            // These are the header columns the base class uses for date, number and transaction
            // type. UpdateData reads TranNoField when it decides whether to auto-number.
            TranDateField = "SHIFT_DATE";
            TranNoField = "TRAN_NO";
            TranIdField = "TRAN_ID";

            // Registers the default values with the base class once all objects exist, so the
            // registration can see every table.
            RegisterDefaultValues();
		}
        #endregion

        #region PROPERTIES

        public Ht_Shift Ht_Shift
        {
            get { return mHt_Shift; }
        }

        public Ht_Shift_Room Ht_Shift_Room
        {
            get { return mHt_Shift_Room; }
        }

        public Ht_Shift_Employee Ht_Shift_Employee
        {
            get { return mHt_Shift_Employee; }
        }

        /// <summary>
        /// Set to true by a caller that wants the next save to skip the chaining logic. See
        /// UpdateData for how it is consumed.
        /// </summary>
        public bool CloseShift
        {
            get { return mCloseShift; }
            set { mCloseShift = value; }
        }

        /// <summary>
        /// Must hold the predecessor's PR_KEY before a new shift is saved. Otherwise the
        /// NEXT_PR_KEY update in UpdateData links the wrong row.
        /// </summary>
        public Guid PreviousPrKey
        {
            get { return mPrevious_Pr_Key; }
            set { mPrevious_Pr_Key = value; }
        }

        #endregion

        #region OVERRIDE METHODS
        /// <summary>
        /// Loads each lookup table only when the DataSet does not already contain it, so repeated
        /// calls keep the tables already loaded. RefreshDm is the method that forces a reload.
        /// </summary>
        public override void LoadDm()
        {
            if (DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME,WORK_PHONE AS PHONE,'' AS FAX, WORK_EMAIL AS EMAIL", "1=1");
            }
            if (DataSet.Tables.IndexOf("SYS_TRAN") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_ROOM") < 0)
            {
                this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ROOM", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_PR_KEY_LINK") < 0)
            {
                // Maps folio PR_KEY to ROOM_ID for folios in the user's organization whose STATUS
                // is CHECKIN. The STATUS value comes from the enum name.
                this.GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "DM_PR_KEY_LINK", "PR_KEY,ROOM_ID", "1=1", "SELECT PR_KEY,ROOM_ID FROM HT_FOLIO WHERE " + GetOrganizationFilter() + " AND STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "'");
            }
            if (DataSet.Tables.IndexOf("DM_SHIFT") < 0)
            {
                this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_SHIFT", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
            {
                // Loads the formulas that ColumnValueChanged evaluates, limited to this
                // transaction type. Single quotes in TranId are doubled so the literal stays well
                // formed.
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId.Replace("'", "''") + "' and ACTIVE=1");
            }
        }

        /// <summary>
        /// Reloads every lookup table unconditionally, using the same queries as LoadDm. Call it
        /// after the underlying data has changed.
        /// </summary>
        public override void RefreshDm()
        {
            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME,WORK_PHONE AS PHONE,'' AS FAX, WORK_EMAIL AS EMAIL", "1=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ROOM", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "DM_PR_KEY_LINK", "PR_KEY,ROOM_ID", "1=1", "SELECT PR_KEY,ROOM_ID FROM HT_FOLIO WHERE " + GetOrganizationFilter() + " AND STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "'");
            this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_SHIFT", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId.Replace("'", "''") + "' and ACTIVE=1");
        }

        /// <summary>
        /// Recomputes every formula field whose formula mentions fieldName, writes each result into
        /// row, and then recurses for each field it set, so dependent formulas are recomputed in
        /// turn. The row must belong to the room table, because the temporary CALCULATION column is
        /// added to that table and read back from row.
        /// </summary>
        public void ColumnValueChanged(DataRow row, string fieldName)
        {
            // With no header row there is no shift to calculate for, so nothing is recomputed.
            if (mHt_Shift.DataTable.Rows.Count == 0)
            {
                return;
            }
            ArrayList oList = new ArrayList();
            // Formulas wrap field names in dots, so the LIKE pattern matches the name only as a
            // whole token. For example, "charge_room " becomes the pattern '*.CHARGE_ROOM.*'.
            DataView dw = new DataView(DataSet.Tables["SYS_TRAN_CALCULATION"], 
                "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", 
                string.Empty, DataViewRowState.CurrentRows);
            foreach (DataRowView row1 in dw)
            {
                oList.Add(row1["FIELD_ID"].ToString().Trim());
                // Converts the stored formula into a DataColumn expression. Every dot is dropped
                // first, then each colon becomes a dot, and finally the type name is restored in
                // its proper case. For example, ".OPENING_BALANCE. + .CHARGE_ROOM." becomes
                // "OPENING_BALANCE + CHARGE_ROOM", and "SYSTEM:INT32" becomes "SYSTEM.INT32" and
                // then "System.Int32".
                DataColumn column = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), row1["FORMULA"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                // The expression column computes the value for every row of the room table. Only
                // the value in row is copied out before the column is dropped.
                mHt_Shift_Room.DataTable.Columns.Add(column);
                // SetFieldValue decides whether the computed value is rounded before it is stored.
                SetFieldValue(row, row1["FIELD_ID"].ToString().Trim(), row["CALCULATION"]);
                row.EndEdit();
                // Each formula uses the same column name, so the column has to be removed before
                // the next iteration. DataColumnCollection.Add throws DuplicateNameException on a
                // repeated name.
                mHt_Shift_Room.DataTable.Columns.Remove(column);
            }
            // Recursion runs after the loop, once every direct dependent has its new value. It
            // stops when no formula mentions the fields just set.
            foreach (object fieldNameRelation in oList)
            {
                ColumnValueChanged(row, fieldNameRelation.ToString());
            }
        }

        /// <summary>
        /// Stores a computed value in the row. ENDING_BALANCE is rounded to the DECIMAL_AMOUNT
        /// system setting, and every other field is stored unchanged. The field name is compared
        /// case-insensitively by upper-casing it first.
        /// </summary>
        private void SetFieldValue(DataRow row, string fieldname, object value)
        {
            string sUpperFieldname = fieldname.ToUpper();
            switch (sUpperFieldname)
            {
                case "ENDING_BALANCE":
                    // For example, if DECIMAL_AMOUNT is 2, a computed 1234.567 is stored as
                    // 1234.57, following Functions.Round.
                    row[fieldname] = Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
                    break;
                default:
                    row[fieldname] = value;
                    break;
            }
        }


        /// <summary>
        /// Prepares a new shift. It assigns the next shift ID and copies the unsettled, non-booking
        /// rooms of the latest shift as new rows whose opening balance is the previous ending
        /// balance. If nothing is carried over, it adds one detail row instead.
        /// </summary>
        public override void AddNewData()
        {
            // Captures folio key to current room from the grid before the reload below replaces
            // its rows. Hashtable.Add throws ArgumentException if two active rows share a
            // PR_KEY_FOLIO.
            Hashtable htFolioRoom = new Hashtable();
            foreach (DataRow row in mHt_Shift_Room.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                { 
                    htFolioRoom.Add(row["PR_KEY_FOLIO"], row["CURRENT_ROOM_ID"]);
                }
            }

            // The base call runs after the capture so that the grid's room IDs are read while they
            // are still present.
            base.AddNewData();
            // Employees are not carried into the new shift. The employee list starts empty.
            mHt_Shift_Employee.Clear();

            // GetCurrentListOrderShift returns the LIST_ORDER of the newest shift in the
            // organization, or -1 when there is none.
            mHt_Shift.DataTable.Rows[0]["SHIFT_ID"] = Dm_Shift.GetNextShift(GARRERIAMain, GetCurrentListOrderShift());

            // Selects the room rows of the newest shift that are neither checked out nor bookings.
            // GetCurrentPrKeyShift supplies that shift's PR_KEY_CTU, or Guid.Empty when the
            // organization has no shift.
            string sSql = "select * from HT_SHIFT_ROOM where IS_CHECK_OUT = 0 and IS_BOOKING = 0 and FR_KEY = " + GARRERIAMain.BuildParameterName("FR_KEY");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", DbType.Guid, GetCurrentPrKeyShift());
            mHt_Shift_Room.LoadDataByCommand(dbCommand);

            if (mHt_Shift_Room.DataTable.Rows.Count > 0)
            {
                foreach (DataRow row in mHt_Shift_Room.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // SetAdded marks each loaded row as an insert, so saving writes copies
                        // under the new shift. The new PR_KEY and FR_KEY below keep the earlier
                        // shift's own rows unchanged.
                        row.SetAdded();
                        row["PR_KEY"] = System.Guid.NewGuid();
                        // FR_KEY ties the room row to the header prepared by base.AddNewData.
                        row["FR_KEY"] = mHt_Shift.DataTable.Rows[0]["PR_KEY"];
                        // ROOM_ID takes the CURRENT_ROOM_ID that the grid held for the same folio
                        // before the reload.
                        row["ROOM_ID"] = htFolioRoom[row["PR_KEY_FOLIO"]];
                        // The previous ending balance becomes this shift's opening balance. For
                        // example, an ENDING_BALANCE of 1,500 gives OPENING_BALANCE 1,500. Every
                        // per-shift amount is then zeroed so that nothing from the earlier shift
                        // is counted twice.
                        row["OPENING_BALANCE"] = row["ENDING_BALANCE"];
                        row["ENDING_BALANCE"] = 0;
                        row["CHARGE_ROOM"] = 0;
                        row["CHARGE_HOURLY"] = 0;
                        row["CHARGE_AFTER"] = 0;
                        row["CHARGE_BEFORE"] = 0;
                        row["CHARGE_LAUNDARY"] = 0;
                        row["CHARGE_MINIBAR"] = 0;
                        row["CHARGE_PHONE"] = 0;
                        row["CHARGE_RESTAURANT"] = 0;
                        row["CHARGE_OTHER"] = 0;
                        row["PAYMENT"] = 0;
                        row["PAYMENT_MONEY"] = 0;
                        row["PAYMENT_DEPOSIT"] = 0;
                        row["DEPOSIT"] = 0;
                        row["DEPOSIT_RETURN"] = 0;
                        row["DEBIT"] = 0;
                        row["LOSS"] = 0;
                        row["VAT_AMOUNT"] = 0;
                        row["DISCOUNT_AMOUNT"] = 0;
                        row["SERVICE_AMOUNT"] = 0;
                        row["NOTES"] = string.Empty;
                        row["PAYMENT_TRANSFER"] = 0;
                        row.EndEdit();
                        // Starting the cascade at CHARGE_ROOM recomputes each formula that
                        // mentions it, and recursively each formula that depends on those results,
                        // from the zeroed amounts and the carried opening balance.
                        ColumnValueChanged(row, "CHARGE_ROOM");
                    }
                }
            }
            else
            {
                // No unsettled rooms were found, so one blank detail row is added through the same
                // call LoadRecordWithPrkey uses to append rooms.
                AddNewDetail(1);
            }
        }

        /// <summary>
        /// Loads a stored shift. If the shift is still open, it appends missing folios and
        /// recomputes every room's figures live from the folio tables for the session's
        /// POSShiftKey. A closed shift keeps its stored figures.
        /// </summary>
        public override void LoadRecordWithPrkey(object key)
        {
            base.LoadRecordWithPrkey(key);
            // CheckCloseShift returns false only when the shift exists and its NEXT_PR_KEY is
            // Guid.Empty, which means it is the open shift.
            if (!CheckCloseShift(key))
            {
                // The live figures are gathered for POSShiftKey, not for key. An open shift
                // therefore cannot be rebuilt without a session shift key.
                if (GARRERIAMain.UserInfo.POSShiftKey == Guid.Empty)
                {
                    throw new GARRERIAException("MSG_INVALID_SHIFT_KEY");
                }

                // Folios checked in during the session shift. Each one missing from the grid is
                // appended as a room row, with ROOM_ID initialised to the current room.
                string sSql = "select PR_KEY,ROOM_ID,ARRIVE_DATE,ARRIVE_HOUR,ARRIVE_MINUTE,DEPART_DATE,DEPART_HOUR,DEPART_MINUTE,FIRST_NAME + ',' + LAST_NAME AS GUEST_NAME " +
                    " from HT_FOLIO where HT_SHIFT_PR_KEY_CHECK_IN = " + GARRERIAMain.BuildParameterName("HT_SHIFT_PR_KEY_CHECK_IN");
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY_CHECK_IN", DbType.Guid, GARRERIAMain.UserInfo.POSShiftKey);
                using (IDataReader rd = GARRERIAMain.DbMain.ExecuteReader(dbCommand))
                {
                    while (rd.Read())
                    {
                        bool bIsExists = false;
                        // Linear scan over the active rows, so a folio already in the grid is not
                        // added twice. Deleted rows are skipped because their current values
                        // cannot be read.
                        foreach (DataRow row1 in mHt_Shift_Room.DataTable.Rows)
                        {
                            if (row1.RowState != DataRowState.Deleted && row1["PR_KEY_FOLIO"].Equals(rd[0]))
                            {
                                bIsExists = true;
                                break;
                            }
                        }
                        if (!bIsExists)
                        {
                            DataRow row2 = AddNewDetail(1);
                            row2["PR_KEY_FOLIO"] = rd[0];
                            row2["CURRENT_ROOM_ID"] = rd[1];
                            row2["ROOM_ID"] = row2["CURRENT_ROOM_ID"];
                            row2["ARRIVE_DATE"] = rd[2];
                            row2["ARRIVE_HOUR"] = rd[3];
                            row2["ARRIVE_MINUTE"] = rd[4];
                            row2["DEPART_DATE"] = rd[5];
                            row2["DEPART_HOUR"] = rd[6];
                            row2["DEPART_MINUTE"] = rd[7];
                            row2["GUEST_NAME"] = rd[8];
                            row2.EndEdit();
                        }
                    }
                }

                // Folios still in BOOKING status that received a Reservation deposit during the
                // session shift. These become booking rows even though the guest has not checked
                // in.
                sSql = "select PR_KEY,ROOM_ID,ARRIVE_DATE,ARRIVE_HOUR,ARRIVE_MINUTE,DEPART_DATE,DEPART_HOUR,DEPART_MINUTE,FIRST_NAME + ',' + LAST_NAME AS GUEST_NAME " +
                    " from HT_FOLIO where STATUS = '" + HotelEnum.FolioStatus.BOOKING.ToString() + "' and PR_KEY in (select PR_KEY_LINK from HT_DEPOSIT where DEPOSIT_TYPE = '" +
                    HotelEnum.DepositType.Reservation.ToString() + "' and HT_SHIFT_PR_KEY = " + GARRERIAMain.BuildParameterName("HT_SHIFT_PR_KEY") + ")";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY", DbType.Guid, GARRERIAMain.UserInfo.POSShiftKey);
                using (IDataReader rd = GARRERIAMain.DbMain.ExecuteReader(dbCommand))
                {
                    while (rd.Read())
                    {
                        bool bIsExists = false;
                        foreach (DataRow row1 in mHt_Shift_Room.DataTable.Rows)
                        {
                            if (row1.RowState != DataRowState.Deleted && row1["PR_KEY_FOLIO"].Equals(rd[0]))
                            {
                                bIsExists = true;
                                break;
                            }
                        }
                        if (!bIsExists)
                        {
                            DataRow row2 = AddNewDetail(1);
                            row2["PR_KEY_FOLIO"] = rd[0];
                            row2["CURRENT_ROOM_ID"] = rd[1];
                            row2["ROOM_ID"] = row2["CURRENT_ROOM_ID"];
                            row2["ARRIVE_DATE"] = rd[2];
                            row2["ARRIVE_HOUR"] = rd[3];
                            row2["ARRIVE_MINUTE"] = rd[4];
                            row2["DEPART_DATE"] = rd[5];
                            row2["DEPART_HOUR"] = rd[6];
                            row2["DEPART_MINUTE"] = rd[7];
                            row2["GUEST_NAME"] = rd[8];
                            // IS_BOOKING = 1 keeps these rows out of the carry-over query in
                            // AddNewData.
                            row2["IS_BOOKING"] = 1;
                            row2.EndEdit();
                        }
                    }
                }

                // Recomputes each active room row's figures from scratch. Every amount is reset or
                // overwritten, so reloading the same open shift gives the same totals.
                foreach (DataRow row in mHt_Shift_Room.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // The service charges are reset first because the reader below sets only
                        // the services that actually have billing in this shift.
                        row["CHARGE_ROOM"] = 0;
                        row["CHARGE_AFTER"] = 0;
                        row["CHARGE_BEFORE"] = 0;
                        row["CHARGE_LAUNDARY"] = 0;
                        row["CHARGE_MINIBAR"] = 0;
                        row["CHARGE_PHONE"] = 0;
                        row["CHARGE_RESTAURANT"] = 0;
                        row["CHARGE_OTHER"] = 0;

                        // Sums billing per service for charges posted to this folio in the session
                        // shift. The hourly service is excluded here because CHARGE_HOURLY is
                        // computed separately from the payment shift.
                        sSql = "select SERVICE_ID,sum(TOTAL_AMOUNT_ORIG) as TOTAL_AMOUNT_ORIG " +
                            "from HT_FOLIO_BILLING " +
                            "where FR_KEY = " + GARRERIAMain.BuildParameterName("FR_KEY") + " and HT_SHIFT_PR_KEY_POST = " + GARRERIAMain.BuildParameterName("HT_SHIFT_PR_KEY_POST") + " and SERVICE_ID <> " + GARRERIAMain.BuildParameterName("SERVICE_ID") + " group by SERVICE_ID";
                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", DbType.Guid, row["PR_KEY_FOLIO"]);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY_POST", DbType.Guid, GARRERIAMain.UserInfo.POSShiftKey);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "SERVICE_ID", DbType.String, GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_HOURLY"));
                        using (IDataReader rd = GARRERIAMain.DbMain.ExecuteReader(dbCommand))
                        {
                            while (rd.Read())
                            {
                                // Each SERVICE_ID is compared with the service IDs held in system
                                // variables. The first match decides which column receives that
                                // service's total.
                                if (rd.GetString(0) == (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_ROOM"))
                                {
                                    row["CHARGE_ROOM"] = rd[1];
                                }
                                else if (rd.GetString(0) == (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_CHECK_OUT_AFTER"))
                                {
                                    row["CHARGE_AFTER"] = rd[1];
                                }
                                else if (rd.GetString(0) == (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_CHECK_IN_BEFORE"))
                                {
                                    row["CHARGE_BEFORE"] = rd[1];
                                }
                                else if (rd.GetString(0) == (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_LAUNDARY_ID"))
                                {
                                    row["CHARGE_LAUNDARY"] = rd[1];
                                }
                                else if (rd.GetString(0) == (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_MINIBAR_ID"))
                                {
                                    row["CHARGE_MINIBAR"] = rd[1];
                                }
                                else if (rd.GetString(0) == (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_PHONE_ID"))
                                {
                                    row["CHARGE_PHONE"] = rd[1];
                                }
                                else if (rd.GetString(0) == (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_RESTAURANT_ID"))
                                {
                                    row["CHARGE_RESTAURANT"] = rd[1];
                                }
                                else
                                {
                                    // Services with no dedicated column are added together. For
                                    // example, two unmatched services totalling 100 and 250 give
                                    // CHARGE_OTHER = 350, starting from the 0 set above.
                                    row["CHARGE_OTHER"] = (decimal)row["CHARGE_OTHER"] + (decimal)rd[1];
                                }
                            }
                        }

                        // The hourly charge is taken from billing paid in the session shift
                        // (HT_SHIFT_PR_KEY_PAYMENT), unlike the charges above, which use the
                        // posting shift.
                        sSql = "select sum(TOTAL_AMOUNT_ORIG) as TOTAL_AMOUNT_ORIG " +
                            "from HT_FOLIO_BILLING " +
                            "where FR_KEY = " + GARRERIAMain.BuildParameterName("FR_KEY") + " and HT_SHIFT_PR_KEY_PAYMENT = " + GARRERIAMain.BuildParameterName("HT_SHIFT_PR_KEY_PAYMENT") + " and SERVICE_ID = " + GARRERIAMain.BuildParameterName("SERVICE_ID");
                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", DbType.Guid, row["PR_KEY_FOLIO"]);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY_PAYMENT", DbType.Guid, GARRERIAMain.UserInfo.POSShiftKey);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "SERVICE_ID", DbType.String, GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_HOURLY"));
                        object oResult = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                        // SUM over no matching rows yields NULL, which arrives as DBNull, so each
                        // total falls back to 0 in that case.
                        if (oResult != null && oResult != DBNull.Value)
                        {
                            row["CHARGE_HOURLY"] = oResult;
                        } else
                        {
                            row["CHARGE_HOURLY"] = 0; 
                        }

                        // VAT here, and the discount, service and payment totals below, cover all
                        // of the folio's billing paid in the session shift, whatever its service.
                        sSql = "select sum(VAT_TAX_AMOUNT_ORIG) as VAT_TAX_AMOUNT_ORIG " +
                            "from HT_FOLIO_BILLING " +
                            "where FR_KEY = " + GARRERIAMain.BuildParameterName("FR_KEY") + " and HT_SHIFT_PR_KEY_PAYMENT = " + GARRERIAMain.BuildParameterName("HT_SHIFT_PR_KEY_PAYMENT");
                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", DbType.Guid, row["PR_KEY_FOLIO"]);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY_PAYMENT", DbType.Guid, GARRERIAMain.UserInfo.POSShiftKey);
                        oResult = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                        if (oResult != null && oResult != DBNull.Value)
                        {
                            row["VAT_AMOUNT"] = oResult;
                        }
                        else
                        {
                            row["VAT_AMOUNT"] = 0;
                        }

                        sSql = "select sum(DISCOUNT_AMOUNT_ORIG) as DISCOUNT_AMOUNT_ORIG " +
                            "from HT_FOLIO_BILLING " +
                            "where FR_KEY = " + GARRERIAMain.BuildParameterName("FR_KEY") + " and HT_SHIFT_PR_KEY_PAYMENT = " + GARRERIAMain.BuildParameterName("HT_SHIFT_PR_KEY_PAYMENT");
                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", DbType.Guid, row["PR_KEY_FOLIO"]);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY_PAYMENT", DbType.Guid, GARRERIAMain.UserInfo.POSShiftKey);
                        oResult = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                        if (oResult != null && oResult != DBNull.Value)
                        {
                            row["DISCOUNT_AMOUNT"] = oResult; 
                        }
                        else
                        {
                            row["DISCOUNT_AMOUNT"] = 0;
                        }

                        sSql = "select sum(SERVICE_AMOUNT_ORIG) as SERVICE_AMOUNT_ORIG " +
                            "from HT_FOLIO_BILLING " +
                            "where FR_KEY = " + GARRERIAMain.BuildParameterName("FR_KEY") + " and HT_SHIFT_PR_KEY_PAYMENT = " + GARRERIAMain.BuildParameterName("HT_SHIFT_PR_KEY_PAYMENT");
                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", DbType.Guid, row["PR_KEY_FOLIO"]);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY_PAYMENT", DbType.Guid, GARRERIAMain.UserInfo.POSShiftKey);
                        oResult = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                        if (oResult != null && oResult != DBNull.Value)
                        {
                            row["SERVICE_AMOUNT"] = oResult; 
                        }
                        else
                        {
                            row["SERVICE_AMOUNT"] = 0;
                        }

                        sSql = "select sum(TOTAL_AMOUNT_ORIG) as TOTAL_AMOUNT_ORIG " +
                            "from HT_FOLIO_BILLING " +
                            "where FR_KEY = " + GARRERIAMain.BuildParameterName("FR_KEY") + " and HT_SHIFT_PR_KEY_PAYMENT = " + GARRERIAMain.BuildParameterName("HT_SHIFT_PR_KEY_PAYMENT");
                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", DbType.Guid, row["PR_KEY_FOLIO"]);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY_PAYMENT", DbType.Guid, GARRERIAMain.UserInfo.POSShiftKey);
                        oResult = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                        if (oResult != null && oResult != DBNull.Value)
                        {
                            row["PAYMENT"] = oResult; 
                        }
                        else
                        {
                            row["PAYMENT"] = 0;
                        }

                        // Reservation deposits linked to this folio and taken during the session
                        // shift.
                        sSql = "select sum(DEPOSIT_AMOUNT) as DEPOSIT_AMOUNT from HT_DEPOSIT " +
                            "where DEPOSIT_TYPE = '" + HotelEnum.DepositType.Reservation.ToString() + "' and PR_KEY_LINK = " + GARRERIAMain.BuildParameterName("PR_KEY_LINK") + " and HT_SHIFT_PR_KEY = " + GARRERIAMain.BuildParameterName("HT_SHIFT_PR_KEY");
                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY_LINK", DbType.Guid, row["PR_KEY_FOLIO"]);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY", DbType.Guid, GARRERIAMain.UserInfo.POSShiftKey);
                        oResult = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                        if (oResult != null && oResult != DBNull.Value)
                        {
                            row["DEPOSIT"] = oResult; 
                        }
                        else
                        {
                            row["DEPOSIT"] = 0;
                        }

                        // These are reset before the reader because it sets only the payment
                        // methods that actually occur in this shift.
                        row["DEBIT"] = 0;
                        row["PAYMENT_DEPOSIT"] = 0;
                        row["DEPOSIT_RETURN"] = 0;
                        row["PAYMENT_MONEY"] = 0;
                        row["PAYMENT_TRANSFER"] = 0;
                        // Payments on this folio in the session shift, summed per payment method.
                        // Each method is matched against the method IDs held in system variables.
                        sSql = "select PAYMENT_METHOD_ID,sum(AMOUNT) as AMOUNT from HT_FOLIO_PAYMENT where FR_KEY = " + GARRERIAMain.BuildParameterName("FR_KEY") + " and HT_SHIFT_PR_KEY = " + GARRERIAMain.BuildParameterName("HT_SHIFT_PR_KEY") + " group by PAYMENT_METHOD_ID";
                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", DbType.Guid, row["PR_KEY_FOLIO"]);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY", DbType.Guid, GARRERIAMain.UserInfo.POSShiftKey);
                        using (IDataReader rd = GARRERIAMain.DbMain.ExecuteReader(dbCommand))
                        {
                            while (rd.Read())
                            {
                                if (rd.GetString(0) == (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEBIT"))
                                {
                                    row["DEBIT"] = rd[1];
                                }
                                else if (rd.GetString(0) == (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT"))
                                {
                                    row["PAYMENT_DEPOSIT"] = rd[1];
                                }
                                else if (rd.GetString(0) == (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT_RETURN"))
                                {
                                    row["DEPOSIT_RETURN"] = rd[1];
                                }
                                else if (rd.GetString(0) == (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_TRANSFER"))
                                {
                                    row["PAYMENT_TRANSFER"] = rd[1];
                                }
                                else
                                {
                                    // Any method without its own column counts as money. For
                                    // example, 200 by one unmatched method and 300 by another give
                                    // PAYMENT_MONEY = 500.
                                    row["PAYMENT_MONEY"] = (decimal)row["PAYMENT_MONEY"] + (decimal)rd[1];
                                }
                            }
                        }

                        // IS_CHECK_OUT becomes 1 only when this folio was checked out during the
                        // session shift.
                        sSql = "select PR_KEY " +
                            "from HT_FOLIO " +
                            "where STATUS = '" + HotelEnum.FolioStatus.CHECKOUT.ToString() + "' and HT_SHIFT_PR_KEY_CHECK_OUT = " + GARRERIAMain.BuildParameterName("HT_SHIFT_PR_KEY_CHECK_OUT") + " and PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY");
                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY_CHECK_OUT", DbType.Guid, GARRERIAMain.UserInfo.POSShiftKey);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.Guid, row["PR_KEY_FOLIO"]);
                        oResult = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                        if (oResult != null && oResult != DBNull.Value)
                        {
                            row["IS_CHECK_OUT"] = 1;
                        }
                        else
                        {
                            row["IS_CHECK_OUT"] = 0;
                        }
                        row.EndEdit();

                        // Recomputes the formula fields once all the raw figures for the row are
                        // set.
                        ColumnValueChanged(row, "CHARGE_ROOM");
                    }
                }
            }
        }

        /// <summary>
        /// Saves the shift. Unless CloseShift is set, it runs its own transaction that also
        /// maintains the NEXT_PR_KEY chain and the IS_FIX flags on billing, numbers the document,
        /// and then moves the session's POSShiftKey. Any failure restores the placeholder numbers,
        /// rolls back and rethrows.
        /// </summary>
        public override void UpdateData()
        {
            if (!mCloseShift)
            {
                string sTranNo = string.Empty;
                string sOtherTranNoTemp = string.Empty;
                DbTransaction oTransaction = null;
                try
                {
                    // With DETAILED_PERMISSION, the action checked is taken from the header's row
                    // state (add, delete or edit). Otherwise a single update permission covers
                    // every change.
                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("DETAILED_PERMISSION"))
                    {
                        if (ObjectList[0].DataTable.Rows.Count > 0)
                        {
                            if (ObjectList[0].DataTable.Rows[0].RowState == DataRowState.Added)
                            {
                                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.AddAction, GetOrganizationID());
                            }
                            else if (ObjectList[0].DataTable.Rows[0].RowState == DataRowState.Deleted)
                            {
                                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.DeleteAction, GetOrganizationID());
                            }
                            else
                            {
                                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.EditAction, GetOrganizationID());
                            }
                        }
                    }
                    else
                    {
                        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.UpdateAction, GetOrganizationID());
                    }
                    // Rows are finalised and empty rows removed before the business rules run, so
                    // the rules see exactly what will be saved.
                    CheckLock();
                    EndEdit();
                    RemoveEmptyRows();
                    CheckBusinessRules();
                    // A null change set means there is nothing to save. The whole save is then
                    // skipped and no transaction is opened.
                    DataSet dstChanges = DataSet.GetChanges();
                    if (dstChanges != null)
                    {
                        Guid guidPrKeyShift = Guid.Empty;
                        Guid guidPrKeyPrevious = Guid.Empty;
                        if (mHt_Shift.IsValidRow(0))
                        {
                            guidPrKeyShift = (Guid)mHt_Shift.DataTable.Rows[0]["PR_KEY"];
                        }
                        // On delete, the session key will fall back to the shift that pointed at
                        // the deleted one. That shift is looked up before the chain is cleared
                        // inside the transaction.
                        if (mHt_Shift.DataTable.Rows[0].RowState == DataRowState.Deleted)
                        {
                            guidPrKeyShift = Guid.Empty;

                            // A deleted row's current values cannot be read (DataRow throws
                            // DeletedRowInaccessibleException), so the key comes from the Original
                            // version.
                            guidPrKeyPrevious = (Guid)GetPreviousPrKeyShift(mHt_Shift.DataTable.Rows[0]["PR_KEY", DataRowVersion.Original]);
                        }

                        using (DbConnection cnnDbConnection = GARRERIAMain.DbMain.CreateConnection())
                        {
                            // In Intranet mode a local connection and transaction are used.
                            // Otherwise DbMain's online transaction is used, and oTransaction
                            // stays null and is passed along as null.
                            if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Intranet)
                            {
                                cnnDbConnection.Open();
                                oTransaction = cnnDbConnection.BeginTransaction();
                            }
                            else
                            {
                                GARRERIAMain.DbMain.BeginTransactionOnline();
                            }

                            // Auto-numbering happens only when it is configured, the header is not
                            // being deleted, and its number still equals the DF_EMPTY_TRANS_NO
                            // placeholder.
                            if ((bool)GetConfigValue("AUTO_TRAN_NO") && TranNoField.Length > 0 && ObjectList[0].DataTable.Rows.Count > 0 && ObjectList[0].DataTable.Rows[0].RowState != DataRowState.Deleted)
                            {
                                sTranNo = ObjectList[0].DataTable.Rows[0][TranNoField].ToString();
                                if (sTranNo == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                                {
                                    // A temporary number is assigned now and replaced by GetTranNo
                                    // after the objects are saved. The placeholder value is kept
                                    // in sTranNo so it can be restored on failure.
                                    ObjectList[0].DataTable.Rows[0][TranNoField] = GetTranNoTemp(null);
                                    CheckDuplicateTranNo();
                                }
                            }

                            // sOtherTranNoTemp keeps what RestoreOtherTranNo needs to undo the
                            // other numbers on any failure below.
                            sOtherTranNoTemp = UpdateOtherTranNoTemp(null);

                            // Changes are taken again so that the saved snapshot includes the
                            // temporary numbers just written.
                            dstChanges = DataSet.GetChanges();
                            if (dstChanges != null)
                            {
                                // Saving a new shift closes its predecessor. For example, if shift
                                // A is open with an empty NEXT_PR_KEY and B is added, A's
                                // NEXT_PR_KEY becomes B and CheckCloseShift(A) then returns true.
                                if (mHt_Shift.IsValidRow(0) && mHt_Shift.DataTable.Rows[0].RowState == DataRowState.Added)
                                {
                                    string sSQL = "update HT_SHIFT set NEXT_PR_KEY = " + GARRERIAMain.BuildParameterName("NEXT_PR_KEY") +
                                        " where PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY");
                                    DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "NEXT_PR_KEY", DbType.Guid, mHt_Shift.DataTable.Rows[0]["PR_KEY"]);
                                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.Guid, mPrevious_Pr_Key);
                                    if (GARRERIAMain.IsMultiSite)
                                    {
                                        Command command = new Command(dbCommand.CommandText, dbCommand.CommandTimeout, dbCommand.CommandType, null, UpdateRowSource.None);
                                        foreach (DbParameter p in dbCommand.Parameters)
                                        {
                                            command.Parameters.Add(new GARRERIA.Global.Parameter(p.DbType, p.Direction, p.ParameterName, p.Size, p.SourceColumn, p.SourceColumnNullMapping, p.SourceVersion, p.Value));
                                        }
                                        // In a multi-site setup the command and its parameters are
                                        // copied into a data-log entry within the same
                                        // transaction, before the command itself runs.
                                        Data_Log.InsertDataLog(GARRERIAMain, "COMMAND", command, oTransaction);
                                    }
                                    GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand, oTransaction);

                                    // The predecessor's posted billing, except the hourly service,
                                    // gets IS_FIX = 1 once its shift is closed.
                                    sSQL = "update HT_FOLIO_BILLING set IS_FIX = 1 " +
                                        " where HT_SHIFT_PR_KEY_POST = " + GARRERIAMain.BuildParameterName("HT_SHIFT_PR_KEY_POST") + " and SERVICE_ID <> " + GARRERIAMain.BuildParameterName("SERVICE_ID");
                                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY_POST", DbType.Guid, mPrevious_Pr_Key);
                                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "SERVICE_ID", DbType.String, GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_HOURLY"));
                                    if (GARRERIAMain.IsMultiSite)
                                    {
                                        Command command = new Command(dbCommand.CommandText, dbCommand.CommandTimeout, dbCommand.CommandType, null, UpdateRowSource.None);
                                        foreach (DbParameter p in dbCommand.Parameters)
                                        {
                                            command.Parameters.Add(new GARRERIA.Global.Parameter(p.DbType, p.Direction, p.ParameterName, p.Size, p.SourceColumn, p.SourceColumnNullMapping, p.SourceVersion, p.Value));
                                        }
                                        Data_Log.InsertDataLog(GARRERIAMain, "COMMAND", command, oTransaction);
                                    }
                                    GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand, oTransaction);
                                }
                                else if (mHt_Shift.DataTable.Rows[0].RowState == DataRowState.Deleted)
                                {
                                    // Deleting a shift reopens whichever shift pointed at it by
                                    // clearing its NEXT_PR_KEY. The IS_FIX flags of that shift's
                                    // billing are then cleared below.
                                    string sSQL = "update HT_SHIFT set NEXT_PR_KEY = " + GARRERIAMain.BuildParameterName("NEW_NEXT_PR_KEY") +
                                        " where NEXT_PR_KEY = " + GARRERIAMain.BuildParameterName("OLD_NEXT_PR_KEY");
                                    DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "NEW_NEXT_PR_KEY", DbType.Guid, Guid.Empty);
                                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "OLD_NEXT_PR_KEY", DbType.Guid, mHt_Shift.DataTable.Rows[0]["PR_KEY", DataRowVersion.Original]);
                                    if (GARRERIAMain.IsMultiSite)
                                    {
                                        Command command = new Command(dbCommand.CommandText, dbCommand.CommandTimeout, dbCommand.CommandType, null, UpdateRowSource.None);
                                        foreach (DbParameter p in dbCommand.Parameters)
                                        {
                                            command.Parameters.Add(new GARRERIA.Global.Parameter(p.DbType, p.Direction, p.ParameterName, p.Size, p.SourceColumn, p.SourceColumnNullMapping, p.SourceVersion, p.Value));
                                        }
                                        Data_Log.InsertDataLog(GARRERIAMain, "COMMAND", command, oTransaction);
                                    }
                                    GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand, oTransaction);

                                    sSQL = "update HT_FOLIO_BILLING set IS_FIX = 0 " +
                                        " where HT_SHIFT_PR_KEY_POST = " + GARRERIAMain.BuildParameterName("HT_SHIFT_PR_KEY_POST") + " and SERVICE_ID <> " + GARRERIAMain.BuildParameterName("SERVICE_ID");
                                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY_POST", DbType.Guid, guidPrKeyPrevious);
                                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "SERVICE_ID", DbType.String, GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_HOURLY"));
                                    if (GARRERIAMain.IsMultiSite)
                                    {
                                        Command command = new Command(dbCommand.CommandText, dbCommand.CommandTimeout, dbCommand.CommandType, null, UpdateRowSource.None);
                                        foreach (DbParameter p in dbCommand.Parameters)
                                        {
                                            command.Parameters.Add(new GARRERIA.Global.Parameter(p.DbType, p.Direction, p.ParameterName, p.Size, p.SourceColumn, p.SourceColumnNullMapping, p.SourceVersion, p.Value));
                                        }
                                        Data_Log.InsertDataLog(GARRERIAMain, "COMMAND", command, oTransaction);
                                    }
                                    GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand, oTransaction);
                                }

                                // Each object saves its part of the snapshot inside the shared
                                // transaction, in ObjectList order.
                                foreach (ObjectBase objectBase in ObjectList)
                                {
                                    objectBase.UpdateData(dstChanges, oTransaction);
                                }
                                UpdateOtherData(oTransaction);

                                // The final number is taken only when the temporary one was
                                // assigned above.
                                if (sTranNo == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                                {
                                    GetTranNo(oTransaction);
                                }

                                UpdateOtherTranNo(oTransaction);

                                if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Intranet)
                                {
                                    oTransaction.Commit();
                                }
                                else
                                {
                                    GARRERIAMain.DbMain.CommitTransactionOnline();
                                }
                                // Accepting changes on both the snapshot and the live DataSet
                                // marks everything as saved, so a repeat save sends nothing.
                                dstChanges.AcceptChanges();
                                AcceptChanges();
                                // Cleared so that a later new shift cannot reuse this predecessor
                                // key by accident.
                                mPrevious_Pr_Key = Guid.Empty;

                                // The session follows the saved shift. For example, adding or
                                // editing shift B sets POSShiftKey to B, while deleting B leaves
                                // guidPrKeyShift empty and falls back to the predecessor A.
                                GARRERIAMain.UserInfo.POSShiftKey = guidPrKeyShift;
                                if (GARRERIAMain.UserInfo.POSShiftKey == Guid.Empty)
                                {
                                    GARRERIAMain.UserInfo.POSShiftKey = guidPrKeyPrevious;
                                }
                            }
                            else
                            {
                                // The snapshot turned out to be empty after numbering, so the
                                // numbers are undone and the open transaction is rolled back.
                                if (sTranNo == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                                {
                                    ObjectList[0].DataTable.Rows[0][TranNoField] = sTranNo;
                                }
                                RestoreOtherTranNo(sOtherTranNoTemp);
                                // Rollback errors are ignored, including the case where no
                                // transaction was begun before the failure.
                                try
                                {
                                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Intranet)
                                    {
                                        oTransaction.Rollback();
                                    }
                                    else
                                    {
                                        GARRERIAMain.DbMain.RollbackTransaction(GARRERIAMain.DbMain.CurrentTransaction);
                                    }
                                } catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
                catch (GARRERIAException)
                {
                    // Restores the placeholder and the other numbers so that the next attempt
                    // numbers the document again. The exception is then rethrown unchanged.
                    if (sTranNo == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                    {
                        ObjectList[0].DataTable.Rows[0][TranNoField] = sTranNo;
                    }
                    RestoreOtherTranNo(sOtherTranNoTemp);
                    try
                    {
                        if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Intranet)
                        {
                            oTransaction.Rollback();
                        }
                        else
                        {
                            GARRERIAMain.DbMain.RollbackTransaction(GARRERIAMain.DbMain.CurrentTransaction);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    throw;
                }
                catch (Exception ex)
                {
                    if (sTranNo == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                    {
                        ObjectList[0].DataTable.Rows[0][TranNoField] = sTranNo;
                    }

                    RestoreOtherTranNo(sOtherTranNoTemp);

                    try
                    {
                        if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Intranet)
                        {
                            oTransaction.Rollback();
                        }
                        else
                        {
                            GARRERIAMain.DbMain.RollbackTransaction(GARRERIAMain.DbMain.CurrentTransaction);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // Non-GARRERIA exceptions are wrapped, while GARRERIAException is rethrown
                    // unchanged above.
                    throw new GARRERIAException(ex);
                }
            }
            else
            {
                // The flag is cleared before the base save, so it covers exactly one call even if
                // that save throws.
                mCloseShift = false;
                base.UpdateData();
            }
        }

        /// <summary>
        /// Returns the LIST_ORDER of the newest shift in the organization, ordered by SHIFT_DATE
        /// and then LIST_ORDER, or -1 when none exists.
        /// </summary>
        public int GetCurrentListOrderShift()
        {
            string sSql = "select top 1 LIST_ORDER from HT_SHIFT_VIEW where " + GetOrganizationFilter() + " order by SHIFT_DATE desc, LIST_ORDER desc";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            object oValue = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (oValue != null && oValue != DBNull.Value)
            {
                return Convert.ToInt32(oValue);
            }
            return -1;
        }

        /// <summary>
        /// Same ordering as GetCurrentListOrderShift, but returns PR_KEY_CTU, or Guid.Empty when
        /// the organization has no shift.
        /// </summary>
        public object GetCurrentPrKeyShift()
        {
            string sSql = "select top 1 PR_KEY_CTU from HT_SHIFT_VIEW where " + GetOrganizationFilter() + " order by SHIFT_DATE desc, LIST_ORDER desc";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            object oValue = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (oValue != null && oValue != DBNull.Value)
            {
                return oValue;
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Finds the shift whose NEXT_PR_KEY equals the given key, which is its predecessor in the
        /// chain. Returns Guid.Empty when nothing points at that key.
        /// </summary>
        public object GetPreviousPrKeyShift(object nextprkey)
        {
            string sSql = "select top 1 PR_KEY_CTU from HT_SHIFT_VIEW where NEXT_PR_KEY = " + GARRERIAMain.BuildParameterName("NEXT_PR_KEY") + " and " + GetOrganizationFilter() + " order by SHIFT_DATE desc, LIST_ORDER desc"; 
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "NEXT_PR_KEY", DbType.Guid, nextprkey);
            object oValue = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (oValue != null && oValue != DBNull.Value)
            {
                return oValue;
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Returns the SHIFT_DATE of the shift that follows the loaded header, found through its
        /// NEXT_PR_KEY. If no such shift exists, today's date is returned. Requires a header row.
        /// </summary>
        public DateTime GetNextShiftDate()
        {
            string sSql = "select top 1 SHIFT_DATE from HT_SHIFT_VIEW where PR_KEY_CTU = " + GARRERIAMain.BuildParameterName("PR_KEY_CTU") + " and " + GetOrganizationFilter() + " order by SHIFT_DATE desc, LIST_ORDER desc";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY_CTU", DbType.Guid, mHt_Shift.DataTable.Rows[0]["NEXT_PR_KEY"]);
            object oValue = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (oValue != null && oValue != DBNull.Value)
            {
                return (DateTime)oValue;
            }
            return System.DateTime.Today;
        }

        /// <summary>
        /// Static form of the lookup above. It takes the successor key as an argument and binds the
        /// session organization as a parameter.
        /// </summary>
        public static DateTime GetNextShiftDate(GARRERIAMain ftsmain, object nextprkey)
        {
            string sSql = "select top 1 SHIFT_DATE from HT_SHIFT_VIEW where PR_KEY_CTU = " + ftsmain.BuildParameterName("PR_KEY_CTU") + " and ORGANIZATION_ID = " + ftsmain.BuildParameterName("ORGANIZATION_ID") + " order by SHIFT_DATE desc, LIST_ORDER desc";
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sSql);
            ftsmain.DbMain.AddInParameter(dbCommand, "PR_KEY_CTU", DbType.Guid, nextprkey);
            ftsmain.DbMain.AddInParameter(dbCommand, "ORGANIZATION_ID", DbType.String, ftsmain.UserInfo.OrganizationID);
            object oValue = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (oValue != null && oValue != DBNull.Value)
            {
                return (DateTime)oValue;
            }
            return System.DateTime.Today;
        }

        /// <summary>
        /// A shift counts as open only when its row exists and NEXT_PR_KEY is Guid.Empty. A missing
        /// row or a NULL link is reported as closed.
        /// </summary>
        public bool CheckCloseShift(object pr_key)
        {
            string sSql = "select NEXT_PR_KEY from HT_SHIFT where PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.Guid, pr_key);
            object oValue = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (oValue != null && oValue != DBNull.Value)
            {
                if ((Guid)oValue == Guid.Empty)
                {
                    return false;
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Static form of CheckCloseShift with the same rule, for callers without a manager
        /// instance.
        /// </summary>
        public static bool CheckCloseShift(GARRERIAMain ftsmain, object pr_key)
        {
            string sSql = "select NEXT_PR_KEY from HT_SHIFT where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY");
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sSql);
            ftsmain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.Guid, pr_key);
            object oValue = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (oValue != null && oValue != DBNull.Value)
            {
                if ((Guid)oValue == Guid.Empty)
                {
                    return false;
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Returns true when the session organization has no shift at all, meaning the next shift
        /// would be its first.
        /// </summary>
        public static bool CheckFirstShift(GARRERIAMain ftsmain)
        {
            string sSql = "select top 1 PR_KEY from HT_SHIFT where ORGANIZATION_ID = " + ftsmain.BuildParameterName("ORGANIZATION_ID");
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sSql);
            ftsmain.DbMain.AddInParameter(dbCommand, "ORGANIZATION_ID", DbType.String, ftsmain.UserInfo.OrganizationID);
            object oValue = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (oValue != null && oValue != DBNull.Value)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Probes the POS database and records the result in HtIsLinkToPos. It then returns the
        /// open shift (empty NEXT_PR_KEY) of the session employee in the session organization, or
        /// Guid.Empty when there is none.
        /// </summary>
        public static object GetCurrentPrKeyShift(GARRERIAMain ftsmain)
        {
            Database dbh = DatabaseFactory.CreateDatabase("MainCNN");
            Configuration cfgWrite = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // The POS connection string is built from four appSettings entries in the executable's
            // configuration.
            string sCNNString = "Database=" + cfgWrite.AppSettings.Settings["POSDATABASENAME"].Value + ";Server=" + cfgWrite.AppSettings.Settings["POSSERVERNAME"].Value + ";User ID=" + cfgWrite.AppSettings.Settings["POSUSERID"].Value + ";Password=" + cfgWrite.AppSettings.Settings["POSPASSWORD"].Value + ";";
            dbh.SetConnectionString(sCNNString);
            // The probe only opens and closes the connection. Any failure sets HtIsLinkToPos to
            // false and does not stop the shift lookup.
            try
            {
                DbConnection connection = dbh.CreateConnection();
                connection.Open();
                connection.Close();
                ftsmain.HtIsLinkToPos = true;
            }
            catch
            {
                ftsmain.HtIsLinkToPos = false;
            }

            string sSql = "select top 1 PR_KEY_CTU from HT_SHIFT_VIEW where ORGANIZATION_ID = " + ftsmain.BuildParameterName("ORGANIZATION_ID") + " and NEXT_PR_KEY = " + ftsmain.BuildParameterName("NEXT_PR_KEY") + " and EMPLOYEE_ID = " + ftsmain.BuildParameterName("EMPLOYEE_ID") + " order by SHIFT_DATE desc, LIST_ORDER desc"; 
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sSql);
            ftsmain.DbMain.AddInParameter(dbCommand, "ORGANIZATION_ID", DbType.String, ftsmain.UserInfo.OrganizationID);
            ftsmain.DbMain.AddInParameter(dbCommand, "NEXT_PR_KEY", DbType.Guid, Guid.Empty);
            ftsmain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, ftsmain.UserInfo.EmployeeId);
            object oValue = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (oValue != null && oValue != DBNull.Value)
            {
                return oValue;
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Returns true as soon as any folio check-in or check-out, billing post or payment, folio
        /// payment, or deposit refers to the shift. The tables are checked in that order, and the
        /// method returns false only when all four come back empty.
        /// </summary>
        public bool CheckDataInShift(object prkeyshift)
        {
            // HT_FOLIO
            string sSql = "select top 1 PR_KEY from HT_FOLIO where HT_SHIFT_PR_KEY_CHECK_IN = " + GARRERIAMain.BuildParameterName("HT_SHIFT_PR_KEY_CHECK_IN") +
                " or HT_SHIFT_PR_KEY_CHECK_OUT = " + GARRERIAMain.BuildParameterName("HT_SHIFT_PR_KEY_CHECK_OUT");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY_CHECK_IN", DbType.Guid, prkeyshift);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY_CHECK_OUT", DbType.Guid, prkeyshift);
            object oValue = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (oValue != null && oValue != DBNull.Value)
            {
                return true;
            }

            // HT_FOLIO_BILLING
            sSql = "select top 1 PR_KEY from HT_FOLIO_BILLING where HT_SHIFT_PR_KEY_POST = " + GARRERIAMain.BuildParameterName("HT_SHIFT_PR_KEY_POST") +
                " or HT_SHIFT_PR_KEY_PAYMENT = " + GARRERIAMain.BuildParameterName("HT_SHIFT_PR_KEY_PAYMENT");
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY_POST", DbType.Guid, prkeyshift);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY_PAYMENT", DbType.Guid, prkeyshift);
            oValue = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (oValue != null && oValue != DBNull.Value)
            {
                return true;
            }

            // HT_FOLIO_PAYMENT
            sSql = "select top 1 PR_KEY from HT_FOLIO_PAYMENT where HT_SHIFT_PR_KEY = " + GARRERIAMain.BuildParameterName("HT_SHIFT_PR_KEY");
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY", DbType.Guid, prkeyshift);
            oValue = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (oValue != null && oValue != DBNull.Value)
            {
                return true;
            }

            // HT_DEPOSIT
            sSql = "select top 1 PR_KEY from HT_DEPOSIT where HT_SHIFT_PR_KEY = " + GARRERIAMain.BuildParameterName("HT_SHIFT_PR_KEY");
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY", DbType.Guid, prkeyshift);
            oValue = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (oValue != null && oValue != DBNull.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Static form of CheckDataInShift with the same four checks, run through the given
        /// ftsmain.
        /// </summary>
        public static bool CheckDataInShift(GARRERIAMain ftsmain, object prkeyshift)
        {
            // HT_FOLIO
            string sSql = "select top 1 PR_KEY from HT_FOLIO where HT_SHIFT_PR_KEY_CHECK_IN = " + ftsmain.BuildParameterName("HT_SHIFT_PR_KEY_CHECK_IN") +
                " or HT_SHIFT_PR_KEY_CHECK_OUT = " + ftsmain.BuildParameterName("HT_SHIFT_PR_KEY_CHECK_OUT");
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sSql);
            ftsmain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY_CHECK_IN", DbType.Guid, prkeyshift);
            ftsmain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY_CHECK_OUT", DbType.Guid, prkeyshift);
            object oValue = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (oValue != null && oValue != DBNull.Value)
            {
                return true;
            }

            // HT_FOLIO_BILLING
            sSql = "select top 1 PR_KEY from HT_FOLIO_BILLING where HT_SHIFT_PR_KEY_POST = " + ftsmain.BuildParameterName("HT_SHIFT_PR_KEY_POST") +
                " or HT_SHIFT_PR_KEY_PAYMENT = " + ftsmain.BuildParameterName("HT_SHIFT_PR_KEY_PAYMENT");
            dbCommand = ftsmain.DbMain.GetSqlStringCommand(sSql);
            ftsmain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY_POST", DbType.Guid, prkeyshift);
            ftsmain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY_PAYMENT", DbType.Guid, prkeyshift);
            oValue = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (oValue != null && oValue != DBNull.Value)
            {
                return true;
            }

            // HT_FOLIO_PAYMENT
            sSql = "select top 1 PR_KEY from HT_FOLIO_PAYMENT where HT_SHIFT_PR_KEY = " + ftsmain.BuildParameterName("HT_SHIFT_PR_KEY");
            dbCommand = ftsmain.DbMain.GetSqlStringCommand(sSql);
            ftsmain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY", DbType.Guid, prkeyshift);
            oValue = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (oValue != null && oValue != DBNull.Value)
            {
                return true;
            }

            // HT_DEPOSIT
            sSql = "select top 1 PR_KEY from HT_DEPOSIT where HT_SHIFT_PR_KEY = " + ftsmain.BuildParameterName("HT_SHIFT_PR_KEY");
            dbCommand = ftsmain.DbMain.GetSqlStringCommand(sSql);
            ftsmain.DbMain.AddInParameter(dbCommand, "HT_SHIFT_PR_KEY", DbType.Guid, prkeyshift);
            oValue = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (oValue != null && oValue != DBNull.Value)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds the organization condition as a literal, doubling single quotes. For example, an
        /// organization "A'B" gives " ORGANIZATION_ID='A''B' ".
        /// </summary>
        protected override string GetOrganizationFilter()
        {
            return " ORGANIZATION_ID='" + (GARRERIAMain.UserInfo.OrganizationID == null ? null : GARRERIAMain.UserInfo.OrganizationID.Replace("'", "''")) + "' ";
        }
        
        /// <summary>
        /// Runs the manager rules, then each object's rules, and finally the organization rules on
        /// the header.
        /// </summary>
        public override void CheckBusinessRules()
        {
           
            // A header without any active employee row is refused with MSG_EMPTY_DETAIL.
            if (ObjectList[0].GetActiveRow() > 0 && ObjectList[2].GetActiveRow() == 0)
            {
                throw new GARRERIAException("MSG_EMPTY_DETAIL");
            }
            foreach (ObjectBase objectBase in ObjectList)
            {
                objectBase.CheckBusinessRules(); 
            }

            // The header's organization must be the user's own or one that
            // Dm_Organization.IsDependentChild accepts for it. New rows are checked on their
            // current value, edited rows on both current and original values, and deleted rows on
            // the original value.
            if (IsOrganizationFilter && !AllowCreateOtherOrg)
            {
                ObjectBase objectBase = ObjectList[0];
                if (objectBase.IsValidRow(0))
                {
                    if (objectBase.DataTable.Rows[0].RowState == DataRowState.Added)
                    {
                        string sOrgId = objectBase.GetValue("ORGANIZATION_ID").ToString();
                        if (sOrgId != GARRERIAMain.UserInfo.OrganizationID && !Dm_Organization.IsDependentChild(GARRERIAMain, GetDm("DM_ORGANIZATION"), sOrgId, GARRERIAMain.UserInfo.OrganizationID))
                        {
                            throw new GARRERIAException("MSG_NOT_ALLOW_UPDATE_OTHER_ORGANIZATION");
                        }
                    }
                    else
                    {
                        // Checking the original value as well stops an edit from moving a shift
                        // away from an organization the user may not change.
                        string sOrgId = objectBase.GetValue("ORGANIZATION_ID").ToString();
                        string sOrgIdOrig = objectBase.DataTable.Rows[0]["ORGANIZATION_ID", DataRowVersion.Original].ToString();
                        if ((sOrgId != GARRERIAMain.UserInfo.OrganizationID && !Dm_Organization.IsDependentChild(GARRERIAMain, GetDm("DM_ORGANIZATION"), sOrgId, GARRERIAMain.UserInfo.OrganizationID)) || (sOrgIdOrig != GARRERIAMain.UserInfo.OrganizationID && !Dm_Organization.IsDependentChild(GARRERIAMain, GetDm("DM_ORGANIZATION"), sOrgIdOrig, GARRERIAMain.UserInfo.OrganizationID)))
                        {
                            throw new GARRERIAException("MSG_NOT_ALLOW_UPDATE_OTHER_ORGANIZATION");
                        }
                    }
                } else if (objectBase.DataTable.Rows.Count > 0 && objectBase.DataTable.Rows[0].RowState == DataRowState.Deleted)
                {
                    // A deleted row exposes only its Original values, so the organization is read
                    // from that version.
                    string sOrgIdOrig = objectBase.DataTable.Rows[0]["ORGANIZATION_ID", DataRowVersion.Original].ToString();
                    if (sOrgIdOrig != GARRERIAMain.UserInfo.OrganizationID && !Dm_Organization.IsDependentChild(GARRERIAMain, GetDm("DM_ORGANIZATION"), sOrgIdOrig, GARRERIAMain.UserInfo.OrganizationID))
                    {
                        throw new GARRERIAException("MSG_NOT_ALLOW_UPDATE_OTHER_ORGANIZATION");
                    }
                }
            }
        }

        #endregion

    }
}
