/*
 * Defines job plan type codes and builds a localized lookup table from six of them for selection
 * lists. Each row pairs a code with text looked up under the material-resource prefix plus the
 * code, with the code as default. The confirmation and actual-installation codes are declared but
 * never placed in the table, so JOB_PLAN_TYPE cannot be used to list them.
 */
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public static class Job_Plan_Type
    {
        public static string MATERIAL = "MATERIAL";
        public static string INSTALLATION = "INSTALLATION";
        public static string INSTALLATION_ONSITE = "INSTALLATION_ONSITE";
        public static string TRANSFER = "TRANSFER";
        public static string DELIVERY = "DELIVERY";
        public static string DELIVERY_ACCESSORIES = "DELIVERY_ACCESSORIES";
        /// <summary>
        /// None of the codes from here to the end of the list appears in the table built below.
        /// </summary>
        public static string CONFIRM_MATERIAL = "CONFIRM_MATERIAL";
        public static string CONFIRM_INSTALLATION = "CONFIRM_INSTALLATION";
        public static string ACTUAL_INSTALLATION_ONSITE = "ACTUAL_INSTALLATION_ONSITE";
        public static string CONFIRM_TRANSFER = "CONFIRM_TRANSFER";
        public static string CONFIRM_CONTRACTOR_TRANSFER = "CONFIRM_CONTRACTOR_TRANSFER";
        public static string CONFIRM_INTERNAL_TRANSFER = "CONFIRM_INTERNAL_TRANSFER";
        public static string CONFIRM_MATERIAL_PAYMENT = "CONFIRM_MATERIAL_PAYMENT";
        public static string CONFIRM_INSTALLATION_PAYMENT = "CONFIRM_INSTALLATION_PAYMENT";
        public static string CONFIRM_TRANSFER_PAYMENT = "CONFIRM_TRANSFER_PAYMENT";
        /// <summary>
        /// Rows are added in display order, with the delivery codes first rather than in field
        /// order.
        /// </summary>
        public static DataTable JOB_PLAN_TYPE(GARRERIAMain garreriaMain)
        {
            DataTable myDataTable = new DataTable();
            myDataTable.TableName = "Types";

            DataColumn dataColumnListViewMain = myDataTable.Columns.Add("ID", typeof(System.String));
            DataColumn dataColumnBusinessMain = myDataTable.Columns.Add("Value", typeof(System.String));

            myDataTable.Rows.Add(new object[] { DELIVERY, garreriaMain.ResourceManager.GetLocalizedText(garreriaControlConstant.MATERIAL_RESOURCE + DELIVERY, DELIVERY) });
            myDataTable.Rows.Add(new object[] { DELIVERY_ACCESSORIES, garreriaMain.ResourceManager.GetLocalizedText(garreriaControlConstant.MATERIAL_RESOURCE + DELIVERY_ACCESSORIES, DELIVERY_ACCESSORIES) });
            myDataTable.Rows.Add(new object[] { MATERIAL, garreriaMain.ResourceManager.GetLocalizedText(garreriaControlConstant.MATERIAL_RESOURCE + MATERIAL, MATERIAL) });
            myDataTable.Rows.Add(new object[] { INSTALLATION, garreriaMain.ResourceManager.GetLocalizedText(garreriaControlConstant.MATERIAL_RESOURCE + INSTALLATION, INSTALLATION) });
            myDataTable.Rows.Add(new object[] { INSTALLATION_ONSITE, garreriaMain.ResourceManager.GetLocalizedText(garreriaControlConstant.MATERIAL_RESOURCE + INSTALLATION_ONSITE, INSTALLATION_ONSITE) });
            myDataTable.Rows.Add(new object[] { TRANSFER, garreriaMain.ResourceManager.GetLocalizedText(garreriaControlConstant.MATERIAL_RESOURCE + TRANSFER, TRANSFER) });

            // Committing the rows before the key is set leaves them unchanged; setting the ID key
            // afterwards checks the six existing codes, so a duplicate or null ID would make the
            // assignment throw.
            myDataTable.AcceptChanges();
            DataTable dataTableMain = myDataTable;
            dataTableMain.PrimaryKey = new DataColumn[] { myDataTable.Columns["ID"] };

            return myDataTable;
        }
    }
}
