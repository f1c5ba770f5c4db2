/*
 * Defines the four one-letter codes for a rotation asset's status and turns them into localized
 * combobox items. Each item's text comes from the message manager under the key
 * "RotationAssetStatus" followed by the code, e.g. "RotationAssetStatusW" for Wait.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global;

namespace GARRERIA.HRMBusiness.ASM
{
    public class Hr_Rotation_Asset_Status
    {
        public static string Wait = "W";
        public static string Has_Received = "R";
        public static string Not_Received ="N";
        public static string Cancel = "C";
        public static List<ItemCombobox> GetRotationAssetStatus(GARRERIAMain ftsmain)
        {
            // A new list is built on every call, in the order Wait, Has_Received, Not_Received,
            // Cancel.
            return new List<ItemCombobox>()
            {
                new ItemCombobox(Wait,ftsmain.MsgManager.Localize("RotationAssetStatus" + Wait)),
                new ItemCombobox(Has_Received,ftsmain.MsgManager.Localize("RotationAssetStatus" + Has_Received)),
                new ItemCombobox(Not_Received,ftsmain.MsgManager.Localize("RotationAssetStatus" + Not_Received)),
                new ItemCombobox(Cancel,ftsmain.MsgManager.Localize("RotationAssetStatus" + Cancel)),
            };
        }
    }
}
