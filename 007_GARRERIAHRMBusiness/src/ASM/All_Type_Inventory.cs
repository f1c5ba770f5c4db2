/*
 * Defines fixed code strings for the two inventory types and the two inventory statuses. It builds
 * combobox item lists that pair each code with a label looked up through the main object's message
 * manager. Each call returns a new two-item list, so a caller can change its copy without
 * affecting other callers.
 */
using System.Collections.Generic;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.ASM
{
    public static class All_Type_Inventory
    {
        /// <summary>
        /// These fields are static but not readonly, so any assignment changes the codes that every
        /// later list carries.
        /// </summary>
        public static string Iventory_Periodic = "Iventory_Periodic";
        public static string Iventory_Weirdo = "Iventory_Weirdo";
        public static string Status_Plan = "Plan";
        public static string Status_Perform = "Perform";

        public static List<ItemCombobox> GetAllTypeInventory(GARRERIAMain ftsmain)
        {
            // The item order is fixed: periodic first, then weirdo.
            List<ItemCombobox> lst = new List<ItemCombobox>() {
                new ItemCombobox(Iventory_Periodic,ftsmain.MsgManager.Localize("As_Asset_Inventory_Period")),
                new ItemCombobox(Iventory_Weirdo,ftsmain.MsgManager.Localize("As_Asset_Inventory_Weirdo")),

        };
            return lst;
        }

        public static List<ItemCombobox> GetAllStatusInventory(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lst = new List<ItemCombobox>() {
                new ItemCombobox(Status_Plan,ftsmain.MsgManager.Localize("As_Asset_Inventory_Status_Plan")),
                new ItemCombobox(Status_Perform,ftsmain.MsgManager.Localize("As_Asset_Inventory_Status_Perform")),

        };
            return lst;
        }
    }
}
