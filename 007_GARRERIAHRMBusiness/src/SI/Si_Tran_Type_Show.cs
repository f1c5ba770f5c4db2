/*
 * Offers the INCREASE and REDUCTION transaction type codes in two shapes, a combobox item list and
 * a two-column DataTable named InsTran. Both pair each code with display text, but the list and
 * the table build their localization keys from different prefixes.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.SI
{
    public class Si_Tran_Type_Show
    {
        public Si_Tran_Type_Show()
        {
        }

        public static string INCREASE = "INCREASE";
        public static string REDUCTION = "REDUCTION";

        public static List<ItemCombobox> GetAllTranType_ShowList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox (INCREASE, ftsmain.ResourceManager.GetLocalizedText ("RSTRANTYPESHOW" + INCREASE, INCREASE)),
                new ItemCombobox (REDUCTION, ftsmain.MsgManager.Localize ("RSTRANTYPESHOW" + REDUCTION))
            };
        }

        public static DataTable LoadInsTranType(GARRERIAMain garreriaMain)
        {
            DataTable dtInsTranSource = new DataTable();
            dtInsTranSource.TableName = "InsTran";
            DataColumn colStatus_Id = dtInsTranSource.Columns.Add("Status_Id", typeof(string));
            DataColumn colStatus_Name = dtInsTranSource.Columns.Add("Status_Name", typeof(string));

            // Each row is added empty and then filled by index, so row 0 holds INCREASE and row 1
            // holds REDUCTION; the text keys take the form "InsTran_LANG_" plus the code.
            DataRow row = dtInsTranSource.Rows.Add(new object[] { });
            DataRowCollection drc = dtInsTranSource.Rows;
            drc[0][0] = INCREASE;
            drc[0][1] = garreriaMain.ResourceManager.GetLocalizedText(dtInsTranSource.TableName + "_LANG_" + Si_Tran_Type_Show.INCREASE, Si_Tran_Type_Show.INCREASE);

            DataRow row1 = dtInsTranSource.Rows.Add(new object[] { });
            DataRowCollection drc1 = dtInsTranSource.Rows;
            drc1[1][0] = REDUCTION;
            drc1[1][1] = garreriaMain.ResourceManager.GetLocalizedText(dtInsTranSource.TableName + "_LANG_" + Si_Tran_Type_Show.REDUCTION, Si_Tran_Type_Show.REDUCTION);

            return dtInsTranSource;
        }
    }
}
