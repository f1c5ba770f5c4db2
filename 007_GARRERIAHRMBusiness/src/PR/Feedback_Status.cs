/*
 * Defines two fixed feedback status identifiers and gives them localized display names, either one
 * at a time or as a two-row lookup table keyed by ID. Each name comes from the message manager
 * under a key made by appending the identifier to FEEDBACK_STATUS with no separator.
 */
using System;




using GARRERIA.Base.Systems;

using System.Data;



namespace GARRERIA.HRMBusiness.PR

{
    public class Feedback_Status

    {

        public static string Wait = "FF114F26-0DAD-4B88-8BE3-7D881ADED355";

        public static string Finish = "9FE688C0-BD24-433A-9502-DDB56A70A136";



        public static string GetName(GARRERIAMain ftsmain, string ID)

        {

            // For Wait the key is "FEEDBACK_STATUSFF114F26-0DAD-4B88-8BE3-7D881ADED355".
            return ftsmain.MsgManager.Localize(string.Concat("FEEDBACK_STATUS", ID));

        }



        public static DataTable GetDataTable(GARRERIAMain ftsmain)

        {

            DataTable data = new DataTable();



            data.TableName = "FEEDBACK_STATUS";



            DataColumn dc_id = data.Columns.Add("ID", typeof(String));

            DataColumn dc_name = data.Columns.Add("Name", typeof(String));



            DataRow drid1 = data.Rows.Add(new object[] { Wait, ftsmain.MsgManager.Localize(string.Concat("FEEDBACK_STATUS", Wait)) });
            DataRow drid2 = data.Rows.Add(new object[] { Finish, ftsmain.MsgManager.Localize(string.Concat("FEEDBACK_STATUS", Finish)) });

            // Accepting changes before the key is set leaves both rows unchanged, so the table
            // carries no pending inserts.
            data.AcceptChanges();



            data.PrimaryKey = new DataColumn[] { data.Columns["ID"] };



            return data;
        }

    }

}
