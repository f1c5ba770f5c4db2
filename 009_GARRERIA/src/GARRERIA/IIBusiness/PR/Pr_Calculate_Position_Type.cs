using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.IIBusiness.PR
{
    /// <summary>
    /// Fixed set of aggregation types for the "Type" column editor.
    /// </summary>
    public class Pr_Calculate_Position_Type
    {
        #region Fields

        //Page item editor for Column "Type"
        public static String SUM = "P0001";//"Sum the parameter value of all employee"
        /// <summary>
        /// Each code string is used twice: as the stored value of its item and, repeated as a
        /// literal below, as the message key for the caption. Changing one constant without the
        /// matching GetMessage literal splits the stored code from its caption.
        /// </summary>
        public static String COUNT = "P0002";//"Count the parameter value of all employee"
        public static String MIN = "P0003";//"Get minimum of the parameter value of all employee"
        public static String MAX = "P0004";//"Get maximum of the parameter value of all employee"
        public static String AVG = "P0005";//"Get average of the parameter value of all employee"
        public static String MIN_DATE = "P0006";//"The minimum date of the parameter value of all employee"
        public static String MAX_DATE = "P0007";//"The maximum date of the parameter value of all employee";
        public static String NONE = "P0008";//"None";

        #endregion

        #region Page Item Editor for Column "Type"
        /// <summary>
        /// Builds a new list on every call, in constant order, with captions localized through
        /// ftsmain's message manager; ftsmain must not be null.
        /// </summary>
        public static List<ItemCombobox> GetPrCalculatePositionType(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(SUM, ftsmain.MsgManager.Localize("P0001")),
                new ItemCombobox(COUNT, ftsmain.MsgManager.Localize("P0002")),
                new ItemCombobox(MIN, ftsmain.MsgManager.Localize("P0003")),
                new ItemCombobox(MAX, ftsmain.MsgManager.Localize("P0004")),
                new ItemCombobox(AVG, ftsmain.MsgManager.Localize("P0005")),
                new ItemCombobox(MIN_DATE, ftsmain.MsgManager.Localize("P0006")),
                new ItemCombobox(MAX_DATE, ftsmain.MsgManager.Localize("P0007")),
                new ItemCombobox(NONE, ftsmain.MsgManager.Localize("P0008"))
            };
        }

        #endregion
    }
}
