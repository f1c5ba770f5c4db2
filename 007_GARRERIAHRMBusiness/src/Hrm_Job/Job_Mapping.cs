/*
 * Supplies five fixed code strings with their localized display text, either as a whole two-column
 * table for binding or one code at a time. Both methods build the resource key as the
 * management-resource prefix followed by the code and pass the code itself as the default text, so
 * the two give the same text for the same code.
 */
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Text;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public static class Job_Mapping
    {
        public static String KD = "KD";
        public static String TK = "TK";
        public static String SX = "SX";
        public static String GS = "GS";
        public static String QS = "QS";
        /// <summary>
        /// Returns a new table named Tables on each call; because ID becomes the primary key before
        /// any row is added, adding a repeated code would raise a constraint error.
        /// </summary>
        public static DataTable JOB_MAPPING(GARRERIAMain garreriaMain)
        {
            DataTable myDataTable = new DataTable();
            myDataTable.TableName = "Tables";

            DataColumn dataColumnListViewMain = myDataTable.Columns.Add("ID", typeof(System.String));
            DataColumn dataColumnBusinessMain = myDataTable.Columns.Add("Value", typeof(System.String));
            DataTable dataTableMain = myDataTable;
            dataTableMain.PrimaryKey = new DataColumn[] { myDataTable.Columns["ID"] };

            myDataTable.Rows.Add(new Object[] { KD, garreriaMain.ResourceManager.GetLocalizedText(garreriaControlConstant.MANAGEMENT_RESOURCE + KD, KD) });
            myDataTable.Rows.Add(new Object[] { TK, garreriaMain.ResourceManager.GetLocalizedText(garreriaControlConstant.MANAGEMENT_RESOURCE + TK, TK) });
            myDataTable.Rows.Add(new Object[] { SX, garreriaMain.ResourceManager.GetLocalizedText(garreriaControlConstant.MANAGEMENT_RESOURCE + SX, SX) });
            myDataTable.Rows.Add(new Object[] { GS, garreriaMain.ResourceManager.GetLocalizedText(garreriaControlConstant.MANAGEMENT_RESOURCE + GS, GS) });
            myDataTable.Rows.Add(new Object[] { QS, garreriaMain.ResourceManager.GetLocalizedText(garreriaControlConstant.MANAGEMENT_RESOURCE + QS, QS) });

            // Marks the five rows as unchanged so later change tracking starts clean.
            myDataTable.AcceptChanges();

            return myDataTable;
        }
        /// <summary>
        /// Every branch, including the final one for codes outside the five, forms the same key;
        /// for example, ID SX looks up the prefix plus SX with SX as default, and a null ID looks
        /// up the bare prefix.
        /// </summary>
        public static String GetName(GARRERIAMain garreriaMain, String ID)
        {
            if (ID == KD) return garreriaMain.ResourceManager.GetLocalizedText(garreriaControlConstant.MANAGEMENT_RESOURCE + KD, KD);
            else if (ID == TK) return garreriaMain.ResourceManager.GetLocalizedText(garreriaControlConstant.MANAGEMENT_RESOURCE + TK, TK);
            else if (ID == SX) return garreriaMain.ResourceManager.GetLocalizedText(garreriaControlConstant.MANAGEMENT_RESOURCE + SX, SX);
            else if (ID == GS) return garreriaMain.ResourceManager.GetLocalizedText(garreriaControlConstant.MANAGEMENT_RESOURCE + GS, GS);
            else if (ID == QS) return garreriaMain.ResourceManager.GetLocalizedText(garreriaControlConstant.MANAGEMENT_RESOURCE + QS, QS);
            else return garreriaMain.ResourceManager.GetLocalizedText(garreriaControlConstant.MANAGEMENT_RESOURCE + ID, ID);
        }
    }
}
