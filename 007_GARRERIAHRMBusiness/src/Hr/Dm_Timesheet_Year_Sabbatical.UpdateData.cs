/*
 * Saves edits to a yearly sabbatical timesheet grid, keeping only rows whose values really differ
 * from a reference copy. UpdateData walks the grid's modified rows and finds each row's
 * counterpart in tblTimesheetData by employee ID. It then either stamps the row with the current
 * user and server time or reverts it to unchanged. The base UpdateData then runs on the table as
 * that pass left it. Matching uses a forward-only cursor, so both tables are expected to list
 * employees in the same order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Properties;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Dm_Timesheet_Year_Sabbatical : ObjectBase
    {
        /// <summary>
        /// Reference rows that the edited grid is compared against. This table must be filled
        /// before UpdateData runs, and its row order should follow the grid's.
        /// </summary>
        DataTable tblTimesheetData;
        /// <summary>
        /// Read once per save so every row stamped in one call gets the same modified time.
        /// </summary>
        private DateTime serverDate;
        public override void UpdateData()
        {
            try
            {
                serverDate = Functions.GetDateTimeServer(GARRERIAMain);
                // Index in tblTimesheetData where the next search starts. It is set to just past
                // each match, so earlier reference rows are never scanned again.
                int DataIndex = 0;
                foreach (DataRow row in base.DataTable.Rows)
                {
                    // Added, deleted and unchanged rows skip the comparison and reach the base
                    // save as they are.
                    if (row.RowState != DataRowState.Modified) continue;
                    for (int i = DataIndex; i < tblTimesheetData.Rows.Count; i++)
                    {
                        DataRow dtaRow = tblTimesheetData.Rows[i];
                        // Both IDs are compared as strings, so an int 42 and a string "42" still
                        // match. If no reference row matches, the row stays modified without a
                        // stamp.
                        if (row[ColItems.EmployeeID].ToString() == dtaRow[ColItems.EmployeeID].ToString())
                        {
                            //check if data is change
                            if (
                               Convert.ToDecimal(row[ColItems.OpeningDays]) != Convert.ToDecimal(dtaRow[ColItems.OpeningDays]) ||
                               Convert.ToDecimal(row[ColItems.StandardDays]) != Convert.ToDecimal(dtaRow[ColItems.StandardDays]) ||
                               Convert.ToDecimal(row[ColItems.SeniorityDays]) != Convert.ToDecimal(dtaRow[ColItems.SeniorityDays]) ||
                               Convert.ToDecimal(row[ColItems.Month01]) != Convert.ToDecimal(dtaRow[ColItems.Month01]) ||
                               Convert.ToDecimal(row[ColItems.Month02]) != Convert.ToDecimal(dtaRow[ColItems.Month02]) ||
                               Convert.ToDecimal(row[ColItems.Month03]) != Convert.ToDecimal(dtaRow[ColItems.Month03]) ||
                               Convert.ToDecimal(row[ColItems.Month04]) != Convert.ToDecimal(dtaRow[ColItems.Month04]) ||
                               Convert.ToDecimal(row[ColItems.Month05]) != Convert.ToDecimal(dtaRow[ColItems.Month05]) ||
                               Convert.ToDecimal(row[ColItems.Month06]) != Convert.ToDecimal(dtaRow[ColItems.Month06]) ||
                               Convert.ToDecimal(row[ColItems.Month07]) != Convert.ToDecimal(dtaRow[ColItems.Month07]) ||
                               Convert.ToDecimal(row[ColItems.Month08]) != Convert.ToDecimal(dtaRow[ColItems.Month08]) ||
                               Convert.ToDecimal(row[ColItems.Month09]) != Convert.ToDecimal(dtaRow[ColItems.Month09]) ||
                               Convert.ToDecimal(row[ColItems.Month10]) != Convert.ToDecimal(dtaRow[ColItems.Month10]) ||
                               Convert.ToDecimal(row[ColItems.Month11]) != Convert.ToDecimal(dtaRow[ColItems.Month11]) ||
                               Convert.ToDecimal(row[ColItems.Month12]) != Convert.ToDecimal(dtaRow[ColItems.Month12]) ||
                               Convert.ToDecimal(row[ColItems.TotalDays]) != Convert.ToDecimal(dtaRow[ColItems.TotalDays]) ||
                               Convert.ToDecimal(row[ColItems.UsedDays]) != Convert.ToDecimal(dtaRow[ColItems.UsedDays]) ||
                               Convert.ToDecimal(row[ColItems.RemainDays]) != Convert.ToDecimal(dtaRow[ColItems.RemainDays]) ||
                               Convert.ToDecimal(row[ColItems.CarriedDays]) != Convert.ToDecimal(dtaRow[ColItems.CarriedDays]) ||
                               Convert.ToDecimal(row[ColItems.PaidDays]) != Convert.ToDecimal(dtaRow[ColItems.PaidDays]) ||
                               Convert.ToDecimal(row[ColItems.AdjustDays]) != Convert.ToDecimal(dtaRow[ColItems.AdjustDays]) ||
                               Convert.ToDecimal(row[ColItems.Amount]) != Convert.ToDecimal(dtaRow[ColItems.Amount]) ||
                               Convert.ToDecimal(row[ColItems.ClosingDays]) != Convert.ToDecimal(dtaRow[ColItems.ClosingDays]) ||
                               Convert.ToString(row[ColItems.Comment]) != Convert.ToString(dtaRow[ColItems.Comment]))
                            {
                                // Reached when any compared field differs. A DBNull in a compared
                                // numeric column makes Convert.ToDecimal throw before this point.
                                DataIndex = i + 1;
                                row[ColItems.ModifiedUserID] = GARRERIAMain.UserInfo.UserID;
                                row[ColItems.ModifiedTime] = serverDate;
                                break;
                            }
                            else
                            {
                                // RejectChanges restores the original values and marks the row
                                // unchanged. An edit such as Month03 going from 1 to 2 and back to
                                // 1 is therefore neither written nor stamped.
                                row.RejectChanges();
                                DataIndex = i + 1;
                                break;
                            }
                        }
                    }
                }
                // Runs after every modified row has been stamped, reverted or left unmatched. The
                // base save therefore sees real changes plus any unmatched modified rows.
                base.UpdateData();
            }
            catch (GARRERIAException ex)
            {
                // Rows already stamped or reverted before the failure stay that way. Only
                // GARRERIAException is caught here; other exceptions pass straight out.
                throw ex;
            }
        }
    }
}
