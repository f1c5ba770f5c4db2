/*
 * Builds a two-column lookup table of four fixed sign-view codes paired with their localized
 * labels, keyed by code. Labels are resolved through the message manager using a "LBL_" prefix on
 * each code.
 */
using GARRERIA.Base.Systems;
using System;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    public  class SignViewOptions
    {
        public SignViewOptions()
        {
        }
        public static string MAN_OK_EMP_OK = "MAN_OK_EMP_OK";
        public static string MAN_WAIT_EMP_OK = "MAN_WAIT_EMP_OK";
        public static string MAN_EMP_WAIT = "MAN_EMP_WAIT";
        public static string MAIN_EMP_ALL = "MAIN_EMP_ALL";

        /// <summary>
        /// Uses the same "LBL_" key scheme as the rows in GetDataTable, so passing MAN_EMP_WAIT
        /// localizes "LBL_MAN_EMP_WAIT" and gives that row's NAME.
        /// </summary>
        public static string GetName(GARRERIAMain ftsmain, string ID)
        {
            return ftsmain.MsgManager.Localize("LBL_" + ID);
        }
        public static System.Data.DataTable GetDataTable(GARRERIAMain ftsmain)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.TableName = "LOAIXACNHAN";
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("NAME", typeof(string));


            dt.Rows.Add(new Object[] { MAN_OK_EMP_OK, ftsmain.MsgManager.Localize("LBL_" + MAN_OK_EMP_OK) });
            dt.Rows.Add(new Object[] { MAN_WAIT_EMP_OK, ftsmain.MsgManager.Localize("LBL_" + MAN_WAIT_EMP_OK) });
            dt.Rows.Add(new Object[] { MAN_EMP_WAIT, ftsmain.MsgManager.Localize("LBL_" + MAN_EMP_WAIT) });

            dt.Rows.Add(new Object[] { MAIN_EMP_ALL, ftsmain.MsgManager.Localize("LBL_" + MAIN_EMP_ALL) });

            // Marks the four added rows as unchanged, so they do not show as pending additions.
            dt.AcceptChanges();
            // Keying on ID lets Rows.Find look up a row by its code and rejects any later row with
            // a duplicate ID.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["ID"] };
            return dt;
        }
    }
}
