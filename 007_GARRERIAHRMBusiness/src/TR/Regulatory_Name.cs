/*
 * Supplies the regulator codes SSC, MOF and OTHER as a keyed DataTable or an ItemCombobox list.
 * Both read the public static fields at call time, so an assignment to one of them changes every
 * later table and list.
 */
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TR
{
    public static class Regulatory_Name
    {
        public static string SSC = "SSC";
        public static string MOF = "MOF";
        public static string OTHER = "OTHER";
        public static System.Data.DataTable GetRegulatory_NameTable()
        {
            var result = new System.Data.DataTable("Regulatory_Name");
            var column = result.Columns.Add("Code", typeof(string));
            var column2 = result.Columns.Add("Name", typeof(string));

            result.PrimaryKey = new[] { result.Columns["Code"] };
            var dr = result.NewRow();
            dr = result.Rows.Add(new object[] { SSC, SSC });
            dr = result.Rows.Add(new object[] { MOF, MOF });
            dr = result.Rows.Add(new object[] { OTHER, OTHER });
            // AcceptChanges marks the three rows Unchanged, so GetChanges on the returned table
            // yields nothing until the caller edits it.
            result.AcceptChanges();
            return result;

        }

        public static List<ItemCombobox> GetRegulatory_NameList()
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(SSC,SSC),
                new ItemCombobox(MOF,MOF),
                new ItemCombobox(OTHER,OTHER)
            };
        }
    }
}
