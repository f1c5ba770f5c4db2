/*
 * Defines three employee acceptance status codes and offers them as localized combobox items or as
 * a keyed lookup table. Both methods pair each code with the text localized under "GlobalText."
 * plus the code, in the order Waiting, Reject, Approved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Accept_Status
    {
        public Hr_Employee_Accept_Status()
        {
        }
        /// <summary>
        /// Each code serves both as the stored value and as the suffix of its localization key.
        /// </summary>
        public static String Waiting = "Waiting";
        public static String Reject = "Reject";
        public static String Approved = "Approved";
        public static List<ItemCombobox> GetStatusAccept(GARRERIAMain ftsmain)
        {
            // Each item keeps the raw code as its value and shows localized text, so Waiting is
            // shown as the text for "GlobalText.Waiting".
            return new List<ItemCombobox> { new ItemCombobox(Waiting, ftsmain.MsgManager.Localize("GlobalText." + Waiting)), new ItemCombobox(Reject, ftsmain.MsgManager.Localize("GlobalText." + Reject)), new ItemCombobox(Approved, ftsmain.MsgManager.Localize("GlobalText." + Approved)) };
        }
        public static DataTable GetDmStatusAccept(GARRERIAMain ftsmain)
        {
            DataTable dt = new DataTable();
            dt.TableName = "Dm_Status_Accept";
            DataColumn column = dt.Columns.Add("Stt", typeof(String));
            DataColumn column1 = dt.Columns.Add("Ten_Hien_Thi", typeof(String));
            // With Stt as primary key, the codes must be distinct, or Rows.Add throws a
            // ConstraintException on the duplicate.
            dt.PrimaryKey = new DataColumn[1] { dt.Columns["Stt"] };
            dt.Rows.Add(Waiting, ftsmain.MsgManager.Localize("GlobalText." + Waiting));
            dt.Rows.Add(Reject, ftsmain.MsgManager.Localize("GlobalText." + Reject));
            dt.Rows.Add(Approved, ftsmain.MsgManager.Localize("GlobalText." + Approved));
            return dt;
        }
       
    }
}
