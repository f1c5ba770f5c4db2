/*
 * Holds the three approval status codes and turns them into display lists, pairing each code with
 * text localized under the key "ACCEPT_STATUS" plus the code. Both methods emit the same entries
 * in the same order (waiting, reject, approved): one as combo box items and one as a two-column
 * DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.IIBusiness.HR
{
    public class Hr_Employee_Accept_Status
    {

        /// <summary>
        /// The fields are static but not readonly, so changing one alters the code and the
        /// localization key in both lists.
        /// </summary>
        public static string Waiting = "WAITING";
        public static string Reject = "REJECT";
        public static string Approved = "APPROVED";
        public Hr_Employee_Accept_Status()
        { }

        /// <summary>
        /// Lấy giá trị trạng thái duyệt chấp nhận
        /// </summary>
        public static List<Base.Classes.ItemCombobox> GetStatusAccept(Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<Base.Classes.ItemCombobox> { new Base.Classes.ItemCombobox(Waiting, ftsmain.MsgManager.Localize("ACCEPT_STATUS" + Waiting)),
                                           new Base.Classes.ItemCombobox(Reject, ftsmain.MsgManager.Localize("ACCEPT_STATUS" + Reject)),
                                           new Base.Classes.ItemCombobox(Approved, ftsmain.MsgManager.Localize("ACCEPT_STATUS" + Approved)) };
        }
        /// <summary>
        /// Lấy datatable giá trị trạng thái duyệt chấp nhận
        /// </summary>
        public static DataTable GetDmStatusAccept(Base.Systems.GARRERIAMain ftsmain)
        {
            DataTable dt = new DataTable();
            dt.TableName = "DmAcceptStatus";
            // index_val holds the code and name_val the localized text; for example, WAITING is
            // paired with the text for ACCEPT_STATUSWAITING.
            dt.Columns.Add("index_val", typeof(System.String));
            dt.Columns.Add("name_val", typeof(System.String));
            dt.Rows.Add(Waiting, ftsmain.MsgManager.Localize("ACCEPT_STATUS" + Waiting));
            dt.Rows.Add(Reject, ftsmain.MsgManager.Localize("ACCEPT_STATUS" + Reject));
            dt.Rows.Add(Approved, ftsmain.MsgManager.Localize("ACCEPT_STATUS" + Approved));
            return dt;

        }
    }
}
