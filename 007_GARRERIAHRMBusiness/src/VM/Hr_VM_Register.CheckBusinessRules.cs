/*
 * Validates and completes every pending row of the vehicle registration table before it is saved,
 * throwing a GARRERIAException at the first row that breaks a rule. Added and modified rows must
 * have an employee and a job transaction, must not have start dates after end dates, and, when
 * approved, are checked against other registrations of the same vehicle. Added rows are stamped
 * with the creator and a server timestamp and may receive a generated REQ_ID. Modified rows get a
 * missing position or organization filled in from the employee's position records.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using GARRERIA.Base;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using System.Data.Common;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using Newtonsoft.Json;

namespace GARRERIA.HRMBusiness.VM
{
    public partial class Hr_Vm_Register : ObjectBase
    {
        public override void CheckBusinessRules()
        {
            // The reported row number starts from the ENumRow4 value and goes up by one per row,
            // detached rows included, so error row numbers follow the table's row order.
            Int32 RowIndex = (int)ENumRow.ENumRow4;
            base.CheckBusinessRules();
            // The server time is read once, so every row stamped or numbered in this pass shares
            // the same instant.
            DateTime datetimeserver = Functions.GetDateTimeServer(this.GARRERIAMain);
            foreach (DataRow drContent in this.DataTable.Rows)
            {
                if (drContent.RowState != DataRowState.Detached)
                {
                    if (drContent.RowState == DataRowState.Added || drContent.RowState == DataRowState.Modified)
                    {

                        if (Functions.EmptyToString(drContent["Emp_ID"].ToString(), string.Empty))
                            throw new GARRERIAException(null, ConstantsError.ERROR_LESS_HRM, TableName, "Emp_ID", RowIndex);

                        if (Functions.EmptyToString(drContent["Job_Tran_ID"].ToString(), string.Empty))
                            throw new GARRERIAException(null, ConstantsError.ERROR_LESS_HRM, TableName, "Job_Tran_ID", RowIndex);

                        DateTime dtContent = Convert.ToDateTime(drContent["REQ_START_DATE"]);
                        // Only a start strictly later than the end fails, so a one-day range with
                        // equal dates passes.
                        if (dtContent.CompareTo(Convert.ToDateTime(drContent["REQ_END_DATE"])) > 0)
                            throw new GARRERIAException(null, ConstantsError.ERROR_MORETHAN_HRM, TableName, "REQ_START_DATE", RowIndex, "REQ_END_DATE");

                        dtContent = Convert.ToDateTime(drContent["Real_START_DATE"]);
                        if (dtContent.CompareTo(Convert.ToDateTime(drContent["Real_END_DATE"])) > 0)
                            throw new GARRERIAException(null, ConstantsError.ERROR_MORETHAN_HRM, TableName, "Real_START_DATE", RowIndex, "Real_END_DATE");
                        // The vehicle overlap check runs only when Functions.EmptyToString returns
                        // true for the status against either approval constant.
                        if (Functions.EmptyToString(drContent["Status"].ToString(), Hr_Vm_Register_Status.APPROVAL) || Functions.EmptyToString(drContent["Status"].ToString(), Job_Tran_Status.APPROVED))
                        {
                            string errMessage = string.Empty;
                            // CheckVehicelEmpty works on the real dates rather than the requested
                            // ones and fills errMessage through ref, which is then placed into the
                            // error text.
                            if (CheckVehicelEmpty(drContent["Vehicle_ID"].ToString(), drContent["Job_Tran_ID"].ToString(), Convert.ToDateTime(drContent["Real_START_DATE"]), Convert.ToDateTime(drContent["Real_END_DATE"]), ref errMessage))
                            {
                                throw new GARRERIAException(null, ConstantsError.ERROR_EXISTS_HRM, TableName, "Job_Tran_ID", RowIndex, string.Format("la xe {0} da duoc dang ky", errMessage));
                            }
                        }
                    }
                    if (drContent.RowState == DataRowState.Added)
                    {

                        // When this test holds for the request id, the row is rejected as a
                        // duplicate request for that employee and date range.
                        if (Functions.EmptyToString(drContent["REQ_ID"].ToString(), Hr_Vm_Register_Status.APPROVAL))
                        {
                            string startDate = Functions.ParseDate(Convert.ToDateTime(drContent["REQ_START_DATE"]));
                            string endDate = Functions.ParseDate(Convert.ToDateTime(drContent["REQ_END_DATE"]));
                            GARRERIAException exception = new GARRERIAException(null, ConstantsError.ERROR_EXISTS_HRM, TableName, "REQ_START_DATE", RowIndex,
                                string.Concat(new string[] { drContent["Emp_ID"].ToString(), " - ", startDate, " - ", endDate }));
                            // The Detail entry repeats the row number one-based (RowIndex + 1)
                            // together with the employee name, for display beyond the main
                            // message.
                            exception.Data["Detail"] = string.Concat(new string[] { "Row ", (RowIndex + 1).ToString(), ": ", drContent["Emp_ID"].ToString(), " - ",
                                drContent["Emp_Name"].ToString(), ", ", startDate, ", ", endDate });
                            throw exception;
                        }

                        drContent["INPUT_DATE"] = datetimeserver;
                        drContent["INPUT_BY"] = this.GARRERIAMain.UserInfo.UserID;
                    }
                    if (drContent.RowState == DataRowState.Modified)
                    {
                        // The lookup runs when either value is empty, and both columns are then
                        // overwritten with what it returns for the register date.
                        if (String.IsNullOrEmpty(drContent["POSITION_ID"].ToString()) || String.IsNullOrEmpty(drContent["ORGANIZATION_ID"].ToString()))
                        {
                            DateTime currentDateRegister = Convert.ToDateTime(drContent["REGISTER_DATE"]);
                            string orgId = string.Empty;
                            string posId = string.Empty;

                            Hr_Employee_Position.GetOrganizationIdAndPosstionID(GARRERIAMain, drContent["Emp_ID"].ToString(), currentDateRegister, out posId, out orgId);

                            drContent["ORGANIZATION_ID"] = orgId;
                            drContent["POSITION_ID"] = posId;
                            // EndEdit commits the written values on the row.
                            drContent.EndEdit();
                        }

                    }

                }
                // This check sits outside the detached test because added rows are always
                // attached.
                if (drContent.RowState == DataRowState.Added)
                {
                    if (Functions.EmptyToString(drContent["REQ_ID"].ToString(), Hr_Vm_Register_Status.APPROVAL))
                    {
                        decimal iReq_id = Functions.GetPr_key("REQ_ID", this.GARRERIAMain, Hr_Vm_Register.TablenName);
                        String str = datetimeserver.ToString("yyyyMMdd");
                        // The id is the server date as yyyyMMdd followed by the key padded to four
                        // digits, so a key of 7 gives the eight date digits then 0007.
                        drContent["REQ_ID"] = str + iReq_id.ToString("0000");
                        Logging.Log(this.GARRERIAMain, ActionType.ADD, string.Concat(new string[] { base.TableName, "REQ_ID", drContent["REQ_ID"].ToString(), "Emp_ID", drContent["Emp_ID"].ToString(), "Job_Tran_ID", drContent["Job_Tran_ID"].ToString(),
                        "REQ_START_DATE", drContent["REQ_START_DATE"].ToString(), "REQ_END_DATE", drContent["REQ_END_DATE"].ToString(),  "Status", drContent["Status"].ToString(), "Reason", drContent["REASON"].ToString()}), false);
                    }
                }
                RowIndex++;
            }

            // Reached only when no row threw, so messages are queued only for a table that passed
            // every check.
            AddMessageQueue();
        }


    }
}
