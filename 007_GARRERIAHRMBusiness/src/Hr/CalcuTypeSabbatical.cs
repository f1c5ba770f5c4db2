/*
 * Builds the option list for a sabbatical-period combobox: an empty "none" entry first, then the
 * future, present and past codes, each shown with localized text. The three codes are public
 * static strings, so other code can compare stored values against them.
 */
using GARRERIA.Base.Classes;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.HR
{
    public class CalcuTypeSabbatical
    {
        public CalcuTypeSabbatical()
        {
        }

        public static string FUTURE = "F";
        public static string PRESENT = "P";
        public static string PAST = "PA";

        public static List<ItemCombobox> GetTypeSabbatical(GARRERIA.Base.Systems.GARRERIAMain garreRiaMain)
        {
            // Each coded entry's text is looked up with two keys: the combobox key plus the code,
            // and the sabbatical key plus the code.
            return new List<ItemCombobox>()
            {
                new ItemCombobox("", garreRiaMain.ResourceManager.GetLocalizedText(ResourceKeys.NoneItemComboBox, ResourceKeys.NoneItemComboBox)),
                new ItemCombobox(FUTURE, garreRiaMain.ResourceManager.GetLocalizedText(ResourceKeys.ItemCombobox + "" + FUTURE, ResourceKeys.Sabbatical + FUTURE)),
                new ItemCombobox(PRESENT, garreRiaMain.ResourceManager.GetLocalizedText(ResourceKeys.ItemCombobox + "" + PRESENT, ResourceKeys.Sabbatical + PRESENT)),
                new ItemCombobox(PAST, garreRiaMain.ResourceManager.GetLocalizedText(ResourceKeys.ItemCombobox + "" + PAST, ResourceKeys.Sabbatical + PAST)),
           };


        }
    }
}
