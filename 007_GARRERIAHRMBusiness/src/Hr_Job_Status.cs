/*
 * Lists the five job status codes and builds a localized combo box list from them.
 */
using System;
using System.Collections.Generic;
using System.Text;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness
{
    public class Hr_Job_Status
    {
        public Hr_Job_Status()
        {

        }

        #region Hr_Job_Status

        /// <summary>
        /// Each code's value is the same as its field name, and these strings are what the list
        /// items carry as their values.
        /// </summary>
        public static String DRAFT = "DRAFT";
        public static String PENDING = "PENDING";
        public static String ACCEPTED = "ACCEPTED";
        public static String REJECTED = "REJECTED";
        /// <summary>
        /// COMPLETED has the same text as Hr_Production_Order_Status.COMPLETED, so a bare value
        /// cannot tell which set it came from.
        /// </summary>
        public static String COMPLETED = "COMPLETED";

        #endregion

        /// <summary>
        /// Each call builds a new list from DRAFT to COMPLETED, in declared order, and passes the
        /// same literal twice to GetLocalizedText. A null ftsmain throws a NullReferenceException.
        /// </summary>
        public static List<ItemCombobox> GetJobStatusList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(DRAFT,ftsmain.ResourceManager.GetLocalizedText("DRAFT", "DRAFT")),
                new ItemCombobox(PENDING,ftsmain.ResourceManager.GetLocalizedText("PENDING", "PENDING")),
                new ItemCombobox(ACCEPTED,ftsmain.ResourceManager.GetLocalizedText("ACCEPTED", "ACCEPTED")),
                new ItemCombobox(REJECTED,ftsmain.ResourceManager.GetLocalizedText("REJECTED", "REJECTED")),
                new ItemCombobox(COMPLETED,ftsmain.ResourceManager.GetLocalizedText("COMPLETED", "COMPLETED"))
            };
        }
    }
}
