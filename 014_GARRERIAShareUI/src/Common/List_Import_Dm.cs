/*
 * Builds the list of import choices shown in a combo box and opens the matching import form for a
 * chosen choice. GetImportList pairs each key constant with a localized caption, looked up under
 * "IMPORT_" plus the key. ExecuteImport switches on the same key strings to create and show a form
 * bound to the given main object. The key taken from a selected item is what ExecuteImport
 * expects, so the constants and the case labels must stay identical.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;


namespace GARRERIA.ShareUI.Common
{
    public class List_Import_Dm
    {
        /// <summary>
        /// These keys serve both as the values stored in each combo item and as the case labels
        /// ExecuteImport matches, so renaming one without the other leaves that choice doing
        /// nothing.
        /// </summary>
        public static string DM_VEHICLE = "DM_VEHICLE";
        public static string DM_ROUTE = "DM_ROUTE";
        public static string DM_ROUTE_POINT = "DM_ROUTE_POINT";
        public static string DM_PR_DETAIL = "DM_PR_DETAIL";
        public static string DM_CURRENCY = "DM_CURRENCY";
        public static string DM_PRINTS = "DM_PRINTS";
        public static string DM_ACCOUNT = "DM_ACCOUNT";
        public static string DM_ITEM = "DM_ITEM";
        public static string DM_ORGANIZATION = "DM_ORGANIZATION";


        public static List<ItemCombobox> GetImportList(GARRERIAMain ftsmain)
        {
            // The caption for DM_ROUTE, for example, comes from the message key IMPORT_DM_ROUTE.
            return new List<ItemCombobox>()
            {
                new ItemCombobox(DM_VEHICLE,ftsmain.MsgManager.Localize("IMPORT_"+DM_VEHICLE)),
                new ItemCombobox(DM_ROUTE,ftsmain.MsgManager.Localize("IMPORT_"+DM_ROUTE)),
                new ItemCombobox(DM_ROUTE_POINT,ftsmain.MsgManager.Localize("IMPORT_"+DM_ROUTE_POINT)),
                new ItemCombobox(DM_PR_DETAIL,ftsmain.MsgManager.Localize("IMPORT_"+DM_PR_DETAIL)),
                new ItemCombobox(DM_PRINTS,ftsmain.MsgManager.Localize("IMPORT_"+DM_PRINTS)),
                new ItemCombobox(DM_ACCOUNT,ftsmain.MsgManager.Localize("IMPORT_"+DM_ACCOUNT)),
                new ItemCombobox(DM_ITEM,ftsmain.MsgManager.Localize("IMPORT_"+DM_ITEM)),
                new ItemCombobox(DM_ORGANIZATION,ftsmain.MsgManager.Localize("IMPORT_"+DM_ORGANIZATION))
            };
        }

        public static void ExecuteImport(GARRERIAMain GARRERIAMain, string import_id)
        {
            // An id with no matching case, including null, falls through the switch and opens
            // nothing.
            switch (import_id)
            {
                case "DM_VEHICLE":
                    new Frm_ImportDm_Vehicle(GARRERIAMain).Show();
                    break;
                case "DM_ROUTE":
                    new FrmImport_Dm_Route(GARRERIAMain).Show();
                    break;
                case "DM_ROUTE_POINT":
                    new FrmImportDm_Route_Point(GARRERIAMain).Show();
                    break;
                case "DM_PR_DETAIL":
                    new FrmImportsDm_Pr_Detail(GARRERIAMain).Show();
                    break;
                case "DM_CURRENCY":
                    new Frm_ImportDm_Currency(GARRERIAMain).Show();
                    break;
                case "DM_PRINTS":
                    new Frm_ImportDm_Prints(GARRERIAMain).Show();
                    break;
                case "DM_ACCOUNT":
                    new FrmImportDm_Account(GARRERIAMain).Show();
                    break;
                case "DM_ITEM":
                    new FrmImportDm_Item(GARRERIAMain).Show();
                    break;
                case "DM_ORGANIZATION":
                    new FrmImportDm_Organization(GARRERIAMain).Show();
                    break;
            }
        }

    }
}
