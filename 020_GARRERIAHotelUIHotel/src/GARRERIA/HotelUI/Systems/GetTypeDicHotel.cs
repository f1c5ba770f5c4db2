/*
 * Maps a table name to the form type that shows it as a list, as an editable grid or as a
 * single-record editor. Each of the three static lookups first matches a small set of hotel table
 * names and otherwise hands the name to the same-named method of ShareUI.Common.GetTypeDic, so a
 * hotel entry wins over any shared entry for the same name.
 */
using System;

namespace GARRERIA.HotelUI.Systems
{
    public class GetTypeDicHotel
    {
        public static Type GetTypeList(string tablename)
        {
            // Matching is done on the lowercased name, so "HT_Rate" finds the same form as
            // "ht_rate"; a null tablename throws here before any lookup.
            switch (tablename.ToLower())
            {
                case @"ht_rate":
                    return typeof(Hotel.FrmHT_Rate_List);
                case @"ht_commission":
                    return typeof(Hotel.FrmHt_Commisson_List);
                case @"ht_discount":
                    return typeof(Hotel.FrmHt_Discount_List);
                case @"ht_deposit":
                    return typeof(Hotel.FrmHotel_Deposit_List);
                case @"ht_trace":
                    return typeof(Hotel.FrmHotel_Trace_List);
                case @"ht_wakeup":
                    return typeof(Hotel.FrmHotel_Wakeup_List);
                case @"ht_messeage":
                    return typeof(Hotel.FrmHotel_Message_List);
            }

            // Any name not matched above, such as "ht_charges_check_in_before", is resolved by the
            // shared lookup.
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// The two charges tables have an editable-grid form here but no list or detail form in
        /// this class.
        /// </summary>
        public static Type GetTypeEditList(string tablename)
        {
            switch (tablename.ToLower())
            {
                case @"ht_charges_check_out_after":
                    return typeof(Hotel.FrmHt_Charges_Check_Out_After_EditList);
                case @"ht_charges_check_in_before":
                    return typeof(Hotel.FrmHt_Charges_Check_In_Before_EditList);
                case @"ht_rate":
                    return typeof(Hotel.FrmHT_Rate_EditList);
                case @"ht_commission":
                    return typeof(Hotel.FrmHt_Commisson_EditList);
                case @"ht_discount":
                    return typeof(Hotel.FrmHt_Discount_EditList);
            }

            return ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// Covers the same seven tables as GetTypeList, so each hotel list form has a matching
        /// detail editor.
        /// </summary>
        public static Type GetTypeEditDetail(string tablename)
        {
            switch (tablename.ToLower())
            {
                case @"ht_deposit":
                    return typeof(Hotel.FrmHotel_Deposit_EditDetail);
                case @"ht_trace":
                    return typeof(Hotel.FrmHotel_Trace_EditDetail);
                case @"ht_wakeup":
                    return typeof(Hotel.FrmHotel_Wakeup_EditDetail);
                case @"ht_messeage":
                    return typeof(Hotel.FrmHotel_Message_EditDetail);
                case @"ht_rate":
                    return typeof(Hotel.FrmHT_Rate_EditDetail);
                case @"ht_commission":
                    return typeof(Hotel.FrmHt_Commisson_EditDetail);
                case @"ht_discount":
                    return typeof(Hotel.FrmHt_Discount_EditDetail);
            }

            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
    }
}
