/*
 * Extends the employee contract object with row creation, copying and saving over its DataTable.
 * AddNew fills a new row's start date either from a fixed contract date or from
 * GetDateTimeNextRecord, which scans the employee's rows for the latest end date, and then moves
 * the shared dtNextRecord field one day ahead. AddNewContract calls AddNew and then overwrites
 * most of its fields from a source row. The three UpdateData overloads share one pass over
 * non-deleted rows that strips the time from DATE_FROM and stamps rows whose contract group
 * changed, before handing the table to the base save or, in the parameterless overload, to JSON
 * storage.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.Tools;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Contract : ObjectBase
    {
        /// <summary>
        /// Returns the day after the latest DATE_TO among rows for EMPLOYEE_ID, or the stored
        /// dtNextRecord if none of those rows has an end date.
        /// </summary>
        public DateTime GetDateTimeNextRecord(string pr_key)
        {
            // Sentinel start value; the end checks compare against it to tell whether any end date
            // was found.
            DateTime mDate1_next = new DateTime(1999, 12, 31);
            DateTime mDate1 = mDate1_next;
            string mMaNV = string.Empty;
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // && binds tighter than ||, so a row is skipped only when it is Added and
                    // either pr_key is empty or the row belongs to pr_key, compared
                    // case-insensitively.
                    if (String.Compare(pr_key, String.Empty) != 0
                        && String.Compare(row[TN.EMPLOYEE_ID].ToString().ToUpper(), pr_key.ToUpper()) != 0
                        || row.RowState != DataRowState.Added)
                    {
                        // mMaNV records that at least one row of this employee was seen, which
                        // arms the early return below.
                        if (row[TN.EMPLOYEE_ID].ToString() == EMPLOYEE_ID)
                        {
                            mMaNV = EMPLOYEE_ID;
                            if (row[TN.DATE_TO] != null)
                            {
                                if (row[TN.DATE_TO] != DBNull.Value)
                                {
                                    // Keeps the largest end date plus one day: end dates on day 10
                                    // and then day 20 give day 11 and then day 21, while a later
                                    // day 5 leaves day 21 unchanged.
                                    if (mDate1.CompareTo(Convert.ToDateTime(row[TN.DATE_TO])) < 0)
                                    {
                                        DateTime mDate2 = Convert.ToDateTime(row[TN.DATE_TO]);
                                        mDate1 = mDate2.AddDays(1);
                                    }
                                }
                            }
                        }
                        else if (String.Compare(mMaNV, EMPLOYEE_ID) == 0)
                        {
                            // The first row of another employee after this employee's rows ends
                            // the scan, so only one run of adjacent rows per employee is read;
                            // only this path writes the result back into dtNextRecord.
                            if (mDate1.CompareTo(mDate1_next) != 0)
                            {
                                dtNextRecord = mDate1;
                                return mDate1;
                            }
                            else
                            {
                                return dtNextRecord;
                            }
                        }
                    }
                }
            }
            // Reached when the employee's rows run to the end of the table or are absent; here the
            // found date is not stored in dtNextRecord.
            if (mDate1.CompareTo(mDate1_next) != 0)
            {
                return mDate1;
            }
            else
            {
                return dtNextRecord;
            }
        }
        //khởi tạo ban đầu
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            // The system month, server time and working year are refreshed into fields on every
            // new row.
            L_str_month = GARRERIAMain.SystemVars["MONTH_IN_SYSTEM"].ToString();
           L_dtServer = Functions.GetDateTimeServer(GARRERIAMain);
            mWorkingYear = GARRERIAMain.SystemVars["DATE_IN_SYSTEM"].ToString();
            
            row[TN.EMPLOYEE_ID] = pEmployee_ID;

            //Đoạn tính toán để cho lấy giá trị ngày bắt đầu tự động
            try
            {
                // Detail mode always starts at _dtContract; otherwise the start follows on from
                // the employee's latest end date.
                if (is_detail)
                {
                    row[TN.DATE_FROM] = _dtContract;
                    dtNextRecord = _dtContract;
                }
                else
                {
                    dtNextRecord = GetDateTimeNextRecord(row[TN.EMPLOYEE_ID].ToString());
                    row[TN.DATE_FROM] = dtNextRecord;
                }
            }
            catch
            {
                // If the lookup throws, the start falls back to one day after the previous
                // dtNextRecord.
                dtNextRecord = dtNextRecord.AddDays(1);
                row[TN.DATE_FROM] = dtNextRecord;
            }

            string mDefaultGroup = Hr_Default_Values.GetEmployee_Contract_Default(GARRERIAMain);
            row[TN.HR_EMPLOYEE_CONTRACT_GROUP] = mDefaultGroup;

            row[FN.EMPLOYEE_NAME] = Hr_Employee_Infor.GetEmployeeNameOther(GARRERIAMain, pEmployee_ID);
            row[TN.RECORD_STATUS] = 1;

            // Runs only after DATE_FROM and the contract group are set on the row.
            Calculate_ContractPeriod(row);
            row.EndEdit();
            // Moving one day ahead here means that when GetDateTimeNextRecord finds no end dates
            // and returns dtNextRecord, successive calls give successive days.
            dtNextRecord = dtNextRecord.AddDays(1);
            return row;
        }

        /// <summary>
        /// Starts from AddNew, so dtNextRecord also advances, then replaces its defaults with the
        /// source row's values; the source names its group and end columns CONTRACT_GROUP_ID and
        /// END_DATE.
        /// </summary>
        public DataRow AddNewContract(DataRow row)
        {
            DataRow new_row = AddNew();
            new_row[TN.EMPLOYEE_ID] = row[TN.EMPLOYEE_ID];
            new_row[TN.HR_EMPLOYEE_CONTRACT_GROUP] = row[TN.CONTRACT_GROUP_ID];
            try
            {
                // The time part is dropped; a DBNull or unconvertible start makes Convert throw,
                // and the copy gets no start date.
                new_row[TN.DATE_FROM] = Convert.ToDateTime(row[TN.DATE_FROM]).Date;
            }
            catch (Exception)
            {
                new_row[TN.DATE_FROM] = DBNull.Value;
            }
            // With no start date to compare against, any end date is copied as is.
            if (row[TN.DATE_FROM] == null || row[TN.DATE_FROM] == DBNull.Value)
            {
                if (row[TN.END_DATE] != null && row[TN.END_DATE] != DBNull.Value)
                    new_row[TN.DATE_TO] = row[TN.END_DATE];
                else
                    new_row[TN.DATE_TO] = DBNull.Value;
            }
            else
            {
                // An end before the start is dropped: a start on day 20 with an end on day 10
                // leaves DATE_TO empty. Only the start is cut to its date before comparing.
                if (row[TN.END_DATE] != null && row[TN.END_DATE] != DBNull.Value && 
                Convert.ToDateTime(row[TN.DATE_FROM]).Date>Convert.ToDateTime(row[TN.END_DATE]))
                {
                    new_row[TN.DATE_TO] = DBNull.Value;
                }
                else
                {
                    new_row[TN.DATE_TO] = row[TN.END_DATE];
                }
            }

            new_row[TN.BASIC_WAGES] = row[TN.BASIC_WAGES];
            new_row[TN.STATUS_ID] = row[TN.STATUS_ID];
            new_row[FN.EMPLOYEE_NAME] = row[FN.EMPLOYEE_NAME];
            new_row[TN.TAX_TYPE] = row[TN.TAX_TYPE];
            new_row[TN.INSURANCE_REF] = row[TN.INSURANCE_REF];
            new_row[TN.RECORD_DT] = row[TN.RECORD_DT];
            new_row[TN.DESCRIPTION] = row[TN.DESCRIPTION];
            new_row[TN.COMPANY_ID] = row[TN.COMPANY_ID];
            new_row[TN.BRANCH_ID] = row[TN.BRANCH_ID];
            // An empty contract number is not copied, so the value left by AddNew stays.
            if (String.Compare(row[TN.CONTRACT_NO].ToString(), String.Empty) != 0) 
            {
                new_row[TN.CONTRACT_NO] = row[TN.CONTRACT_NO].ToString();
            }    

            new_row.EndEdit();
            return new_row;
        }
        /// <summary>
        /// Precondition: every non-deleted row that is not Added needs a convertible DATE_FROM, or
        /// Convert.ToDateTime throws and nothing is saved.
        /// </summary>
        public override void UpdateData()
        {
            string mMaNV = string.Empty;
            DateTime mdtServer = Functions.GetDateTimeServer(GARRERIAMain);
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (row.RowState != DataRowState.Added)
                    {
                        DateTime mDate = Convert.ToDateTime(row[TN.DATE_FROM]);
                        mDate = mDate.Date;
                        if (mDate.CompareTo(Convert.ToDateTime(row[TN.DATE_FROM])) != 0)
                        {
                            // Cutting the time also stamps RECORDINGDATE with server time and
                            // turns an unchanged row into a Modified one, so the group check below
                            // then applies to it.
                            row[TN.DATE_FROM] = mDate.Date;
                            row[TN.RECORDINGDATE] = mdtServer;
                            row.EndEdit();
                        }
                    }

                    // Only Modified rows have an Original version to compare; reading it on an
                    // Added row would throw.
                    if (row.RowState == DataRowState.Modified)
                    {
                        if (String.Compare(row[TN.HR_EMPLOYEE_CONTRACT_GROUP].ToString(),
                        row[TN.HR_EMPLOYEE_CONTRACT_GROUP, DataRowVersion.Original].ToString()) != 0)
                        {
                            row[TN.RECORDINGDATE] = mdtServer;
                            row[TN.STATUS_UPDATER] = GARRERIAMain.UserInfo.Local_network;
                            row.EndEdit();;
                        }
                    }


                    // Employee IDs of new and changed rows are joined with "|" so
                    // Update_EmployeeNow can refresh those employees after the save.
                    if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                    {
                        if (String.Compare(mMaNV, String.Empty) == 0)
                        {
                            mMaNV = row[TN.EMPLOYEE_ID].ToString();
                        }
                        else
                        {
                            mMaNV = IsCommon.CheckAndAdd(mMaNV, "|", row[TN.EMPLOYEE_ID].ToString());
                        }
                    }
                }
            }

            // The database save and the employee refresh run only when the data was not loaded
            // from JSON; otherwise the rows are checked and kept in JSON storage instead.
            if (!IsLoadFromJsonData)
            {
                base.UpdateData();
                mBusiness_first = true;
                Hr_Employee_Infor.Update_EmployeeNow(GARRERIAMain, mMaNV, false, false);
            }
            else
            {
                CheckBusinessRules();
                Json_Data mJsonData = new Json_Data(GARRERIAMain, false);
                // The first JSON save creates a GUID key and stores it before adding the table, so
                // later saves take the update path with that key and Step_ID.
                if (String.Compare(Fr_Key_JsonData, String.Empty) == 0)
                {
                    Fr_Key_JsonData = Guid.NewGuid().ToString();              
                    mJsonData.AddToTable(this, "", "", Guid.Parse(Fr_Key_JsonData), true);
                }
                else
                {
                    mJsonData.UpdateJsonDataFromObjectBase(this, Fr_Key_JsonData, Step_ID);
                }
            }
        }

        /// <summary>
        /// RECORDINGDATE takes the local clock here, not the server time used by the parameterless
        /// overload.
        /// </summary>
        public override void UpdateData(DbTransaction tran)
        {
            string mMaNV = string.Empty;
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // Written on every non-deleted row, so each previously unchanged row becomes
                    // Modified and goes through the group comparison below.
                    row[TN.RECORDINGDATE] = DateTime.Now;
                    // Unlike the parameterless overload, Added rows are also cut to their date
                    // here, so they need a convertible DATE_FROM too.
                    DateTime mDate = Convert.ToDateTime(row[TN.DATE_FROM]);
                    mDate = mDate.Date;
                    if (mDate.CompareTo(Convert.ToDateTime(row[TN.DATE_FROM])) != 0)
                    {
                        row[TN.DATE_FROM] = mDate.Date;
                        row.EndEdit();
                    }

                    if (row.RowState == DataRowState.Modified)
                    {
                        if (String.Compare(row[TN.HR_EMPLOYEE_CONTRACT_GROUP].ToString(),
                        row[TN.HR_EMPLOYEE_CONTRACT_GROUP, DataRowVersion.Original].ToString()) != 0)
                        {
                            row[TN.RECORDINGDATE] = DateTime.Now;
                            // The user ID, client IP and machine name go into their UpdateString
                            // slots, and the local network and terminal slots are blanked before
                            // the parts are joined.
                            string[] mUpdate_String = GARRERIAString.SPIntoStr((int)ST.CUA14);
                            mUpdate_String[((int)UpdateString.CODE_USER)] = GARRERIAMain.UserInfo.UserID;
                            mUpdate_String[((int)UpdateString.LOCAL_NETWORK)] = CT.STR_EMPTY;
                            mUpdate_String[((int)UpdateString.IPADDRESS)] = GARRERIAMain.UserInfo.ClientIP;
                            mUpdate_String[((int)UpdateString.TERMINALID)] = CT.STR_EMPTY;
                            mUpdate_String[((int)UpdateString.MACHINENAME)] = GARRERIAMain.UserInfo.ClientMachineName;
                            string mst_update = GARRERIAString.CombineString(mUpdate_String);
                            // The combined text keeps at most its first 50 characters: a
                            // 63-character result keeps characters 1 to 50.
                            row[TN.STATUS_UPDATER] = mst_update.Length > 50 ? mst_update.Substring(CT.ZERO, 50) : mst_update;
                            row.EndEdit();
                        }
                    }


                    if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                    {
                        if (String.Compare(mMaNV, String.Empty) == 0)
                        {
                            mMaNV = row[TN.EMPLOYEE_ID].ToString();
                        }
                        else
                        {
                            mMaNV = IsCommon.CheckAndAdd(mMaNV, "|", row[TN.EMPLOYEE_ID].ToString());
                        }
                    }
                }
            }
            base.UpdateData(tran);
        }
		/// <summary>
		/// Same DATE_FROM cut and group-change stamp as the transaction overload, but RECORDINGDATE
		/// is set only on rows whose group changed and no employee list is built.
		/// </summary>
		public override void UpdateData(DataSet ds,DbTransaction transaction)
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    DateTime mDate = Convert.ToDateTime(row[TN.DATE_FROM]);
                    mDate = mDate.Date;
                    if (mDate.CompareTo(Convert.ToDateTime(row[TN.DATE_FROM])) != 0)
                    {
                        row[TN.DATE_FROM] = mDate.Date;
                        row.EndEdit();
                    }

                    if (row.RowState == DataRowState.Modified)
                    {
                        if (String.Compare(row[TN.HR_EMPLOYEE_CONTRACT_GROUP].ToString(),
                        row[TN.HR_EMPLOYEE_CONTRACT_GROUP, DataRowVersion.Original].ToString()) != 0)
                        {
                            row[TN.RECORDINGDATE] = DateTime.Now;
                            string[] mUpdate_String = GARRERIAString.SPIntoStr((int)ST.CUA14);
                            mUpdate_String[((int)UpdateString.CODE_USER)] = GARRERIAMain.UserInfo.UserID;
                            mUpdate_String[((int)UpdateString.LOCAL_NETWORK)] = CT.STR_EMPTY;
                            mUpdate_String[((int)UpdateString.IPADDRESS)] = GARRERIAMain.UserInfo.ClientIP;
                            mUpdate_String[((int)UpdateString.TERMINALID)] = CT.STR_EMPTY;
                            mUpdate_String[((int)UpdateString.MACHINENAME)] = GARRERIAMain.UserInfo.ClientMachineName;
                            string mst_update = GARRERIAString.CombineString(mUpdate_String);
                            row[TN.STATUS_UPDATER] = mst_update.Length > 50 ? mst_update.Substring(CT.ZERO, 50) : mst_update;
                            row.EndEdit();
                        }
                    }
                }
            }

            // mBusiness_first is set only after the base save returns; if that save throws, it
            // stays as it was.
            base.UpdateData(ds, transaction);
            mBusiness_first = true;
        }
    }
}
