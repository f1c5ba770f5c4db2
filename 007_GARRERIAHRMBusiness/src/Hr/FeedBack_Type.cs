/*
 * Defines the feedback type codes and their display names. GetName localizes one code through the
 * message manager, while GetDataTable builds a lookup table keyed by code through the resource
 * manager with fixed fallback text.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;


namespace GARRERIA.HRMBusiness.HR
{
    public class FeedBack_Type
    {
        public FeedBack_Type() { }
        public static string QUESTION = "KN";
        public static string FEEDBACK = "PH";
        public static string DIFFERENT = "DI";
        public static string GetName(GARRERIAMain garreRiaMain, string ID)
        {
            // Unlike GetDataTable, this goes through MsgManager.Localize with no fallback
            // argument, so its result for a code can differ from the NAME column built below.
            return garreRiaMain.MsgManager.Localize("GARRERIA.HRMBusiness.HR.FeedBack_Type." + ID);

        }

        public static DataTable GetDataTable(GARRERIAMain garreRiaMain)
        {
            DataTable table = new DataTable();
            table.TableName = "HR_FEEDBACK_TYPE";
            var columnTranId = table.Columns.Add("TID", typeof(System.String));
            var columnName = table.Columns.Add("NAME", typeof(System.String));
            // Each row pairs a code with its localized name; the second argument is the Vietnamese
            // text used when no translation is found.
            table.Rows.Add(new object[] { QUESTION, garreRiaMain.ResourceManager.GetLocalizedText("GARRERIA.HRMBusiness.HR.FeedBack_Type." + QUESTION, "Kiến nghị") });
            table.Rows.Add(new object[] { FEEDBACK, garreRiaMain.ResourceManager.GetLocalizedText("GARRERIA.HRMBusiness.HR.FeedBack_Type." + FEEDBACK, "Phản hồi") });
            table.Rows.Add(new object[] { DIFFERENT, garreRiaMain.ResourceManager.GetLocalizedText("GARRERIA.HRMBusiness.HR.FeedBack_Type." + DIFFERENT, "Khác") });
            // Rows are committed before the key is set, so the returned table has no pending
            // changes and supports Rows.Find on TID.
            table.AcceptChanges();
            table.PrimaryKey = new[] { table.Columns["TID"] };
            return table;
        }
    }
}
