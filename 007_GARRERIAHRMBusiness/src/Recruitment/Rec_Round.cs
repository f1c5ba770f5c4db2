/*
 * Supplies the three recruitment round codes with localized labels: GetName turns one code into
 * display text through the message manager, and GetDataTable builds a key/value table of all three
 * codes using resource-manager texts.
 */
using System.Data;
using System.Linq;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Rec_Round
    {
        public Rec_Round()
        {

        }

        /// <summary>
        /// Codes are strings that serve as table keys and as the suffix GetName appends to the
        /// lookup key.
        /// </summary>
        public static string REVIEW_ROUND = "1";
        public static string TEST_ROUND = "2";
        public static string INTERVIEW_ROUND = "3";

        public static string GetName(GARRERIAMain garreRiaMain,string ID)
        {
            return garreRiaMain.MsgManager.Localize(string.Concat(BUSINESS_CONSTANT.ROUND, ID));
        }

        public static DataTable GetDataTable(GARRERIAMain garreRiaMain)
        {
            DataTable rounds = new DataTable(BUSINESS_CONSTANT.ROUND);
            // Replaces the name given to the constructor, so the table ends up named "Table".
            rounds.TableName = "Table";
            DataColumn keyColumn = rounds.Columns.Add(BUSINESS_CONSTANT.KEY, typeof(string));
            DataColumn dataColumn1 = rounds.Columns.Add(BUSINESS_CONSTANT.VALUE, typeof(string));

            rounds.Rows.Add(REVIEW_ROUND, garreRiaMain.ResourceManager.GetLocalizedText(REVIEW_ROUND, BUSINESS_CONSTANT.ROUND));
            rounds.Rows.Add(TEST_ROUND, garreRiaMain.ResourceManager.GetLocalizedText(TEST_ROUND, BUSINESS_CONSTANT.ROUND));
            rounds.Rows.Add(INTERVIEW_ROUND, garreRiaMain.ResourceManager.GetLocalizedText(INTERVIEW_ROUND, BUSINESS_CONSTANT.ROUND));

            // Marks the added rows unchanged, so they don't count as pending edits.
            rounds.AcceptChanges();
            rounds.PrimaryKey = new DataColumn[] { rounds.Columns[BUSINESS_CONSTANT.ID] };
            return rounds;
        }
    }
}
