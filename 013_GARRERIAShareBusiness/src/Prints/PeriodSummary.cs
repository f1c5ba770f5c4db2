/*
 * Declares one-letter period codes and builds a localized list of period choices, labelled from
 * keys formed as PeriodSummary_ plus the code.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;


namespace GARRERIA.ShareBusiness.Prints
{
    public class PeriodSummary
    {
        public const string T = "T";
        public const string Q = "Q";
        public const string N = "N";

        /// <summary>
        /// The list holds two entries, T then Q, labelled from PeriodSummary_T and PeriodSummary_Q.
        /// </summary>
        public static List<ItemCombobox> GetPeriodList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox> 
            { 
                 new ItemCombobox(PeriodSummary.T,             ftsmain.MsgManager.Localize("PeriodSummary_T"))             ,
                 new ItemCombobox(PeriodSummary.Q,             ftsmain.MsgManager.Localize("PeriodSummary_Q"))             ,
            };
        }
    }
}
