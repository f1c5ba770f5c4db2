/*
 * Builds the politics-level options, but unlike the other lists here it localizes through
 * ResourceManager.GetLocalizedText with "Const." prefixed keys made from English-valued constants.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{ 
    public class Hr_Politics_Level_Type
    {
        public Hr_Politics_Level_Type()
        {

        }
        public static String POLITICS = "POLITICS";
        public static String STATE = "STATE";

        /// <summary>
        /// Each call passes a key such as "Const.STATE" together with a fixed Vietnamese text as
        /// the second argument, while the item value stays the plain constant.
        /// </summary>
        public static List<ItemCombobox> GetPoliticsLevelType(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> resut = new List<ItemCombobox>
            {
                new ItemCombobox(POLITICS, ftsmain.ResourceManager.GetLocalizedText(string.Format("Const.{0}", POLITICS), "Chính Trị")),
                new ItemCombobox(STATE, ftsmain.ResourceManager.GetLocalizedText(string.Format("Const.{0}", STATE), "Nhà nước")),
            };

            return resut;
        }
    }
}
