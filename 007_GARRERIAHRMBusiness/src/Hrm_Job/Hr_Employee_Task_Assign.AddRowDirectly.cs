/*
 * Turns a source row of task-assignment input into a new task row for this business object.
 * AddRowDirectly gets its starting row from AddNew, which fills draft defaults. It then overwrites
 * many of those defaults with values from the source row, plus fixed status, approval and creator
 * values and time totals. Saving goes through UpdateData, which hands the caller's transaction to
 * UpdateGantt.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using System.Windows.Forms;
using GARRERIA.Tools;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public partial class Hr_Employee_Task_Assign : ObjectBase
    {
        /// <summary>
        /// Thêm dòng trực tiếp
        /// </summary>
        /// <param name="RowDirectly"></param>
        /// <returns></returns>
        public DataRow AddRowDirectly(DataRow RowDirectly)
        {
            // Stays null, and null is returned, when EmployeeIds or JobName is empty; a DBNull
            // value also reads as an empty string here, so no row is added.
            DataRow newrow = null;
            if ((RowDirectly["EmployeeIds"].ToString() != string.Empty) && (RowDirectly["JobName"].ToString() != string.Empty))
            {
                // Both dates fall back to the current moment when the source value is null or
                // cannot be converted, because the conversion exceptions below are swallowed.
                DateTime Startdate = DateTime.Now;
                DateTime EndDate = DateTime.Now;
                try
                {
                    Startdate = Convert.ToDateTime(RowDirectly["ExpertDateStart"]);
                }
                catch (Exception ex)
                {
                }
                try
                {
                    EndDate = Convert.ToDateTime(RowDirectly["ExpertDateEnd"]);
                }
                catch (Exception ex)
                {
                }

                // AddNew fills its defaults first, and several of them are overwritten below, so
                // the values written in this method are the ones that stick.
                newrow = AddNew();
                newrow["JobName"] = RowDirectly["JobName"];
                newrow["TypeName"] = string.Empty;
                newrow["JobCode"] = string.Empty;
                // BranchCode, Comment, ProjectName and the time columns are copied only when
                // present. Notes, the supervisor, leader and employee columns and the ExpertDate
                // columns are read without a check, so the source table must contain them or the
                // indexer throws.
                if (RowDirectly.Table.Columns.Contains("BranchCode"))
                {
                    newrow["BranchCode"] = RowDirectly["BranchCode"];

                }
                if (RowDirectly.Table.Columns.Contains("Comment"))
                {
                    newrow["Comment"] = RowDirectly["Comment"];
                }
                newrow["Notes"] = RowDirectly["Notes"];
                newrow["JobName"] = RowDirectly["JobName"];
                // The time of day is dropped, so 14:30 on any day becomes 00:00 that day. This
                // replaces the 8:00 and 17:00 expected times set by AddNew.
                newrow["ExpectStartDate"] = new DateTime(Startdate.Year, Startdate.Month, Startdate.Day, 0, 0, 0);
                newrow["ExpectEndDate"] = new DateTime(EndDate.Year, EndDate.Month, EndDate.Day, 0, 0, 0); ;
                newrow["StartDate"] = new DateTime(Startdate.Year, Startdate.Month, Startdate.Day, 0, 0, 0);
                newrow["EndDate"] = new DateTime(EndDate.Year, EndDate.Month, EndDate.Day, 0, 0, 0); ;
                // Wait replaces the Draft status set by AddNew, while the approval status stays
                // DRAFT.
                newrow["Status"] = Task_Process.Wait;
                newrow["Approve_status"] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT;
                newrow["Job_Priority_Level"] = Job_Priority_Level.LOW;
                newrow["CreateBy_ID"] = this.GARRERIAMain.UserInfo.EmployeeId;
                newrow["CreateBy_Name"] = this.GARRERIAMain.UserInfo.UserName;
                newrow["IsJobOffer"] = false;
                newrow["IsAllowDeny"] = false;
                newrow["IsExpriedRequest"] = false;
                newrow["ApprovedBy_ID"] = DBNull.Value;
                // The name is looked up from the creator's id, while ApprovedBy_ID stays DBNull.
                newrow["ApprovedBy_Name"] = HrmResource.GetEmployeeName("GET_EMPLOYEENAME_BY_ID", newrow["CreateBy_ID"].ToString(), "GARRERIA_HRM");
                newrow["SupervisorIDs"] = RowDirectly["SupervisorIDs"];
                newrow["SupervisorNames"] = RowDirectly["SupervisorNames"];
                newrow["LeaderIDs"] = RowDirectly["LeaderIDs"];
                newrow["LeaderNames"] = RowDirectly["LeaderNames"];
                newrow["EmployeeIds"] = RowDirectly["EmployeeIds"];
                newrow["EmployeeNames"] = RowDirectly["EmployeeNames"];
                newrow["ExtMessage_Employee_IDs"] = 0;
                newrow["ExtMessage_Employee_Names"] = 0;
                newrow["Finish_Percentage"] = 0;
                newrow["ExpertDateEnd"] = RowDirectly["ExpertDateEnd"];
                newrow["ExpertDateStart"] = RowDirectly["ExpertDateStart"];
                if (newrow.Table.Columns.Contains("ProjectID"))
                {
                    newrow["ProjectID"] = RowDirectly["ProjectID"];
                }
                if (newrow.Table.Columns.Contains("ProjectName"))
                {
                    if (RowDirectly.Table.Columns.Contains("ProjectName"))
                    {
                        newrow["ProjectName"] = RowDirectly["ProjectName"];
                    }
                }

                // The total stays 0 when the TotalTime column is missing or its value cannot be
                // converted to a decimal.
                decimal totalTime = 0;
                decimal.TryParse("0", out totalTime);

                if (RowDirectly.Table.Columns.Contains("TotalTime"))
                    try
                    {
                        totalTime = Convert.ToDecimal(RowDirectly["TotalTime"]);
                    }
                    catch (Exception ex)
                    {
                    }
                // The same total is written to each of Percentage_Job, Percentage_Job_p and
                // TotalTime that exists on the new row.
                if (newrow.Table.Columns.Contains("Percentage_Job"))
                {
                    newrow["Percentage_Job"] = totalTime;
                }
                if (newrow.Table.Columns.Contains("Percentage_Job_p"))
                {
                    newrow["Percentage_Job_p"] = totalTime;
                }
                if (newrow.Table.Columns.Contains("TotalTime"))
                {
                    newrow["TotalTime"] = totalTime;
                }


                decimal FactTime = 0;
                decimal.TryParse("0", out FactTime);
                if (RowDirectly.Table.Columns.Contains("FactTime"))
                    try
                    {
                        FactTime = Convert.ToDecimal(RowDirectly["FactTime"]);
                    }
                    catch (Exception ex)
                    {
                    }
                // The remaining time is written back into the source row, not the new one. For
                // example, TotalTime 8 and FactTime 5 store 3.
                if (RowDirectly.Table.Columns.Contains("I470100"))
                {
                    RowDirectly["I470100"] = (totalTime - FactTime);
                }

                if (newrow.Table.Columns.Contains("FactTime"))
                {
                    newrow["FactTime"] = FactTime;
                }

                // OverTime receives the same value as FactTime.
                if (newrow.Table.Columns.Contains("OverTime"))
                {
                    newrow["OverTime"] = FactTime;
                }
            }
            return newrow;
        }

        /// <summary>
        /// Default row for a new task: Draft status, no supervisors or leaders, an expected window
        /// from 8:00 to 17:00 today, low priority and 0 percent finished.
        /// </summary>
        public override DataRow AddNew()
        {
            DateTime dNow = DateTime.Today;

            DataRow newrow = base.AddNew();
            newrow["Status"] = Task_Process.Draft;

            newrow["SupervisorIDs"] = DBNull.Value;
            newrow["LeaderIDs"] = DBNull.Value;
            newrow["ExpectStartDate"] = new DateTime(dNow.Year, dNow.Month, dNow.Day, 8, 0, 0);
            newrow["ExpectEndDate"] = new DateTime(dNow.Year, dNow.Month, dNow.Day, 17, 0, 0);
            newrow["Job_Priority_Level"] = Job_Priority_Level.LOW;
            newrow["Finish_Percentage"] = 0;
            return newrow;
        }



        /// <summary>
        /// Adds no rules of its own and defers entirely to the base checks.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        #region Implement InterfaceOfGantt
        /// <summary>
        /// Saving is replaced by the Gantt update, which runs inside the transaction passed in.
        /// </summary>
        public override void UpdateData(DbTransaction tran)
        {
            UpdateGantt(tran);
        }
        #endregion
    }
}
