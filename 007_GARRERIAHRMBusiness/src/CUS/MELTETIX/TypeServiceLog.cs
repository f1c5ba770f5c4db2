/*
 * Holds three type codes as static fields. GetAllTypeLog returns a new, empty list on every call,
 * and its argument is not read.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public static class TypeServiceLog
    {
        public static string SUPPLIER = "SUPPLIER";
        public static string FLIGHT = "FLIGHT";
        public static string SERVICE = "SERVICE";
        public static List<ItemCombobox> GetAllTypeLog(GARRERIAMain garreriaMain)
        {
            List<ItemCombobox> lst = new List<ItemCombobox>();
            return lst;
        }
    }
}
