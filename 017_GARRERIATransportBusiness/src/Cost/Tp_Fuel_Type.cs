/*
 * Supplies the two fuel-type codes and builds a combobox list that pairs each code with its
 * localized label. Each label is looked up under the key "TP_FUEL_TYPE_" followed by the code.
 */
using System.Collections.Generic;

namespace GARRERIA.TransportBusiness.Cost
{
    public class Tp_Fuel_Type
    {

        public static string NHIENLIEU ="NHIENLIEU";
        public static string DAUNHON="DAUNHON";
        public static List<Base.Classes.ItemCombobox> GetFuelTypeList(Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<Base.Classes.ItemCombobox>
            {
                new Base.Classes.ItemCombobox(NHIENLIEU,ftsmain.MsgManager.Localize("TP_FUEL_TYPE_"+NHIENLIEU)),
                new Base.Classes.ItemCombobox(DAUNHON,ftsmain.MsgManager.Localize("TP_FUEL_TYPE_"+DAUNHON)),
            };
        }
    }
}
