/*
 * Holds the two default feedback type identifiers, TK and PK, and gives them localized names. Each
 * name comes from the message manager under a key made by appending the identifier to
 * FEEDBACK_TYPE.
 */
using System;




using GARRERIA.Base.Systems;

using System.Data;



namespace GARRERIA.HRMBusiness.PR

{
    public class Feedback_Type

    {
        //default type feedback

        public static string TK = "6DD935E6-8BC0-46BB-BF93-AABA3FFEF69F";

        public static string PK = "C175FE56-C80E-49CB-91F4-59F94168FEE9";



        public static string GetName(GARRERIAMain ftsmain, string ID)

        {

            return ftsmain.MsgManager.Localize(string.Concat("FEEDBACK_TYPE", ID));

        }



        public static DataTable GetDataTable(GARRERIAMain ftsmain)

        {

            DataTable data = new DataTable();



            data.TableName = "FEEDBACK_TYPE";



            DataColumn dc_id = data.Columns.Add("ID", typeof(String));

            DataColumn dc_name = data.Columns.Add("Name", typeof(String));



            // Rows use the same key rule as GetName, so the table and single lookups show the same
            // text.
            DataRow drid1 = data.Rows.Add(new object[] { TK, ftsmain.MsgManager.Localize(string.Concat("FEEDBACK_TYPE", TK)) });
            DataRow drid2 = data.Rows.Add(new object[] { PK, ftsmain.MsgManager.Localize(string.Concat("FEEDBACK_TYPE", PK)) });

            data.AcceptChanges();



            // With ID as the primary key, callers can look up a row by identifier.
            data.PrimaryKey = new DataColumn[] { data.Columns["ID"] };



            return data;
        }

    }

}
