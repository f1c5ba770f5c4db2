/*
 * Supplies the six check-in and check-out type codes and builds a list of code and label pairs for
 * a selection control, with an empty "no selection" entry first.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class TypeTimeCheckInOut
    {
        public TypeTimeCheckInOut()
        {
        }

        #region constant
        /// <summary>
        /// These are static fields, not constants, so GetTypeTimeCheckInOut reads whatever values
        /// they hold at the time it is called.
        /// </summary>
        public static string IN1 = "IN1";
        public static string IN2 = "IN2";
        public static string IN3 = "IN3";
        public static string OUT1 = "OUT1";
        public static string OUT2 = "OUT2";
        public static string OUT3 = "OUT3";

        //constant
        #endregion

        public static List<ItemCombobox> GetTypeTimeCheckInOut(GARRERIAMain ftsmain)
        {
            // Each label's resource key is "DisplayType" plus the code (for IN1,
            // "DisplayTypeIN1"). The code itself is passed as the second argument, where the first
            // entry passes its own literal text.
            return new List<ItemCombobox>
            {
                new ItemCombobox("", ftsmain.ResourceManager.GetLocalizedText("NotSelect","Không Chọn")),
                new ItemCombobox(IN1, ftsmain.ResourceManager.GetLocalizedText("DisplayType"+ IN1, IN1)),
                new ItemCombobox(IN2, ftsmain.ResourceManager.GetLocalizedText("DisplayType"+ IN2, IN2)),
                new ItemCombobox(IN3, ftsmain.ResourceManager.GetLocalizedText("DisplayType"+ IN3, IN3)),
                new ItemCombobox(OUT1, ftsmain.ResourceManager.GetLocalizedText("DisplayType"+ OUT1, OUT1)),
                new ItemCombobox(OUT2, ftsmain.ResourceManager.GetLocalizedText("DisplayType"+ OUT2, OUT2)),
                new ItemCombobox(OUT3, ftsmain.ResourceManager.GetLocalizedText("DisplayType"+ OUT3, OUT3)),
            };


        }
    }

}
