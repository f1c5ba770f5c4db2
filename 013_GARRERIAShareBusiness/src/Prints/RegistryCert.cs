/*
 * Declares certificate registry action codes and builds a localized list of choices from them.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;


namespace GARRERIA.ShareBusiness.Prints
{
    public class RegistryCert
    {
        public const string ADD = "ADD";
        public const string EXTEND = "EXTEND";
        public const string CEASE = "CEASE";

        /// <summary>
        /// The returned list holds a single entry, ADD, whose label comes from the key
        /// REGISTRY_CERT_ADD.
        /// </summary>
        public static List<ItemCombobox> GetRegistryCertList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox> 
            { 
                 new ItemCombobox(RegistryCert.ADD,              ftsmain.MsgManager.Localize("REGISTRY_CERT_ADD"))             ,
            };
        }
    }
}
