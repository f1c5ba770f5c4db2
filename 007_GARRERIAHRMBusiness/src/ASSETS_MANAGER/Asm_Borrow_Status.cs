/*
 * Holds the three borrow-status codes and builds a combobox list whose labels come from the
 * resource manager.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Borrow_Status
    {
        public Asm_Borrow_Status()
        {
        }
        public static readonly string Borrow_Status_Yet = "Borrow_Status_Yet";
        public static readonly string Borrow_Status_Ed = "Borrow_Status_Ed";
        public static readonly string Borrow_Status_Paid = "Borrow_Status_Paid";
        public static List<ItemCombobox> Get_Borrow_Status(GARRERIAMain ftsmain)
        {
            // Each item uses its status constant both as the item value and as the resource key.
            // The second argument is Vietnamese text for "not returned", "returned" and
            // "liquidated", in the order the combobox shows them.
            return new List<ItemCombobox>
            {
                new ItemCombobox(Borrow_Status_Yet, ftsmain.ResourceManager.GetLocalizedText(Borrow_Status_Yet, "Chưa trả")),
                new ItemCombobox(Borrow_Status_Ed, ftsmain.ResourceManager.GetLocalizedText(Borrow_Status_Ed, "Đã trả")),
                new ItemCombobox(Borrow_Status_Paid, ftsmain.ResourceManager.GetLocalizedText(Borrow_Status_Paid, "Đã thanh lý"))
            };
        }
    }
}
