/*
 * Declares time-type codes and offers eleven of them as ItemCombobox entries, each pairing a code
 * with a label from the resource manager. GetItems builds a fresh list on every call, in a fixed
 * order that a bound combobox will show. It reads each field's value at the moment of the call.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OleDb;
using GARRERIA.Base.Classes;


namespace GARRERIA.HRMBusiness.TimeKeeping
{    
    public class Time_Type
    {
        public Time_Type() { }

        /// <summary>
        /// Field names do not always match their string values; TIME_TMP_4INOUT, for example, holds
        /// "TIME_TMP_IN_5_OUT". Anything stored or compared uses the value, not the field name.
        /// </summary>
        public static string TIME_V4 = "TIME_V4";
        public static string TIME_TMP = "TIME_TMP";
        public static string TIME_TMP_4INOUT = "TIME_TMP_IN_5_OUT";
        public static string TIME_TMP_4INOUT_DC = "TIME_TMP_5_IN_OUT__DC";
        public static string TIME_CLEAN = "TIME_CLEAN";
        public static string TIME_V4_DG = "TIME_V4_DIEM_GIOTHO";
        public static string TIME_V4_CG = "TIME_V4_CASTING_GG";
        public static string TIME_LEAVE_BD = "TIME_LEAVE_BEUDONG";
        public static string TIME_LEAVE_BS = "TIME_LEAVE_BOSUNG";
        public static string TIME_LEAVE_BD_DC = "TIME_LEAVE_BEUDONG_DC";
        public static string TIME_LEAVE_BS_DC = "TIME_LEAVE_BOSUNG_DC";
        /// <summary>
        /// TIME_LEAVE_CN is declared here but is not among the items GetItems returns.
        /// </summary>
        public static string TIME_LEAVE_CN = "TIME_LEAVE_CONGNGAY";

        public static List<ItemCombobox> GetItems(GARRERIA.Base.Systems.GARRERIAMain garreRiaMain)
        {
            // Unlike Dm_Type in Tardiness_Leave_Early_Type, every label here is requested with the
            // same first argument "Time_Type" and the code as the second. The list has no
            // uniqueness check, so fields holding equal strings would simply yield duplicate
            // entries.
            return new List<ItemCombobox>(){
                new ItemCombobox(Time_Type.TIME_V4, garreRiaMain.ResourceManager.GetQualifiedString("Time_Type", Time_Type.TIME_V4)),
                new ItemCombobox(Time_Type.TIME_TMP, garreRiaMain.ResourceManager.GetQualifiedString("Time_Type", Time_Type.TIME_TMP)),
                new ItemCombobox(Time_Type.TIME_TMP_4INOUT,garreRiaMain.ResourceManager.GetQualifiedString("Time_Type", Time_Type.TIME_TMP_4INOUT)),
                new ItemCombobox(Time_Type.TIME_TMP_4INOUT_DC,garreRiaMain.ResourceManager.GetQualifiedString("Time_Type", Time_Type.TIME_TMP_4INOUT_DC)),
                new ItemCombobox(Time_Type.TIME_CLEAN,garreRiaMain.ResourceManager.GetQualifiedString("Time_Type", Time_Type.TIME_CLEAN)),
                new ItemCombobox(Time_Type.TIME_V4_DG,garreRiaMain.ResourceManager.GetQualifiedString("Time_Type", Time_Type.TIME_V4_DG)),
                new ItemCombobox(Time_Type.TIME_V4_CG,garreRiaMain.ResourceManager.GetQualifiedString("Time_Type", Time_Type.TIME_V4_CG)),
                new ItemCombobox(Time_Type.TIME_LEAVE_BD,garreRiaMain.ResourceManager.GetQualifiedString("Time_Type", Time_Type.TIME_LEAVE_BD)),
                new ItemCombobox(Time_Type.TIME_LEAVE_BS,garreRiaMain.ResourceManager.GetQualifiedString("Time_Type", Time_Type.TIME_LEAVE_BS)),
                new ItemCombobox(Time_Type.TIME_LEAVE_BD_DC,garreRiaMain.ResourceManager.GetQualifiedString("Time_Type", Time_Type.TIME_LEAVE_BD_DC)),
                new ItemCombobox(Time_Type.TIME_LEAVE_BS_DC,garreRiaMain.ResourceManager.GetQualifiedString("Time_Type", Time_Type.TIME_LEAVE_BS_DC))
            };
        }


    }
}
