/*
 * Supplies fixed test-form codes in two forms: a two-row lookup DataTable keyed by ID, and a JSON
 * object. Both list only the test and examination codes.
 */
using GARRERIA.Base.Systems;
using Newtonsoft.Json.Linq;
using System.Data;

namespace GARRERIA.HRMBusiness.Question {
    public static class Qs_Test_Form {
        public static string TEST = "test";
        public static string TRIAL = "trial";
        public static string EXAM = "examination";
        public static System.Data.DataTable GetDataTable(GARRERIAMain garreriaMain) {
            DataTable dt = new System.Data.DataTable();
            dt.TableName = "_DM_QUESTION_GROUP";
            DataColumn idColumn = dt.Columns.Add("ID", typeof(string));
            DataColumn nameColumn = dt.Columns.Add("NAME", typeof(string));
            dt.PrimaryKey = new DataColumn[] { dt.Columns["ID"] };
            // Names come from localized resources keyed QS_TEST_FORM_ plus the id, for example
            // QS_TEST_FORM_test, with the English word passed as the second argument.
            dt.Rows.Add(TEST, garreriaMain.ResourceManager.GetLocalizedText("QS_TEST_FORM_" + TEST, "Test"));
            dt.Rows.Add(EXAM, garreriaMain.ResourceManager.GetLocalizedText("QS_TEST_FORM_" + EXAM, "Examination"));
            // AcceptChanges leaves both rows in the Unchanged state.
            dt.AcceptChanges();
            return dt;
        }

        public static JObject GetJObject() {
            JObject group = new JObject();
            JObject items = new JObject();
            // The JSON keys are literal strings while the values read the static fields, so
            // reassigning TEST changes only the value.
            items.Add("test", TEST);
            items.Add("examination", EXAM);
            group["_DM_QUESTION_GROUP"] = items;
            return group;
        }
    }
}
