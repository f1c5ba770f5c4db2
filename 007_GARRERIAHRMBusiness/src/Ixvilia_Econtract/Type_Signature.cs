/*
 * Holds the code strings for the document kinds an e-signature can be associated with and for the
 * signature kinds. It turns them into selection lists: a combobox list for the document kinds and
 * a keyed table for the signature types.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace GARRERIA.HRMBusiness.Ixvilia_Econtract
{
    public class Type_Signature
    {
        public Type_Signature() { }
        public static string Hrm_Leave = "hrm_leave";
        public static string Hrm_Contract = "hrm_contract";
        /// <summary>
        /// The stored value is "tm_advance", not an hrm_ prefix like the others.
        /// </summary>
        public static string Hrm_Advance = "tm_advance";
        public static string Hrm_Pms = "hrm_pms";
        public static string Digital_Signature = "digital_signature";
        public static string OTP_Signature = "otp_signature";
        public static string CKS = "CKS";
        public static string OTP = "OTP";
        /// <summary>
        /// Returns four items, in the order leave, contract, advance, PMS, each labeled with text
        /// read from resources at call time; Digital_Signature, OTP_Signature, CKS and OTP are not
        /// in this list.
        /// </summary>
        public static List<ItemCombobox> GetItems(GARRERIAMain garreRiaMain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(Hrm_Leave,garreRiaMain.ResourceManager.GetString("HRM_BUSINESS_EC_ASSOCIATED_LEAVE") ),
                new ItemCombobox(Hrm_Contract,garreRiaMain.ResourceManager.GetString("HRM_BUSINESS_EC_ASSOCIATED_CONTRACT") ),
                new ItemCombobox(Hrm_Advance,garreRiaMain.ResourceManager.GetString("HRM_BUSINESS_EC_ASSOCIATED_ADVANCE") ),
                new ItemCombobox(Hrm_Pms,garreRiaMain.ResourceManager.GetString("HRM_BUSINESS_EC_ASSOCIATED_PMS") ),

            };
        }
        /// <summary>
        /// The table has a primary key on value and currently holds one row, for OTP_Signature.
        /// </summary>
        public static DataTable Type_Sign(GARRERIAMain garreRiaMain)
        {
            DataTable datatable = new DataTable("type_signature_table");
            DataColumn valueColumn = datatable.Columns.Add("value", typeof(string));
            DataColumn txt = datatable.Columns.Add("txt", typeof(string));
            datatable.PrimaryKey = new DataColumn[] { datatable.Columns["value"] };
            datatable.Rows.Add(new object[]
            {
                OTP_Signature,
                 garreRiaMain.ResourceManager.GetString("HRM_BUSINESS_CONFIG_SIGN_PFN"),
            });
            // Digital_Signature, CKS and OTP are not added here, so a lookup on them finds no row.
            return datatable;
        }
    }
}
