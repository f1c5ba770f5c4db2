/*
 * Defines the NEW and EDIT form codes and builds a localized list of the two.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;


namespace GARRERIA.ShareBusiness.Prints
{
    public class TKForm
    {
        public const string NEW = "NEW";
        public const string EDIT = "EDIT";

        /// <summary>
        /// Returns NEW then EDIT, labelled from the literal keys TK_FORM_NEW and TK_FORM_EDIT
        /// rather than from keys built by concatenation.
        /// </summary>
        public static List<ItemCombobox> GetTKFormList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox> 
            { 
                 new ItemCombobox(TKForm.NEW,            ftsmain.MsgManager.Localize("TK_FORM_NEW"))                ,
                 new ItemCombobox(TKForm.EDIT,           ftsmain.MsgManager.Localize("TK_FORM_EDIT"))               
            };
        }
    }
}
