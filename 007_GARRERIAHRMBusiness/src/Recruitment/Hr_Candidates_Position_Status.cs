/*
 * Holds the status codes for candidate positions and mobile carriers, and builds localized option
 * lists and a lookup table from them. Most status codes carry a leading "!", and each builder
 * strips the first character with Substring(1) to get the text it passes for localization. The
 * builders pick different subsets: the table includes Finish but not Working, and
 * GetFullStatusPosition includes Working but not Finish. Every member is static, so the instance
 * constructor is never needed to use them.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Hr_Candidates_Position_Status
    {
        public Hr_Candidates_Position_Status()
        {

        }
        /// <summary>
        /// These are public static fields, not constants, so any code can reassign them and change
        /// the values the builders below produce.
        /// </summary>
        public static string New = "!New";
        public static string Accepted = "!Accepted";
        public static string Not_Accepted = "!Not Accepted";
        public static string Wait = "!Wait";
        public static string Waiting = "Waiting";
        public static string Not_Working = "!Not Working";
        public static string Working = "!Working";
        public static string Finish = "Finish";
        public static string VIETTEL = "VIETTEL";
        public static string VINA = "VINA";
        public static string KHAC = "KHAC";
        /// <summary>
        /// Gives five options in a fixed order, from New to Not_Working, with display text from
        /// MsgManager.Localize.
        /// </summary>
        public static List<ItemCombobox> GetStatusPosition(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(New, ftsmain.MsgManager.Localize(New.Substring(1))),
                new ItemCombobox(Accepted, ftsmain.MsgManager.Localize(Accepted.Substring(1))),
                new ItemCombobox(Not_Accepted, ftsmain.MsgManager.Localize(Not_Accepted.Substring(1))),
                new ItemCombobox(Wait, ftsmain.MsgManager.Localize(Wait.Substring(1))),
                new ItemCombobox(Not_Working, ftsmain.MsgManager.Localize(Not_Working.Substring(1)))
            };
        }
        /// <summary>
        /// Builds a "valuelist" table of value and description pairs, with descriptions from
        /// ResourceManager in the "Global" group, and six rows in a fixed order.
        /// </summary>
        public static DataTable GetStatusTable(GARRERIAMain ftsmain)
        {
            DataTable table = new DataTable();
            table.TableName = "valuelist";
            DataColumn column = table.Columns.Add("value", typeof(string));
            DataColumn column1 = table.Columns.Add("description", typeof(string));

            // Each block gets the same Rows collection again and adds one two-item row, with the
            // code at index 0 and the text at index 1.
            DataRowCollection datarows = table.Rows;
            object[] datarow1 = new object[2];
            datarow1[0] = New;
            datarow1[1] = ftsmain.ResourceManager.GetLocalizedText(Hr_Candidates_Position_Status.New.Substring(1), "Global");
            DataRow row1 = datarows.Add(datarow1);
            DataRowCollection datarows1 = table.Rows;
            object[] datarow2 = new object[2];
            datarow2[0] = Accepted;
            datarow2[1] = ftsmain.ResourceManager.GetLocalizedText(Hr_Candidates_Position_Status.Accepted.Substring(1), "Global");
            DataRow row2 = datarows1.Add(datarow2);
            DataRowCollection datarows2 = table.Rows;
            object[] datarow3 = new object[2];
            datarow3[0] = Not_Accepted;
            datarow3[1] = ftsmain.ResourceManager.GetLocalizedText(Hr_Candidates_Position_Status.Not_Accepted.Substring(1), "Global");
            DataRow row3 = datarows2.Add(datarow3);
            DataRowCollection datarows3 = table.Rows;
            object[] datarow4 = new object[2];
            datarow4[0] = Wait;
            datarow4[1] = ftsmain.ResourceManager.GetLocalizedText(Hr_Candidates_Position_Status.Wait.Substring(1), "Global");
            DataRow row4 = datarows3.Add(datarow4);

            DataRowCollection datarows4 = table.Rows;
            object[] datarow5 = new object[2];
            datarow5[0] = Not_Working;
            datarow5[1] = ftsmain.ResourceManager.GetLocalizedText(Hr_Candidates_Position_Status.Not_Working.Substring(1), "Global");
            DataRow row5 = datarows4.Add(datarow5);

            DataRowCollection datarows5 = table.Rows;
            object[] datarow6 = new object[2];
            datarow6[0] = Finish;
            datarow6[1] = ftsmain.ResourceManager.GetLocalizedText(Hr_Candidates_Position_Status.Finish.Substring(1), "Global");
            DataRow row6 = datarows5.Add(datarow6);

            // AcceptChanges marks every row as Unchanged, so the table does not report them as
            // pending additions.
            table.AcceptChanges();

            // Making value the primary key makes the codes unique and lets callers find a row by
            // code with Rows.Find.
            table.PrimaryKey = new DataColumn[] { table.Columns["value"] };

            return table;
        }
        /// <summary>
        /// Offers only the Accepted and Not_Accepted pair for approval choices.
        /// </summary>
        public static List<ItemCombobox> GetStatuApprove_Contract(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(Accepted, ftsmain.MsgManager.Localize(Accepted.Substring(1))),
                new ItemCombobox(Not_Accepted, ftsmain.MsgManager.Localize(Not_Accepted.Substring(1)))
            };
        }
        /// <summary>
        /// Extends GetStatusPosition with Working; that entry takes its text from ResourceManager
        /// in "Global" instead of MsgManager.
        /// </summary>
        public static List<ItemCombobox> GetFullStatusPosition(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                 new ItemCombobox(New, ftsmain.MsgManager.Localize(New.Substring(1))),
                new ItemCombobox(Accepted, ftsmain.MsgManager.Localize(Accepted.Substring(1))),
                new ItemCombobox(Not_Accepted, ftsmain.MsgManager.Localize(Not_Accepted.Substring(1))),
                new ItemCombobox(Wait, ftsmain.MsgManager.Localize(Wait.Substring(1))),
                new ItemCombobox(Not_Working , ftsmain.MsgManager.Localize(Not_Working.Substring(1))),
                new ItemCombobox(Working , ftsmain.ResourceManager.GetLocalizedText(Hr_Candidates_Position_Status.Working.Substring(1), "Global"))
            };
        }
        /// <summary>
        /// Enum nhà mạng
        /// </summary>
        /// <param name="ftsmain"> instance tool</param>
        /// <returns>Table nhà mạng </returns>
        public static List<ItemCombobox> GetMobiphone_Type(GARRERIAMain ftsmain)
        {
            // The carrier codes have no "!" prefix, and each is shown as its own code without
            // localization.
            return new List<ItemCombobox>
            {
                new ItemCombobox(VIETTEL,"VIETTEL"),
                new ItemCombobox(VINA,"VINA"),
                new ItemCombobox(KHAC,"KHAC")
            };
        }
    }
}
