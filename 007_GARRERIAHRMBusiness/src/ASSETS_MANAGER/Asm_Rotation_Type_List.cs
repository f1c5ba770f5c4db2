/*
 * Supplies the asset movement types as combobox items, each pairing a fixed code string with its
 * localized label. The same code string serves as the item Id and as the key for the resource
 * manager's text lookup, so each constant ties stored values and display text together.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{   /* Chọn loại điều chuyển cho hoạt động xử lý tài san
    */
    public partial class Asm_Rotation_Type_List
    {
        /// <summary>
        /// Each constant is both the stored value for a movement type and its localization key, so
        /// changing one changes which existing data matches and which translated text is looked up.
        /// </summary>
        public readonly static String Asm_Rotation_Type_Transfer = "00111";
        public readonly static String Asm_Rotation_Type_Allocation = "00109";
        public readonly static String Asm_Rotation_Type_Liquidation = "00269";
        public readonly static String Asm_Rotation_Type_Pre_Liquidation = "00136";
        public readonly static String Asm_Rotation_Type_Borrow = "00156";
        public readonly static String Asm_Rotation_Type_Return = "00170";
        public readonly static String Asm_Rotation_Type_ChangeStatus = "01318";
        public readonly static String Asm_Rotation_Type_Buy = "01082";
        public readonly static String Asm_Rotation_Type_Transfer_Mobile = "01314";
        public static List<ItemCombobox> Get_Rotation_Type_Assets(GARRERIAMain garreriaMain)
        {
            // The order of this list, not the order of the declarations, sets the order shown: the
            // pre-liquidation entry comes before liquidation. Transfer and mobile transfer are
            // given the same Vietnamese text, so only their Ids tell them apart.
            List<ItemCombobox> list = new List<ItemCombobox>()
            {
                new ItemCombobox(Asm_Rotation_Type_Transfer, garreriaMain.ResourceManager.GetLocalizedText(Asm_Rotation_Type_Transfer, "Bàn giao tài sản")),
                new ItemCombobox(Asm_Rotation_Type_Allocation, garreriaMain.ResourceManager.GetLocalizedText(Asm_Rotation_Type_Allocation, "Cấp phát tài sản")),
                new ItemCombobox(Asm_Rotation_Type_Pre_Liquidation, garreriaMain.ResourceManager.GetLocalizedText(Asm_Rotation_Type_Pre_Liquidation, "Đề nghị thanh lý tài sản")),
                new ItemCombobox(Asm_Rotation_Type_Liquidation, garreriaMain.ResourceManager.GetLocalizedText(Asm_Rotation_Type_Liquidation, "Thanh lý tài sản")),
                new ItemCombobox(Asm_Rotation_Type_Borrow, garreriaMain.ResourceManager.GetLocalizedText(Asm_Rotation_Type_Borrow, "Gián nợ tài sản")),
                new ItemCombobox(Asm_Rotation_Type_Return, garreriaMain.ResourceManager.GetLocalizedText(Asm_Rotation_Type_Return, "Thu hồi tài sản")),
                new ItemCombobox(Asm_Rotation_Type_ChangeStatus, garreriaMain.ResourceManager.GetLocalizedText(Asm_Rotation_Type_ChangeStatus, "Thay đổi hiện trạng tài sản")),
                new ItemCombobox(Asm_Rotation_Type_Buy, garreriaMain.ResourceManager.GetLocalizedText(Asm_Rotation_Type_Buy, "Mua tài sản")),
                new ItemCombobox(Asm_Rotation_Type_Transfer_Mobile, garreriaMain.ResourceManager.GetLocalizedText(Asm_Rotation_Type_Transfer_Mobile, "Bàn giao tài sản")),
            };
            // A new list is built on every call, so a caller can reorder or filter it without
            // affecting other callers.
            return list;
        }
    }
}
