/*
 * Defines the reward and fault type codes RW and FA and builds a two-item combo list pairing each
 * code with its localized label.
 */
using GARRERIA.Base.Classes;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.HR
{
    public static class Hr_Employee_Rewards_Faults_Type
    {
        public static string Rewards = "RW";
        public static string Faults = "FA";
        public static List<ItemCombobox> GetEmployeeRewardFaultsList(Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>() { new ItemCombobox(Rewards, ftsmain.MsgManager.Localize("Employee.Rewards")), new ItemCombobox(Faults, ftsmain.MsgManager.Localize("Employee.Faults")) };
        }
    }
}
