/*
 * Offers the two supplier-type codes, Hotel and Service, as combobox items whose values are these
 * static strings and whose shown text is passed through the main object's message manager for
 * localization.
 */
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Xpo;
using GARRERIA.ShareBusiness;
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public static class Dm_TypeSupplier
    {
       public static string Type_Hotel = "Hotel";
       public static string Type_Service = "Service";
       public static List<GARRERIA.Base.Classes.ItemCombobox> GetAllType_Supplier(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            // A new list is built on each call, so callers may change it freely; ftsmain must not
            // be null because its MsgManager is read here.
            List<GARRERIA.Base.Classes.ItemCombobox> lst = new List<ItemCombobox>
                {
                    new ItemCombobox(Type_Hotel, ftsmain.MsgManager.Localize("Khách sạn")),
                    new ItemCombobox(Type_Service, ftsmain.MsgManager.Localize("Dịch vụ")),
                };
            return lst;

        }
    }
}
