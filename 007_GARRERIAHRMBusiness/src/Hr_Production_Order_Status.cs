/*
 * Lists the three production order status codes and builds a localized combo box list of them.
 */
using System;
using System.Collections.Generic;
using System.Text;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness
{
    public class Hr_Production_Order_Status
    {
        public Hr_Production_Order_Status()
        {

        }

        #region Hr_Production_Order_Status

        /// <summary>
        /// Each code's value matches its field name.
        /// </summary>
        public static String NOT_ASSIGNED = "NOT_ASSIGNED";
        public static String ASSIGNED = "ASSIGNED";
        public static String COMPLETED = "COMPLETED";

        #endregion

        /// <summary>
        /// Each call returns a new list in the order NOT_ASSIGNED, ASSIGNED, COMPLETED, with the
        /// text taken from ftsmain's ResourceManager. A null ftsmain throws a
        /// NullReferenceException.
        /// </summary>
        public static List<ItemCombobox> GetProductionOrderStatusList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(NOT_ASSIGNED,ftsmain.ResourceManager.GetLocalizedText("NOT_ASSIGNED", "NOT_ASSIGNED")),
                new ItemCombobox(ASSIGNED,ftsmain.ResourceManager.GetLocalizedText("ASSIGNED", "ASSIGNED")),
                new ItemCombobox(COMPLETED,ftsmain.ResourceManager.GetLocalizedText("COMPLETED", "COMPLETED"))
            };
        }
    }
}
