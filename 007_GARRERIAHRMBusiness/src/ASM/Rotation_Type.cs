/*
 * Lists the asset rotation types as readonly string codes and turns all eight into combobox items.
 * The types cover transfer, allocation, liquidation, borrowing, returning, status changes and
 * buying. Display text comes from GetLocalizedText, with the code as key and a Vietnamese label as
 * the second argument. Selections therefore carry the codes, not the labels.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.ASM
{
    public partial class Rotation_Type
    {
        public Rotation_Type() { }
        //Chuyển kho
        public readonly static string Rotation_Type_Transfer = "TRANSFER";
        //Cấp phát
        public readonly static string Rotation_Type_Allocation = "ALLOCATION";
        //Thanh lý
        public readonly static string Rotation_Type_Liquidation = "LIQUIDATION";
        //Yêu cầu thanh lý
        public readonly static string Rotation_Type_Pre_Liquidation = "PRE_LIQUIDATION";
        //Cho mượn
        public readonly static string Rotation_Type_Borrow = "BORROW";
        //Trả
        public readonly static string Rotation_Type_Return = "RETURN";
        //Thay đổi trạng thái
        public readonly static string Rotation_Type_ChangeStatus = "CHANGEASSTETSTATUS";
        //Mua
        public readonly static string Rotation_Type_Buy = "BUY";


        /// <summary>
        /// Takes the main application object only to reach its ResourceManager.
        /// </summary>
        public static List<ItemCombobox> Get_Rotation_Type_Assets(GARRERIAMain garreriaMain)
        {
            // A new list on each call; the pre-liquidation request item is placed before
            // liquidation, unlike the declaration order, so the combobox order is set here and not
            // by how the fields are declared.
            List<ItemCombobox> lstReturn = new List<ItemCombobox>()
                {
                    new ItemCombobox(Rotation_Type_Transfer, garreriaMain.ResourceManager.GetLocalizedText(Rotation_Type_Transfer,"Chuyển kho")),
                    new ItemCombobox(Rotation_Type_Allocation, garreriaMain.ResourceManager.GetLocalizedText(Rotation_Type_Allocation,"Cấp phát")),
                    new ItemCombobox(Rotation_Type_Pre_Liquidation, garreriaMain.ResourceManager.GetLocalizedText(Rotation_Type_Pre_Liquidation,"Yêu cầu thanh lý")),
                    new ItemCombobox(Rotation_Type_Liquidation, garreriaMain.ResourceManager.GetLocalizedText(Rotation_Type_Liquidation,"Thanh lý")),
                    new ItemCombobox(Rotation_Type_Borrow, garreriaMain.ResourceManager.GetLocalizedText(Rotation_Type_Borrow,"Cho mượn")),
                    new ItemCombobox(Rotation_Type_Return, garreriaMain.ResourceManager.GetLocalizedText(Rotation_Type_Return,"Trả")),
                    new ItemCombobox(Rotation_Type_ChangeStatus, garreriaMain.ResourceManager.GetLocalizedText(Rotation_Type_ChangeStatus,"Thay đổi trạng thái")),
                    new ItemCombobox(Rotation_Type_Buy, garreriaMain.ResourceManager.GetLocalizedText(Rotation_Type_Buy,"Mua")),
                };

            return lstReturn;
        }
    }
}
