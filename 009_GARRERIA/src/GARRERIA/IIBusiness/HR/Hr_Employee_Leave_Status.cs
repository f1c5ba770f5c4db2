/*
 * Defines four leave-request status codes and turns them into option lists for selection controls.
 * The desktop list and the table get each label by localizing the HR message code built from the
 * status string. The web list shows the raw code instead. The table offers only two of the four
 * statuses.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.IIBusiness.HR
{
    /// <summary>
    /// Đơn nghỉ phép-trạng thái.
    /// </summary>

    public class Hr_Employee_Leave_Status
    {
        public Hr_Employee_Leave_Status() { }

        /// <summary>
        /// Each code is both the stored value and the last part of its HR message key.
        /// </summary>
        public static string Wait = "Wait";
        public static string OK = "OK";
        public static string NotOK = "NotOK";
        public static string Cancel = "Cancel";
        /// <summary>
        /// Returns the four statuses in the order Wait, OK, NotOK, Cancel, each labelled through
        /// the caller's message manager.
        /// </summary>
        public static List<ItemCombobox> GetEmployeeLeaveStatus(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(Wait, ftsmain.MsgManager.Localize(MsgClient.GetMsgClientCode(nameof(WindowId.HR), Wait))),
                new ItemCombobox(OK, ftsmain.MsgManager.Localize(MsgClient.GetMsgClientCode(nameof(WindowId.HR), OK))),
                new ItemCombobox(NotOK, ftsmain.MsgManager.Localize(MsgClient.GetMsgClientCode(nameof(WindowId.HR), NotOK))),
                new ItemCombobox(Cancel, ftsmain.MsgManager.Localize(MsgClient.GetMsgClientCode(nameof(WindowId.HR), Cancel))),
            };
        }
        /// <summary>
        /// Each label equals its code, so no message lookup is made.
        /// </summary>
        public static List<ItemCombobox> GetEmployeeLeaveStatus_Web(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(Wait, "Wait"),
                new ItemCombobox(OK, "OK"),
                new ItemCombobox(NotOK, "NotOK"),
                new ItemCombobox(Cancel, "Cancel"),
            };
        }

        /// <summary>
        /// Builds a table named Case with Value and Description columns, holding rows only for Wait
        /// and OK, so NotOK and Cancel can't be picked from it.
        /// </summary>
        public static DataTable GetCheckStatus(GARRERIAMain ftsmain)
        {
            DataTable dt = new DataTable();
            dt.TableName = "Case";
            dt.Columns.Add("Value", typeof(string));
            dt.Columns.Add("Description", typeof(string));
            dt.Rows.Add(Wait, ftsmain.MsgManager.Localize(MsgClient.GetMsgClientCode(nameof(WindowId.HR), Wait)));
            dt.Rows.Add(OK, ftsmain.MsgManager.Localize(MsgClient.GetMsgClientCode(nameof(WindowId.HR), OK)));

            return dt;
        }
    }
}
