/*
 * Derives a time-zone status for a job transaction row. When that status changes, or the row is
 * new, it re-runs the manager assignment for rows that are already approved. Leave types flagged
 * for time checks map straight to their own code. Other rows are classified by their worked hours
 * against two system-variable thresholds. The leave table is loaded into the shared DataSet on
 * first use and read from there on later calls.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.Tools;
using Microsoft.CSharp;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;

namespace  GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_Web  : ObjectBase
    {
      
        /// <summary>
        /// Changes row in place. isAddNew seeds the flag that triggers the manager step, so a new
        /// row reaches SetManager even when its status is unchanged.
        /// </summary>
        public void SetJobTran(DataRow row, bool isAddNew = true)
        {
            var approveStatus = isAddNew;
            if (!DataSet.Tables.Contains(Hr_Employee_Leave_About_Table.TABLE_NAME))
            {
                // Loads the table into DataSet only when it is absent. The returned table is not
                // used here, because the lookup below reads it back through DataSet.Tables.
                var dtLeaveType = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Hr_Employee_Leave_About_Table.TABLE_NAME, Hr_Employee_Leave_About_Field.LEAVETYPEID);
            }
            // Builds a map from leave type id to leave type code for types whose IS_CHECK_TIME is
            // '1'. ToDictionary throws ArgumentException if two such rows share an id.
            var listLeaveType = DataSet.Tables[Hr_Employee_Leave_About_Table.TABLE_NAME].Select($"{TASK_Leave_Type_Field.IS_CHECK_TIME} = '1'")
                .AsEnumerable().Select(dr => new KeyValuePair<string, string>(dr[TASK_Leave_Type_Field.LEAVETYPEID].ToString(), dr[TASK_Leave_Type_Field.LEAVETYPECODE].ToString()))
                .ToDictionary(k => k.Key, v => v.Value);
            if (listLeaveType.ContainsKey(row[Hr_Employee_Leave_About_Field.LEAVETYPEID].ToString()))
            {
                var leaveTypeCode = listLeaveType[row[Hr_Employee_Leave_About_Field.LEAVETYPEID].ToString()];
                // The status is re-set only when it differs from the leave type code, which also
                // marks the row for the manager step.
                if (!leaveTypeCode.IsEquals(row[Hr_Job_Tran_Field.TIME_ZONE_STATUS].ToString()))
                {
                    approveStatus = true;
                    row[Hr_Job_Tran_Field.TIME_ZONE_STATUS] = leaveTypeCode;
                }
            }
            else
            {
                // Convert.ToDecimal throws on a DBNull hours value, and unlike the system
                // variables below, that is not caught.
                var totalWork = Convert.ToDecimal(row[Hr_Job_Tran_Field.WORK_HOURS_NUM_]);
                decimal minFulllTime = 0;
                // A missing or non-numeric system variable is swallowed and leaves the threshold
                // at 0, which sends control down the TASK_MORNING paths.
                try { minFulllTime = Convert.ToDecimal(GARRERIAMain.SystemVars.GetSystemVar(SystemVarsConst.MINHALFTIME)); } catch (Exception) { }
                decimal minWorkTime = 0;
                try { minWorkTime = Convert.ToDecimal(GARRERIAMain.SystemVars.GetSystemVar(SystemVarsConst.MINWORKTIME)); } catch (Exception) { }
                // With no positive minimum work time, any status other than TASK_MORNING is re-set
                // to TASK_MORNING.
                if (minWorkTime > 0)
                {
                    var totalWrokRounded = Convert.ToDecimal(totalWork);
                    // Example: with MINWORKTIME 8, a row of 8.5 hours becomes TASK_AFTERNOON,
                    // while a row of 5 hours falls to the else branch.
                    if (totalWrokRounded >= minWorkTime)
                    {
                        if (!row[Hr_Job_Tran_Field.TIME_ZONE_STATUS].ToString().IsEquals("TASK_AFTERNOON"))
                        {
                            approveStatus = true;
                            row[Hr_Job_Tran_Field.TIME_ZONE_STATUS] = "TASK_AFTERNOON";
                        }
                    }
                    else
                    {
                        // Every path under this else ends in TASK_MORNING, so MINHALFTIME does not
                        // change the outcome. With MINHALFTIME 4 and MINWORKTIME 8, both 5 hours
                        // and 3 hours give TASK_MORNING.
                        if (minFulllTime > 0)
                        {
                            if (minFulllTime < minWorkTime)
                            {
                                if (totalWrokRounded >= minFulllTime && totalWork < minWorkTime)
                                {
                                    if(!row[Hr_Job_Tran_Field.TIME_ZONE_STATUS].ToString().IsEquals("TASK_MORNING"))
                                    {
                                        approveStatus = true;
                                        row[Hr_Job_Tran_Field.TIME_ZONE_STATUS] = "TASK_MORNING";
                                    }
                                }
                                else if (!row[Hr_Job_Tran_Field.TIME_ZONE_STATUS].ToString().IsEquals("TASK_MORNING"))
                                {
                                    approveStatus = true;
                                    row[Hr_Job_Tran_Field.TIME_ZONE_STATUS] = "TASK_MORNING";
                                }
                            }
                            else if (!row[Hr_Job_Tran_Field.TIME_ZONE_STATUS].ToString().IsEquals("TASK_MORNING"))
                            {
                                approveStatus = true;
                                row[Hr_Job_Tran_Field.TIME_ZONE_STATUS] = "TASK_MORNING";
                            }
                        }
                        else if (!row[Hr_Job_Tran_Field.TIME_ZONE_STATUS].ToString().IsEquals("TASK_MORNING"))
                        {
                            approveStatus = true;
                            row[Hr_Job_Tran_Field.TIME_ZONE_STATUS] = "TASK_MORNING";
                        }
                    }
                }
                else if (!row[Hr_Job_Tran_Field.TIME_ZONE_STATUS].ToString().IsEquals("TASK_MORNING"))
                {
                    approveStatus = true;
                    row[Hr_Job_Tran_Field.TIME_ZONE_STATUS] = "TASK_MORNING";
                }
            }
            if (approveStatus)
            {
                // Only rows already approved get their managers reset, and the three empty strings
                // are passed as they stand.
                if (row[Hr_Job_Tran_Field.APPROVE_STATUS].ToString().IsEquals(Job_Tran_Status.APPROVED))
                {
                    SetManager(row, "", "", "");
                }
            }
        }

    }
}
