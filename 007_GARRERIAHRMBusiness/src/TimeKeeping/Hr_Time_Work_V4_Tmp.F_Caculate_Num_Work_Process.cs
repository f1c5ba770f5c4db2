/*
 * Computes worked hours for one check-in/check-out pair against two windows: check_in_min to
 * check_out_min, then check_in_max to check_out_max. The punch interval is clipped to each window,
 * and getWK3 turns each overlap into rounded decimal hours. The two parts are summed. Missing or
 * reversed punches yield zero.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness;
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
  public partial class Hr_Time_Work_V4_Tmp : ObjectBase
    {
        private static decimal f_Caculate_Num_Work_Process(DateTime Checkin, DateTime Checkout, DateTime check_in_min, DateTime check_out_min, DateTime check_in_max, DateTime check_out_max, int num_round)
        {
            // A punch equal to the system minimum date counts as missing.
            if (Checkin == GARRERIAMain.DATETIME_MIN || Checkout == GARRERIAMain.DATETIME_MIN)
            {
                return 0;
            }

            if (Checkout.CompareTo(Checkin) <= 0)
            {
                return 0;
            }

            decimal[] array = new decimal[2];
            array[0] = 0m;
            array[1] = 0m;

            // Checkout lands inside the first window, so only that window counts. The start is the
            // later of Checkin and check_in_min.
            if (Checkout.CompareTo(check_in_min) > 0 && Checkout.CompareTo(check_out_min) <= 0)
            {
                if (Checkin.CompareTo(check_in_min) >= 0)
                {
                    array[0] = getWK3((Checkout - Checkin), num_round);
                }
                else
                {
                    array[0] = getWK3((Checkout - check_in_min), num_round);
                }
                array[1] = 0m;
                return array[0] + array[1];
            }

            // Checkout is past the first window. That window's share runs from the later of
            // Checkin and check_in_min up to check_out_min, or is zero if Checkin is at or after
            // check_out_min.
            if (Checkout.CompareTo(check_out_min) > 0)
            {
                if (Checkin.CompareTo(check_in_min) <= 0)
                {
                    array[0] = getWK3((check_out_min - check_in_min), num_round);
                }
                else if (Checkin.CompareTo(check_out_min) < 0)
                {
                    array[0] = getWK3((check_out_min - Checkin), num_round);
                }
                else
                {
                    array[0] = 0m;
                }
                // The second window is clipped the same way.
                if (Checkout.CompareTo(check_in_max) > 0 && Checkout.CompareTo(check_out_max) <= 0)
                {
                    if (Checkin.CompareTo(check_in_max) >= 0)
                    {
                        array[1] = getWK3((Checkout - Checkin), num_round);
                    }
                    else
                    {
                        array[1] = getWK3((Checkout - check_in_max), num_round);
                    }
                }
                else if (Checkout.CompareTo(check_out_max) > 0)
                {
                    if (Checkin.CompareTo(check_in_max) <= 0)
                    {
                        array[1] = getWK3((check_out_max - check_in_max), num_round);
                    }
                    else if (Checkin.CompareTo(check_out_max) <= 0)
                    {
                        array[1] = getWK3((check_out_max - Checkin), num_round);
                    }
                    else
                    {
                        array[1] = 0m;
                    }
                }
                else
                {
                    array[1] = 0m;
                }
            }
            else
            {
                // Checkout is at or before check_in_min, so neither window overlaps.
                array[0] = 0m;
                array[1] = 0m;
            }
            return array[0] + array[1];
        }
        /// <summary>
        /// Only the Hours and Minutes components are used, so days and seconds drop out. For
        /// example, 2h45m gives 165/60 = 2.75 before rounding to num_round places, and a 26-hour
        /// span gives 2.
        /// </summary>
        private static decimal getWK3(TimeSpan t, int num_round)
        {
            int hours = t.Hours;
            int minutes = t.Minutes;
            return Functions.Round(Convert.ToDecimal(hours * 60 + minutes) / 60m, num_round);
        }
    }
}
