/*
 * Defines the four maintenance status codes and builds combobox items that pair each code with its
 * localized caption.
 */
using System.Collections.Generic;
using System.Text;

namespace GARRERIA.HRMBusiness.ASM
{
    public partial class Hr_Maintenance_Status
    {
        public Hr_Maintenance_Status()
        {

        }
        public static string Wait = "Wait";
        public static string Finish = "Finish";
        public static string Cancel = "Cancel ";
        public static string Broken = "Broken ";
        /// <summary>
        /// Returns the items in the order Wait, Finish, Cancel, Broken; each caption key is the
        /// fixed prefix followed by the code value itself, so the Cancel and Broken keys keep their
        /// codes' trailing space.
        /// </summary>
        public static List<GARRERIA.Base.Classes.ItemCombobox> GetMaintenanceStatus(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<GARRERIA.Base.Classes.ItemCombobox>() {  new GARRERIA.Base.Classes.ItemCombobox(Wait,ftsmain.MsgManager.Localize("Prod_Prodtree.Wait" + Wait))
                                              , new GARRERIA.Base.Classes.ItemCombobox(Finish,ftsmain.MsgManager.Localize("Prod_Prodtree.Wait" + Finish))
                                              , new GARRERIA.Base.Classes.ItemCombobox(Cancel,ftsmain.MsgManager.Localize("Prod_Prodtree.Wait" + Cancel))
			                                  , new GARRERIA.Base.Classes.ItemCombobox(Broken,ftsmain.MsgManager.Localize("Prod_Prodtree.Wait" + Broken))};
        }
    }
}
