/*
 * Numbers six print templates and builds a localized list of them. The class is partial, so its
 * declaration may be spread over more than one file.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Prints
{
    public static partial class TemplatePrints
    {
        /// <summary>
        /// The codes are single-digit strings, and each also serves as the suffix of its label key.
        /// </summary>
        public static string MAU1 = "1";
        public static string MAU2 = "2";
        public static string MAU3 = "3";
        public static string MAU4 = "4";
        public static string MAU5 = "5";
        public static string MAU6 = "6";

        /// <summary>
        /// Returns MAU1 through MAU6 in order; MAU3, for example, looks up TEMPLATE_PRINTS_3. Each
        /// call allocates a new list.
        /// </summary>
        public static List<ItemCombobox> GetTemplatePrintsList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox> 
            { 
                 new ItemCombobox(TemplatePrints.MAU1,  ftsmain.MsgManager.Localize("TEMPLATE_PRINTS_" + TemplatePrints.MAU1))             ,
                 new ItemCombobox(TemplatePrints.MAU2,  ftsmain.MsgManager.Localize("TEMPLATE_PRINTS_" + TemplatePrints.MAU2))             ,
                 new ItemCombobox(TemplatePrints.MAU3,  ftsmain.MsgManager.Localize("TEMPLATE_PRINTS_" + TemplatePrints.MAU3))             ,
                 new ItemCombobox(TemplatePrints.MAU4,  ftsmain.MsgManager.Localize("TEMPLATE_PRINTS_" + TemplatePrints.MAU4))             ,
                 new ItemCombobox(TemplatePrints.MAU5,  ftsmain.MsgManager.Localize("TEMPLATE_PRINTS_" + TemplatePrints.MAU5))             ,
                 new ItemCombobox(TemplatePrints.MAU6,  ftsmain.MsgManager.Localize("TEMPLATE_PRINTS_" + TemplatePrints.MAU6))              
            };
        }
    }
}
