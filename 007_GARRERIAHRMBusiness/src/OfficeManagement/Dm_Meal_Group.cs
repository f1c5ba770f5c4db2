/*
 * Builds an in-memory lookup table with two meal groups. Each row pairs a fixed code with its
 * localized display name, and the table is keyed on the code column. Ofm_Meal_Fac adds the
 * returned table to its data set when no table named Ofm_Meal_Group is there yet.
 */
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Dm_Meal_Group
    {
        public Dm_Meal_Group()
        {
        }
        public static string CLIENT = "Client";
        public static string CBCNV = "CBCNV";
        public static DataTable GetDataTable(GARRERIAMain ftsmain)
        {
            DataTable mealGroupTable = new DataTable();
            mealGroupTable.TableName = "Ofm_Meal_Group";
            DataColumn column = mealGroupTable.Columns.Add("MealType", typeof(string));
            DataColumn column2 = mealGroupTable.Columns.Add("Name", typeof(string));
            DataRowCollection clientRows = mealGroupTable.Rows;
            object[] clientValues = new object[2];
            clientValues[0] = Dm_Meal_Group.CLIENT;
            // The resource key is the code plus "_KEY", so the first row looks up "Client_KEY" and
            // the second "CBCNV_KEY", both in the "TableCol" group.
            clientValues[1] = ftsmain.ResourceManager.GetLocalizedText(string.Format("{0}_KEY", Dm_Meal_Group.CLIENT), "TableCol");
            DataRow dr = clientRows.Add(clientValues);
            DataRowCollection cbcnvRows = mealGroupTable.Rows;
            object[] cbcnvValues = new object[2];
            cbcnvValues[0] = Dm_Meal_Group.CBCNV;
            cbcnvValues[1] = ftsmain.ResourceManager.GetLocalizedText(string.Format("{0}_KEY", Dm_Meal_Group.CBCNV), "TableCol");
            DataRow dr2 = cbcnvRows.Add(cbcnvValues);
            // AcceptChanges marks both rows as unchanged, so the table reads as loaded data rather
            // than two pending inserts.
            mealGroupTable.AcceptChanges();
            // The key is set after the rows are added; the two codes differ, so no duplicate-key
            // conflict arises.
            mealGroupTable.PrimaryKey = new DataColumn[]
            {
                mealGroupTable.Columns["MealType"]
            };
            return mealGroupTable;
        }
    }
}
