/*
 * Holds the eight codes for kinds of asset movement, such as transfer, allocation, borrow and
 * purchase, and builds a combobox list of them with localized labels.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Rotation_Type
    {
        public Asm_Rotation_Type()
        {
        }
        public static readonly string Rotation_Type_Transfer = "Rotation_Type_Transfer";
        public static readonly string Rotation_Type_Allocation = "Rotation_Type_Allocation";
        public static readonly string Rotation_Type_Liquidation = "Rotation_Type_Liquidation";
        public static readonly string Rotation_Type_Pre_Liquidation = "Rotation_Type_Pre_Liquidation";
        public static readonly string Rotation_Type_Borrow = "Rotation_Type_Borrow";
        public static readonly string Rotation_Type_Return = "Rotation_Type_Return";
        /// <summary>
        /// The stored values for ChangeStatus and Buy leave out the "Type_" segment that the other
        /// six values carry. Code that compares stored values must use these fields rather than
        /// build the string from a field name.
        /// </summary>
        public static readonly string Rotation_Type_ChangeStatus = "Rotation_ChangeStatus";
        public static readonly string Rotation_Type_Buy = "Rotation_Buy";
        /// <summary>
        /// The list order differs from the field order, with Pre_Liquidation placed before
        /// Liquidation. The combobox shows the eight items in this order.
        /// </summary>
        public static List<ItemCombobox> Get_Rotation_Type_Assets(GARRERIAMain garreriaMain)
        {
            // Each item uses its code as both value and resource key. For the second argument it
            // calls Class_Asm_Rotation_Assets.GetInstance() once per item and passes that object's
            // TableName, where the other lists pass a fixed Vietnamese text.
            return new List<ItemCombobox>
            {
                new ItemCombobox(Rotation_Type_Transfer,  garreriaMain.ResourceManager.GetLocalizedText(Rotation_Type_Transfer,  Class_Asm_Rotation_Assets.GetInstance().TableName)),
                new ItemCombobox(Rotation_Type_Allocation, garreriaMain.ResourceManager.GetLocalizedText(Rotation_Type_Allocation, Class_Asm_Rotation_Assets.GetInstance().TableName) ),
                new ItemCombobox(Rotation_Type_Pre_Liquidation, garreriaMain.ResourceManager.GetLocalizedText(Rotation_Type_Pre_Liquidation, Class_Asm_Rotation_Assets.GetInstance().TableName) ),
                new ItemCombobox(Rotation_Type_Liquidation, garreriaMain.ResourceManager.GetLocalizedText(Rotation_Type_Liquidation, Class_Asm_Rotation_Assets.GetInstance().TableName) ),
                new ItemCombobox(Rotation_Type_Borrow, garreriaMain.ResourceManager.GetLocalizedText(Rotation_Type_Borrow, Class_Asm_Rotation_Assets.GetInstance().TableName) ),
                new ItemCombobox(Rotation_Type_Return, garreriaMain.ResourceManager.GetLocalizedText(Rotation_Type_Return, Class_Asm_Rotation_Assets.GetInstance().TableName) ),
                new ItemCombobox(Rotation_Type_ChangeStatus, garreriaMain.ResourceManager.GetLocalizedText(Rotation_Type_ChangeStatus, Class_Asm_Rotation_Assets.GetInstance().TableName) ),
                new ItemCombobox(Rotation_Type_Buy, garreriaMain.ResourceManager.GetLocalizedText(Rotation_Type_Buy, Class_Asm_Rotation_Assets.GetInstance().TableName) )
            };
        }
    }
}
