/*
 * Supplies three fixed contract-type labels in two shapes: a keyed DataTable and a list of
 * ItemCombobox entries. Both are built fresh on each call from the current values of the three
 * static fields, in the same order, and each label serves as both code and name.
 */
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TR
{
    public static class MF_Contract_Type
    {
        public static string Primary = "Thỏa thuận nguyên tắc";
        public static string Secondary = "Tiêu chuẩn ngành";
        public static string Other = "Khác";
        public static System.Data.DataTable GetMFContractTypeTable()
        {
            var result = new System.Data.DataTable("MFContractType");
            var column = result.Columns.Add("Code", typeof(string));
            var column2 = result.Columns.Add("Name", typeof(string));

            // Code is the key, so if two of the fields hold equal strings, the second Rows.Add
            // throws ConstraintException.
            result.PrimaryKey = new[] { result.Columns["Code"] };
            var dr = result.NewRow();
            dr = result.Rows.Add(new object[] { Primary, Primary });
            dr = result.Rows.Add(new object[] { Secondary, Secondary });
            dr = result.Rows.Add(new object[] { Other, Other });
            result.AcceptChanges();
            return result;

        }

        public static List<ItemCombobox> GetMFContractTypeList()
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(Primary,Primary),
                new ItemCombobox(Secondary,Secondary),
                new ItemCombobox(Other,Other)
            };
        }
    }
}
