/*
 * Produces the four education-document status options as combobox items. The stored value is the
 * constant itself, and the label is localized through MsgManager using "Item." plus that value.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Education_Status
    {
        public Hr_Education_Status()
        {

        }
        /// <summary>
        /// The fields are public and not readonly, so reassigning one changes both the value that
        /// new items store and the key used to find the item's label.
        /// </summary>
        public static String SUBMIT = "Nộp";
        public static String NOT_SUBMIT = "Chưa Nộp";
        public static String BORROWED = "Mượn";
        public static String PAY_BACK = "Trả";

        /// <summary>
        /// Returns a fresh list in the order SUBMIT, NOT_SUBMIT, BORROWED, PAY_BACK; for example,
        /// PAY_BACK looks up "Item.Trả".
        /// </summary>
        public static List<ItemCombobox> GetEducationStatus(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> resut = new List<ItemCombobox>
            {
                new ItemCombobox(SUBMIT, ftsmain.MsgManager.Localize(string.Format("Item.{0}", SUBMIT))),
                new ItemCombobox(NOT_SUBMIT, ftsmain.MsgManager.Localize(string.Format("Item.{0}", NOT_SUBMIT))),
                new ItemCombobox(BORROWED, ftsmain.MsgManager.Localize(string.Format("Item.{0}", BORROWED))),
                new ItemCombobox(PAY_BACK, ftsmain.MsgManager.Localize(string.Format("Item.{0}", PAY_BACK))),
            };

            return resut;
        }
    }
}
