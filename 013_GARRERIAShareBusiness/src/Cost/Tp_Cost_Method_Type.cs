/*
 * Names the three fuel cost method codes stored in FUEL_COST_METHOD and builds combobox items for
 * them, each showing the text localized under TP_COST_METHOD_ plus the code.
 */
using System.Collections.Generic;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.Cost
{
     public class Tp_Cost_Method_Type
    {
         
         public static string TANKM = "TANKM";
         public static string DKG = "DKG";
         public static string MANUAL = "MANUAL";

         /// <summary>
         /// Items come in the order DKG, TANKM, MANUAL, and a new list is made on each call.
         /// </summary>
         public static List<ItemCombobox> GetCostMethodTypeList(GARRERIAMain ftsmain)
         {
             List<ItemCombobox> list = new List<ItemCombobox>();
             
             list.Add(new ItemCombobox (Tp_Cost_Method_Type.DKG , ftsmain.MsgManager.Localize("TP_COST_METHOD_" + Tp_Cost_Method_Type.DKG))); 
             list.Add(new ItemCombobox( Tp_Cost_Method_Type.TANKM , ftsmain.MsgManager.Localize("TP_COST_METHOD_" + Tp_Cost_Method_Type.TANKM)));
             list.Add(new ItemCombobox( Tp_Cost_Method_Type.MANUAL, ftsmain.MsgManager.Localize("TP_COST_METHOD_" + Tp_Cost_Method_Type.MANUAL)));

             return list;
         }
    }
}
