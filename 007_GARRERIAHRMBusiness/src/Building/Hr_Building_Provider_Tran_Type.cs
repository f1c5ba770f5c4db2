/*
 * Provides contractor stage codes for a selection list as public static strings, plus one method
 * that turns them into code and label pairs. Labels come from the message manager of the main
 * application object passed in, so that object must not be null. Callers can compare a stored
 * value with these fields to find the stage it holds.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.Building
{
    public class Hr_Building_Provider_Tran_Type
    {
        public Hr_Building_Provider_Tran_Type()
        {

        }
        #region combo box chọn thành phần nhà thầu công trình
        #region Hr_Building_Provider_Tran_Type
        //-------->> begin  Hr_Building_Provider_Tran_Type<<<---------
        public static string NEW_PRO = @"NEW_PRO";
        public static string BID_PRO = @"BID_PRO";
        public static string CONTRACT_PRO = @"CONTRACT_PRO";
        public static string WIRING_PRO = @"WIRING_PRO";
        public static string ACCEPT_PRO = @"ACCEPT_PRO";
        //--------------------------<<< end Hr_Building_Provider_Tran_Type >>>

        //---------->> begin Hr_Building_Provider_Tran_Type <<<-------------
        public static List<ItemCombobox> GetHrBuildingProviderTranType(GARRERIAMain ftsmain)
        {
            // Four entries are returned in the order BID_PRO, CONTRACT_PRO, WIRING_PRO,
            // ACCEPT_PRO, and a new list is built on each call. Each label key is "Photu" followed
            // by the code, so BID_PRO is localized as "PhotuBID_PRO".
            return new List<ItemCombobox>()
            {
                new ItemCombobox((BID_PRO),ftsmain.MsgManager.Localize("Photu" + BID_PRO)),
                new ItemCombobox((CONTRACT_PRO),ftsmain.MsgManager.Localize("Photu" + CONTRACT_PRO)),
                new ItemCombobox((WIRING_PRO),ftsmain.MsgManager.Localize("Photu" + WIRING_PRO)),
                new ItemCombobox((ACCEPT_PRO),ftsmain.MsgManager.Localize("Photu" + ACCEPT_PRO)),

            };
        }
        //----------------------------<<< end Hr_Building_Provider_Tran_Type >>>
        #endregion
        #endregion
    }
}
