using System;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    // Members that the pieces of Ofm_Meeting_Room_Register call and that no piece declares, written
    // from their calls: the column names, the condition steps of the list queries (.9, .10, .11),
    // the checks of CheckBusinessRules (.3) and the room/day grid of the booking view (.7).
    public partial class Ofm_Meeting_Room_Register
    {
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";

        /// <summary>The organizations of the user, as an SQL list ('a','b').</summary>
        string Get_Sql_Str_Org_List()
        {
            return Functions.PopulateString(GARRERIAMain.UserInfo.ListOrganizationID);
        }

        /// <summary>The child organizations given, as an SQL list ('a','b').</summary>
        string Get_Sql_Str_Child_Org_List(string list)
        {
            return Functions.PopulateString(list ?? string.Empty);
        }

        /// <summary>The list given, as an SQL IN list ('a','b').</summary>
        string ParseFilterInString(string list)
        {
            return Functions.PopulateString(list ?? string.Empty);
        }

        /// <summary>The schedule category the guest-room bookings are kept for; the object sets none.</summary>
        string GetScheduleCategory()
        {
            return string.Empty;
        }

        /// <summary>The bookings whose transaction the user is a configured step employee of (the step
        /// subquery CountAllData uses).</summary>
        string Where_CheckStepTran(string organizationField)
        {
            return string.Concat(" AND ", StepTranCondition());
        }

        /// <summary>The bookings whose transaction the user is not a configured step employee of.</summary>
        string Where_NotCheckStepTran(string organizationField)
        {
            return string.Concat(" AND NOT ", StepTranCondition());
        }

        string StepTranCondition()
        {
            return string.Concat(TRAN_ID, " IN (SELECT ", JOB_TRAN_ID, " FROM ", SYM_SCH_JOB_TRAN_CONFIG_EMPLOYEE,
                " WHERE ", Job_Tran_Config_Employee_Step.EMPLOYEE_ID, " = ", GARRERIAMain.BuildParameterName(Job_Tran_Config_Employee_Step.EMPLOYEE_ID), ")");
        }

        /// <summary>No further booking type joins the type filter of the list (an OR member that adds nothing).</summary>
        string GetFilterTypeCondition()
        {
            return "1=0";
        }

        /// <summary>The bookings of the given child organizations.</summary>
        string GetChildOrganizationCondition(string list)
        {
            return string.Concat("fm.Organization_Id IN ", Functions.PopulateString(list ?? string.Empty));
        }

        string GetIsNullCondition(string field)
        {
            return string.Concat(" AND fm.", field, " IS NULL");
        }

        string GetIsNotNullCondition(string field)
        {
            return string.Concat(" AND fm.", field, " IS NOT NULL");
        }

        /// <summary>The room a booking is checked against: the booking's room.</summary>
        string GetTransIdFromTable(string roomId, string nameColumn, string id)
        {
            return roomId;
        }

        /// <summary>The booking is in the charge of another employee than the current user.</summary>
        bool IsEmployeeCharge(string employeeInCharge, string currentEmployee)
        {
            return !string.Equals(employeeInCharge, currentEmployee);
        }

        /// <summary>The reference values (REF_CODE, REF_VALUE) of a reference type, as the booking view reads
        /// them. The reference table is named as the method names it.</summary>
        string Get_Type_Reference_Data_Str(string referenceType)
        {
            return string.Concat("SELECT REF_CODE, REF_VALUE FROM TYPE_REFERENCE WHERE REF_TYPE = '", referenceType.Replace("'", "''"), "'");
        }

        /// <summary>
        /// Fills the two-hour columns (Tran7.., Tran9.. .. Tran17..) of a room's row for a day from the
        /// bookings of that room overlapping each slot: the first booking found gives the slot's status,
        /// transaction id, room and content.
        /// </summary>
        void fillTransactionNumberAndStatusByDate(DataRow newRow, DataTable bookings, string roomId, DateTime date)
        {
            for (int hour = 7; hour < 19; hour += 2)
            {
                DateTime slotStart = date.Date.AddHours(hour);
                DateTime slotEnd = slotStart.AddHours(2);
                foreach (DataRow booking in bookings.Rows)
                {
                    if (!string.Equals(booking["ROOM_ID"].ToString(), roomId))
                        continue;
                    if (booking["START_TIME"] == DBNull.Value || booking["END_TIME"] == DBNull.Value)
                        continue;
                    DateTime start = Convert.ToDateTime(booking["START_TIME"]);
                    DateTime end = Convert.ToDateTime(booking["END_TIME"]);
                    if (start >= slotEnd || end <= slotStart)
                        continue;
                    newRow[string.Concat("Tran", hour, "Status")] = booking["status_room"];
                    newRow[string.Concat("Tran", hour, "Id")] = bookings.Columns.Contains(TRAN_ID) ? booking[TRAN_ID] : DBNull.Value;
                    newRow[string.Concat("Tran", hour, "MeetingRoomId")] = booking["ROOM_ID"];
                    newRow[string.Concat("Tran", hour, "Content")] = booking["menu_title"];
                    break;
                }
            }
        }
    }

    /// <summary>
    /// The statement builder that Ofm_Meeting_Room_Register.3 calls as
    /// new PatternSQL().SELECT(fields).FROM(table).WHERE().Append(condition).ORDER_BY(order).SQLText.
    /// </summary>
    internal sealed class PatternSQL
    {
        readonly System.Text.StringBuilder text = new System.Text.StringBuilder();

        internal PatternSQL SELECT(string[] fields)
        {
            text.Append("SELECT ").Append(string.Join(", ", fields));
            return this;
        }

        internal PatternSQL FROM(string table)
        {
            text.Append(" FROM ").Append(table);
            return this;
        }

        internal PatternSQL WHERE()
        {
            text.Append(" WHERE ");
            return this;
        }

        internal PatternSQL Append(string part)
        {
            text.Append(part);
            return this;
        }

        internal PatternSQL ORDER_BY(string order)
        {
            text.Append(" ORDER BY ").Append(order);
            return this;
        }

        internal string SQLText
        {
            get { return text.ToString(); }
        }
    }
}
