/*
 * Defines three locker status codes and turns them into combobox items, each pairing the stored
 * code with a label the resource manager localizes under the Hr_LockerStatus section.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;


namespace GARRERIA.HRMBusiness
{
    public class Hr_LockerStatus
    {
        public Hr_LockerStatus()
        {
        }
        public static string LOCKER_EMPTY = "LOCKER_EMPTY";
        public static string LOCKER_IN_USE = "LOCKER_IN_USE";
        public static string LOCKER_DAMAGED = "LOCKER_DAMAGED";

        /// <summary>
        /// A fresh list is built on every call, in the order empty, in use, damaged.
        /// </summary>
        public static List<ItemCombobox> GetLockerStatusList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
               new ItemCombobox(LOCKER_EMPTY, ftsmain.ResourceManager.GetLocalizedText("Hr_LockerStatus","LOCKER_EMPTY")),
               new ItemCombobox(LOCKER_IN_USE, ftsmain.ResourceManager.GetLocalizedText("Hr_LockerStatus","LOCKER_IN_USE")),
               new ItemCombobox(LOCKER_DAMAGED, ftsmain.ResourceManager.GetLocalizedText("Hr_LockerStatus","LOCKER_DAMAGED"))
            };
        }
    }
}
