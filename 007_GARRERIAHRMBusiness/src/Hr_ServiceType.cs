/*
 * Defines the five service type codes and builds combobox items that pair each code with its
 * label, localized under the Hr_ServiceType resource section.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness
{
    public class Hr_ServiceType
    {
        public Hr_ServiceType()
        {

        }
        /// <summary>
        /// Each code's string equals its constant name and is also the resource key that
        /// GetServiceTypeList looks up.
        /// </summary>
        public static string SERVICE_ALLOCATE = "SERVICE_ALLOCATE";
        public static string SERVICE_RECALL = "SERVICE_RECALL";
        public static string SERVICE_REPAIR_TO_EMPTY = "SERVICE_REPAIR_TO_EMPTY";
        public static string SERVICE_PROBLEM = "SERVICE_PROBLEM";
        public static string SERVICE_INCIDENT = "SERVICE_INCIDENT";
        /// <summary>
        /// Creates a new list on every call, with the five entries in declaration order: allocate,
        /// recall, repair to empty, problem, incident.
        /// </summary>
        public static List<ItemCombobox> GetServiceTypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
               new ItemCombobox(SERVICE_ALLOCATE, ftsmain.ResourceManager.GetLocalizedText("Hr_ServiceType","SERVICE_ALLOCATE")),
               new ItemCombobox (SERVICE_RECALL, ftsmain.ResourceManager.GetLocalizedText("Hr_ServiceType","SERVICE_RECALL")),
               new ItemCombobox (SERVICE_REPAIR_TO_EMPTY, ftsmain.ResourceManager.GetLocalizedText("Hr_ServiceType","SERVICE_REPAIR_TO_EMPTY")),
               new ItemCombobox (SERVICE_PROBLEM, ftsmain.ResourceManager.GetLocalizedText("Hr_ServiceType","SERVICE_PROBLEM")),
               new ItemCombobox (SERVICE_INCIDENT, ftsmain.ResourceManager.GetLocalizedText("Hr_ServiceType","SERVICE_INCIDENT"))
            };
        }
    }
}
