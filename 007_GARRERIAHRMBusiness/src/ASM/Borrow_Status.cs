/*
 * Defines the three borrow status codes and exposes them as combobox items for selection lists.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.ASM
{
    public class Borrow_Status
    {
        public Borrow_Status() { }
        /// <summary>
        /// Readonly, so these codes cannot be reassigned at run time.
        /// </summary>
        public readonly static string Borrow_Status_Yet = "BORROW_YET";
        public readonly static string Borrow_Status_Ed = "BORROW_ED";
        public readonly static string Borrow_Status_Paid = "BORROW_PAID";

        /// <summary>
        /// Each code is both the item value and the key for GetLocalizedText, which also receives a
        /// Vietnamese text as its second argument; items keep the declared order.
        /// </summary>
        public static List<ItemCombobox> Get_Borrow_Status(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lstReturn = new List<ItemCombobox>()
                {
                    new ItemCombobox(Borrow_Status_Yet, ftsmain.ResourceManager.GetLocalizedText(Borrow_Status_Yet,"Chưa")),
                    new ItemCombobox(Borrow_Status_Ed, ftsmain.ResourceManager.GetLocalizedText(Borrow_Status_Ed,"Đủ")),
                    new ItemCombobox(Borrow_Status_Paid, ftsmain.ResourceManager.GetLocalizedText(Borrow_Status_Paid,"Đã trả")),
                };

            return lstReturn;
        }
    }
}
