/*
 * Builds a filter string for meeting-room register records and runs it as a parameterized query,
 * and prepares a register row for the approval flow. CountAllData appends fragments to one string
 * in a fixed order, driven by the current user, the organization scope, the date range, type,
 * status and room settings. It then binds named parameters whose names match the placeholders it
 * placed in the text, and loads the result under TableName. SetManager marks a row as a booking
 * request, applies the optional overrides, then copies approver and creator fields from the first
 * row that Job_Tran_Config_Employee_Step.GetManager returns. Both methods reach the database, the
 * id mapping and the current user through GARRERIAMain.
 */
namespace GARRERIA.HRMBusiness.OfficeManagement
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.JobOfferManagement;
    using HRMBusiness.OfficeManagement;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Linq;
    using static GARRERIA.Base.Constant.Constant;
    using static GARRERIA.Base.Utilities.Functions;
    using static GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config_Employee_Step;
    using static GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status;

    public partial class Ofm_Meeting_Room_Register : ObjectBase
    {

        /// <summary>
        /// Every optional block below adds its fragment to lv_string, so the order of these blocks
        /// is the order of the final text. Placeholders made with BuildParameterName must keep the
        /// same names as the AddInParameter calls further down.
        /// </summary>
        public DataTable CountAllData()
        {
            string lv_string = string.Concat(new[]{
                                $"{EMPLOYEE_ID}=",
                                Job_Tran_Status.CANCEL,
                                $"{EMPLOYEE_ID}=",
                                Job_Tran_Status.REJECT,
                                $"{EMPLOYEE_ID}=",
                                GARRERIAMain.UserInfo.EmployeeId,
                                $"{APPROVED_BOOKING}=" });
            // The organization scope comes from GetOrganizationFilter when filtering is on.
            // Otherwise it is the user's OrganizationID, mapped through IdManager for
            // TableNameOrig.
            if (IsOrganizationFilter)
            {
                lv_string = string.Concat(new[]{
                                lv_string,
                                $"{ORGANIZATION_ID}",
                                GetOrganizationFilter() });
            }
            else
            {
                lv_string = string.Concat(new[]{
                                lv_string,
                                $"{ORGANIZATION_ID}",
                                GARRERIAMain.IdManager[TableNameOrig,GARRERIAMain.UserInfo.OrganizationID] });
            }
            // The two nested checks act as one AND, so the date fragment is added only when both
            // ends are set. For example, with Start set and End left at its default, the year of
            // End equals DateTime.MinValue.Year and no date range is added.
            if (Start.Year != DateTime.MinValue.Year)
                if (End.Year != DateTime.MinValue.Year)
                {
                    lv_string = string.Concat(new[]{
                                lv_string,
                                $"{START}",
                                Functions.ParseDate(Start),
                                $"{END}",
                                Functions.ParseDate(End),
                                $"=" });
                }

            // This adds one grouped OR condition: the meeting-room status, or the guest-room
            // status together with the type from GetScheduleCategory, or an organization in
            // list_child_Org_Id.
            if (isFilterType)
            {
                lv_string = string.Concat(new[]{
                                lv_string,
                                $" AND ({STATUS_ID}='",
                                Dm_Ofm_Status.Meeting_Room,
                                $"' OR ({STATUS_ID}='",
                                Dm_Ofm_Status.Meeting_Guest_Room,
                                $"' AND {TYPE_ID}='",
                                GetScheduleCategory(),
                                $"') OR {ORGANIZATION_ID} IN ",
                                ParseFilterInString(list_child_Org_Id),
                                ")" });
            }

            if (!String.IsNullOrEmpty(TypeList))
            {
                lv_string = string.Concat(new[]{
                                lv_string,
                                $"{TYPE_ID}",
                                TypeList.PopulateString(),
                                $"IN"});
            }
            // diff_cancel and diff_approved are checked independently, so both exclusions can be
            // appended together.
            if (diff_cancel)
            {
                lv_string = string.Concat(new[]{
                                lv_string,
                                $"{STATUS_ID}<>",
                                Job_Tran_Status.CANCEL
                                ,$"AND"});
            }
            if (diff_approved)
            {
                lv_string = string.Concat(new[]{
                                lv_string,
                                $"{STATUS_ID}<>",
                                Job_Tran_Status.APPROVED
                                ,$"AND"});
            }
            // This is always appended. Draft and withdrawn records stay visible only when they
            // relate to the current user: as creator, as employee, through the config employee
            // table, or through ConfigEmployeeFlow.
            lv_string = string.Concat(new[]{
                                lv_string,
                                $" AND ({STATUS_ID}!='",
                                Job_Tran_Status.DRAFT,
                                $"' AND {STATUS_ID}!='",
                                Job_Tran_Status.WITHDRAW,
                                $"' OR {CREATE_BY}=",
                                GARRERIAMain.BuildParameterName(CREATE_BY),
                                $" OR {EMPLOYEE_ID}=",
                                GARRERIAMain.BuildParameterName(EMPLOYEE_ID),
                                $" OR {TRAN_ID} IN(SELECT {JOB_TRAN_ID} FROM {SYM_SCH_JOB_TRAN_CONFIG_EMPLOYEE} WHERE {EMPLOYEE_ID}=",
                                GARRERIAMain.BuildParameterName(EMPLOYEE_ID),
                                $") OR {ConfigEmployeeFlow}=",
                                GARRERIAMain.BuildParameterName(EMPLOYEE_ID),
                                ")" });
            // IsShowByStep takes priority. IsNotShowByStep is looked at only when the first test
            // fails, and when neither matches no step fragment is added.
            if (IsShowByStep == (int)CheckStepTran.YES)
            {
                lv_string = string.Concat(new[]{
                                lv_string,
                                Where_CheckStepTran($"{ORGANIZATION_ID}")});
            }
            else if (IsNotShowByStep == (int)CheckStepTran.NO)
            {
                lv_string = string.Concat(new[]{
                                lv_string,
                                Where_NotCheckStepTran($"{ORGANIZATION_ID}")});
            }
            string[] room_arr = null;
            // ROOM_ID is read as a comma list with empty entries dropped. For example, "R1,,R2"
            // gives ["R1","R2"] and the placeholders for ROOM_ID_0 and ROOM_ID_1, joined with " OR
            // ".
            if (!string.IsNullOrWhiteSpace(ROOM_ID))
            {
                room_arr = ROOM_ID.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(idx => string.Format("{0}", idx)).ToArray();
                // The index i ties each placeholder to the value bound at the same index in the
                // loop below.
                string resultString = String.Join(" OR ", room_arr.Select((idx, i) => GARRERIAMain.BuildParameterName(RoomParameterName(i))));
                lv_string = string.Concat(new[]{
                        lv_string,
                        $"{IDX_NAME}",
                        resultString,
                        "AND"
                    });
            }


            // The CHECK_DELETE fragment is added only when IdField holds at least one character.
            if (IdField.Length > 0)
            {
                lv_string = string.Concat(new[]{
                        lv_string,
                        $"{CHECK_DELETE}=",
                        $"0"});
            }

            // Existing rows are cleared before the reload, so stale results are not mixed with the
            // new query.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand sql;
            sql = GARRERIAMain.DbMain.GetSqlStringCommand(lv_string);
            // The EMPLOYEE_ID parameter is added once and serves every EMPLOYEE_ID placeholder in
            // the text, because all of them are built from the same name.
            GARRERIAMain.DbMain.AddInParameter(sql, EMPLOYEE_ID, DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(sql, $"{CREATE_BY}", DbType.String, $"{CREATE_BY} = '" + GARRERIAMain.UserInfo.EmployeeId + "'");
            GARRERIAMain.DbMain.AddInParameter(sql, $"{ConfigEmployeeFlow}", DbType.String, $"{ConfigEmployeeFlow} IN (SELECT {EMPLOYEE_ID} FROM {ConfigEmployeeFlow} WHERE {EMPLOYEE_ID} LIKE ('" + GARRERIAMain.UserInfo.EmployeeId + "%'))");
            GARRERIAMain.DbMain.AddInParameter(sql, $"{DateRange}", DbType.String, $"{ConfigEmployeeFlow} IN (SELECT {EMPLOYEE_ID} FROM {ConfigEmployeeFlow} WHERE {EMPLOYEE_ID} LIKE ('" + GARRERIAMain.UserInfo.EmployeeId + "%'))");
            if (room_arr != null)
            {
                // One parameter is bound per split room value, at the same index used for its
                // placeholder, so both sides name it the same way.
                for (int i = 0; i < room_arr.Length; i++)
                {
                    GARRERIAMain.DbMain.AddInParameter(sql, RoomParameterName(i), DbType.String, room_arr[i]);
                }
            }
            return GARRERIAMain.DbMain.LoadDataTable(sql, TableName);
        }

        /// <summary>
        /// Both the placeholder text and the parameter binding use this name, which keeps them in
        /// step. For example, index 2 gives "ROOM_ID_2".
        /// </summary>
        private static string RoomParameterName(int index)
        {
            return "ROOM_ID_" + index;
        }

        /// <summary>
        /// The order of steps matters here. The status_id argument is applied after the draft
        /// handling, so a non-empty status_id always decides the final status. The job and employee
        /// overrides are applied before the manager lookup, so they steer which configuration it
        /// finds.
        /// </summary>
        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string status_id = "")
        {
            row[APPROVED_BOOKING] = Base.Constant.Constant.BOOKING_REQUEST;
            if (!String.IsNullOrEmpty(job_tran_id)) row[JOB_TRAN_ID] = job_tran_id;
            if (!String.IsNullOrEmpty(employee_id)) row[EMPLOYEE_ID] = employee_id;
            // A row still in draft status gets a status from the inner branch before any explicit
            // status_id is applied.
            if (row[STATUS_ID].ToString().Equals(Job_Tran_Status.DRAFT))
            {
                if (row[STATUS_ID].ToString().Equals(Job_Tran_Status.APPROVED))
                    row[STATUS_ID] = Job_Tran_Status.APPROVED;
                else row[STATUS_ID] = Job_Tran_Status.CHECK;
            }
            if (!String.IsNullOrEmpty(status_id)) row[STATUS_ID] = status_id;
            // The lookup uses the row's job transaction and employee ids as they stand after the
            // overrides above.
            DataSet result = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, row[JOB_TRAN_ID].ToString(), row[EMPLOYEE_ID].ToString());
            // Only the first configuration row is used. When there are no rows, the row keeps the
            // values set above.
            if (result.Tables["Job_Tran_Config_Employee_Step"].Rows.Count > 0)
            {
                DataRow rowChildConfig = result.Tables["Job_Tran_Config_Employee_Step"].Rows[0];
                row[EMPLOYEE_ID] = rowChildConfig[EMPLOYEE_ID];
                row[MSG_ID] = rowChildConfig[MSG_ID];
                row[CREATE_BY] = rowChildConfig[CREATE_BY];
                row[CREATE_BY_ID] = rowChildConfig[CREATE_BY_ID];
                row[CREATE_BY_ORG_ID] = rowChildConfig[CREATE_BY_ORG_ID];
                row[CREATE_BY_SECTION_ID] = rowChildConfig[CREATE_BY_SECTION_ID];
                row[CREATE_BY_POSITION_ID] = rowChildConfig[CREATE_BY_POSITION_ID];
                row[$"{APPROVED_BOOKING}"] = Base.Constant.Constant.BOOKING_REQUEST;
            }

        }
    }
}
