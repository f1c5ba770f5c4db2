/*
 * Defines the two deposit type codes and builds the localized combo box list for them. Each
 * entry's caption comes from a message key made by appending the code to a prefix.
 */
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.Sale
{
    public static class Pos_Deposit_Type
    {
        public static string DEPOSIT = "D";
        public static string RETURN_DEPOSIT = "R";

        /// <summary>
        /// Entry order is fixed as deposit first, return second; for example code "D" is shown with
        /// the text localized from key POS_DEPOSIT_TYPE_D.
        /// </summary>
        public static List<ItemCombobox> GetPos_DepositTypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>() {
                new ItemCombobox(Pos_Deposit_Type.DEPOSIT, ftsmain.MsgManager.Localize("POS_DEPOSIT_TYPE_" + Pos_Deposit_Type.DEPOSIT)),
                new ItemCombobox(Pos_Deposit_Type.RETURN_DEPOSIT, ftsmain.MsgManager.Localize("POS_DEPOSIT_TYPE_" + Pos_Deposit_Type.RETURN_DEPOSIT))
            };

        }
    }
}
