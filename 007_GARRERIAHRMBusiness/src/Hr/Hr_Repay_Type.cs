/*
 * Provides the five repayment-timing options as combobox items, each stored as its short constant
 * text and labelled through MsgManager.Localize with "Item." plus that text.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Repay_Type
    {
        public Hr_Repay_Type()
        {

        }
        /// <summary>
        /// These short forms are both the stored values and, once prefixed, the exact localization
        /// keys, so changing a spelling changes the label that is found.
        /// </summary>
        public static String Work_off = "Ngày lv";
        public static String End_of_probation = "Hết th.v";
        public static String Six_month_work = "6th lv";
        public static String One_year_work = "1 năm lv";
        public static String Non_repay = "Không hoàn";

        /// <summary>
        /// Returns a new five-item list each call, in declaration order from Work_off to Non_repay.
        /// For example, Six_month_work gives value "6th lv" and label Localize("Item.6th lv").
        /// </summary>
        public static List<ItemCombobox> GetRepayType(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> resut = new List<ItemCombobox>
            {
                new ItemCombobox(Work_off, ftsmain.MsgManager.Localize(string.Format("Item.{0}", Work_off))),
                new ItemCombobox(End_of_probation, ftsmain.MsgManager.Localize(string.Format("Item.{0}", End_of_probation))),
                new ItemCombobox(Six_month_work, ftsmain.MsgManager.Localize(string.Format("Item.{0}", Six_month_work))),
                new ItemCombobox(One_year_work, ftsmain.MsgManager.Localize(string.Format("Item.{0}", One_year_work))),
                new ItemCombobox(Non_repay, ftsmain.MsgManager.Localize(string.Format("Item.{0}", Non_repay))),
            };

            return resut;
        }
    }
}
