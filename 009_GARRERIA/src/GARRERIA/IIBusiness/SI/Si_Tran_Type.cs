/*
 * Builds combobox option lists of transaction type codes. Each option pairs the raw code, as its
 * value, with display text localized from a message key made of MessageTable.IISie followed by
 * that code. The full list offers five codes and the short list offers only two. Both methods read
 * ftsmain.MsgManager, so the caller must pass a GARRERIAMain with a message manager ready.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.IIBusiness.SI
{
    public class Si_Tran_Type
    {
        public Si_Tran_Type()
        {
        }

        /// <summary>
        /// These codes serve both as stored option values and as message-key suffixes, so changing
        /// one changes its key as well.
        /// </summary>
        public static string INCREASE = "inc";
        public static string REDUCTION = "red";
        public static string ADJ_INCREASE = "adj_inc";
        public static string ADJ_REDUCTION = "adj_red";
        /// <summary>
        /// The key for this option takes the text verbatim, space and period included.
        /// </summary>
        public static string NOT_REG = "Not Reg.";

        public static List<ItemCombobox> GetAllTranTypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>() {
                new ItemCombobox(INCREASE, ftsmain.MsgManager.Localize(MessageTable.IISie + INCREASE)),
                new ItemCombobox(REDUCTION, ftsmain.MsgManager.Localize(MessageTable.IISie + REDUCTION)),
                new ItemCombobox(ADJ_INCREASE, ftsmain.MsgManager.Localize(MessageTable.IISie + ADJ_INCREASE)),
                new ItemCombobox(ADJ_REDUCTION, ftsmain.MsgManager.Localize(MessageTable.IISie + ADJ_REDUCTION)),
                new ItemCombobox(NOT_REG, ftsmain.MsgManager.Localize(MessageTable.IISie + NOT_REG))
            };
        }

        /// <summary>
        /// Returns only the increase and reduction options, in that order, leaving out the
        /// adjustment and not-registered types.
        /// </summary>
        public static List<ItemCombobox> GetTranTypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>() {
                new ItemCombobox(INCREASE, ftsmain.MsgManager.Localize(MessageTable.IISie + INCREASE)),
                new ItemCombobox(REDUCTION, ftsmain.MsgManager.Localize(MessageTable.IISie + REDUCTION)),
            };
        }
    }
}
