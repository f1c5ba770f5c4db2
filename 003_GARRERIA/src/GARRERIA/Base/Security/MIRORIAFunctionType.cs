/*
 * Defines the function type strings that MIRORIAFunction compares against. It also builds combobox
 * item lists that pair each type value with a localized caption. Each caption key is
 * "cbFunctionType" followed by the type value, so CRUD looks up "cbFunctionTypeCRUD".
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;

namespace GARRERIA.Base.Security
{
    public static class MIRORIAFunctionType
    {
        public static String TYPE_CRUD = "CRUD";
        public static String TYPE_EXECU = "Execu";
        public static String TYPE_VIEWEXECU = "ViewExecu";
        public static String TYPE_Admin = "Admin";

        /// <summary>
        /// Returns type security function list
        /// </summary>
        public static List<ItemCombobox> GetFunctionTypeList(GARRERIAMain garreriaMain)
        {
            // Only CRUD and Execu are offered here. ViewExecu and Admin are left out.
            List<ItemCombobox> mList = new List<ItemCombobox>();
            mList.Add(new ItemCombobox(TYPE_CRUD, garreriaMain.ResourceManager.GetLocalizedText($"cbFunctionType{TYPE_CRUD}", "--Type--")));
            mList.Add(new ItemCombobox(TYPE_EXECU, garreriaMain.ResourceManager.GetLocalizedText($"cbFunctionType{TYPE_EXECU}", "--Type--")));
            return mList;
        } //End Function

        /// <summary>
        /// Returns type security function list
        /// </summary>
        public static List<ItemCombobox> GetFunctionTypeAllList(GARRERIAMain garreriaMain)
        {
            // This list adds ViewExecu as a third item. Admin is not offered by either list.
            List<ItemCombobox> mList = new List<ItemCombobox>();
            mList.Add(new ItemCombobox(TYPE_CRUD, garreriaMain.ResourceManager.GetLocalizedText($"cbFunctionType{TYPE_CRUD}", "--Type--")));
            mList.Add(new ItemCombobox(TYPE_EXECU, garreriaMain.ResourceManager.GetLocalizedText($"cbFunctionType{TYPE_EXECU}", "--Type--")));
            mList.Add(new ItemCombobox(TYPE_VIEWEXECU, garreriaMain.ResourceManager.GetLocalizedText($"cbFunctionType{TYPE_VIEWEXECU}", "--Type--")));

            return mList;
        } //End Function
    }
}
