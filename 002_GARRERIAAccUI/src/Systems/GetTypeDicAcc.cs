/*
 * Maps a table name, in any letter case, to the form type that shows its list, edit list or edit
 * detail view. Accounting names are handled here, and every other name is passed to the shared
 * GetTypeDic lookup of the same kind.
 */
using System;

namespace GARRERIA.AccUI.Systems
{
    public class GetTypeDicAcc
    {
        /// <summary>
        /// Get List
        /// </summary>
        public static Type GetTypeList(string tablename)
        {

            switch (tablename.ToLower())
            {
                case "dm_reference_no": return typeof(AccUI.Sale.FrmDm_Reference_No_List);
                case "dm_lot_no": return typeof(Sale.FrmDm_Lot_No_List);
                // These five account variants all resolve to the list form for dm_account; since
                // that name has no case here, the recursive call ends in the shared lookup.
                case "dm_bank_account":
                case "dm_cash_account":
                case "dm_cash_bank_account":
                case "dm_detail_account":
                case "dm_parent_account":
                    return GetTypeList("dm_account");
                case "closing_entry": return typeof(Ledger.FrmClosingEntry);
                case "cost_application": return typeof(Cost.FrmCost_Application_List);
                case "contract": return typeof(GARRERIA.AccUI.Contracts.FrmContract_List);
                case "dm_sbo": return typeof(GARRERIA.AccUI.Sale.FrmDm_SBO_List);
                case "dm_so": return typeof(GARRERIA.AccUI.Sale.FrmDm_SO_List);
                case "dm_sii": return typeof(GARRERIA.AccUI.Sale.FrmDm_SII_List);
                case "dm_po": return typeof(GARRERIA.AccUI.Sale.FrmDm_PO_List);
                case "transaction_register": return typeof(Ledger.FrmTransaction_Register_List);
                case "dm_tran_no": return typeof(GARRERIA.ShareUI.Acc.FrmDm_Tran_No_List);
                case "dm_asset_part": return typeof(GARRERIA.ShareUI.Acc.FrmDm_Asset_Part_List);
                // Names not matched above, including dm_account, are resolved by the shared
                // lookup.
                default: return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
            }
        }

        /// <summary>
        /// Get Edit List
        /// </summary>
        public static Type GetTypeEditList(string tablename)
        {
            // Only two names are handled here; the rest fall to the shared edit-list lookup.
            switch (tablename.ToLower())
            {
                case "cost_application": return typeof(Cost.FrmCost_Application_EditList);
                case "purchase_price": return typeof(Purchase.FrmPurchase_Price_EditList);
                default: return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
            }
        }

        /// <summary>
        /// Get Edit Detail Form
        /// </summary>
        public static Type GetTypeEditDetail(string tablename)
        {
            // The three names here take precedence over the shared edit-detail lookup;
            // closing_entry and transaction_register also have list forms above.
            switch (tablename.ToLower())
            {
                case "closing_entry": return typeof(Ledger.FrmClosingEntry_EditDetail);
                case "cost_application": return typeof(Cost.FrmCost_Application_EditDetail);
                case "transaction_register": return typeof(Ledger.FrmTransaction_Register_EditDetail);

                default: return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
            }
        }
    }
}
