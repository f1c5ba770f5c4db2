/*
 * Builds a fixed five-row table of organization account categories in memory, with each row's
 * OrgID doubling as its lookup key.
 */
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using DevExpress.Xpo;

namespace GARRERIA.HRMBusiness.ASM
{
    public class As_Assets_Organization
    {
        /// <summary>
        /// These static strings supply the OrgID key values, and each currently matches its row's
        /// OrgName text.
        /// </summary>
        private static string sCasualAcctName = "CasualAcctName";
        private static string sPersonalAcctName = "PersonalAcctName";
        private static string sCooperationAcctName = "CooperationAcctName";
        private static string sBussinessAcctName = "BussinessAcctName";
        private static string sOtherOrgName = "OtherAcctName";

        public static DataTable GetOrganizationAssets(GARRERIAMain ftsmain)
        {
            DataTable dtbl = new DataTable();
            dtbl.TableName = "OrganizationAssets";
            dtbl.Columns.Add("OrgID", typeof(string));
            dtbl.Columns.Add("OrgName", typeof(string));

            dtbl.Rows.Add(new object[] { sCasualAcctName, "CasualAcctName" });
            dtbl.Rows.Add(new object[] { sPersonalAcctName, "PersonalAcctName" });
            dtbl.Rows.Add(new object[] { sCooperationAcctName, "CooperationAcctName" });
            dtbl.Rows.Add(new object[] { sBussinessAcctName, "BussinessAcctName" });
            dtbl.Rows.Add(new object[] { sOtherOrgName, "OtherAcctName" });
            // Marks the added rows as Unchanged, so callers checking for changes see none pending.
            dtbl.AcceptChanges();
            // The key is assigned after the rows are filled, so the five OrgID values must stay
            // distinct or this assignment throws.
            dtbl.PrimaryKey = new DataColumn[] { dtbl.Columns["OrgID"] };
            return dtbl;
        }
    }
}
