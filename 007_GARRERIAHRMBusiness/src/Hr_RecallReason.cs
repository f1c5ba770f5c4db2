/*
 * Defines the recall reason codes and builds combobox items that pair each code with its localized
 * label, read from the resource manager by section and key.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness
{
    public class Hr_RecallReason
    {
        public Hr_RecallReason()
        {

        }
        public static string RECALL_RESIGNED = "RECALL_RESIGNED";
        public static string RECALL_DAMAGED = "LOCKER_DAMAGED";
        public static string RECALL_TRANSFER = "RECALL_TRANSFER";
        /// <summary>
        /// Returns a new list in the order resigned, damaged, transfer; the damaged entry reuses
        /// the value and resource key of the damaged locker status.
        /// </summary>
        public static List<ItemCombobox> GetRecallReasonList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(RECALL_RESIGNED, ftsmain.ResourceManager.GetLocalizedText("Hr_RecallReason","RECALL_RESIGNED")),
               new ItemCombobox(RECALL_DAMAGED, ftsmain.ResourceManager.GetLocalizedText("Hr_LockerStatus","LOCKER_DAMAGED")),
               new ItemCombobox(RECALL_TRANSFER, ftsmain.ResourceManager.GetLocalizedText("Hr_RecallReason","RECALL_TRANSFER"))
            };
        }

    }
}
