/*
 * Fills the four punch slots of one employee's day (in, leaving for lunch, back from lunch, out)
 * from a day's raw punch times, then works out late and early amounts for that day. UpdateInput
 * first puts each punch into a morning, lunch or afternoon band, using the scheduled times in
 * mTmpTimeWorking[1] and [2], and picks slots from how many punches fall in each band and whether
 * those counts are odd or even. It then uses FuncGetTimeCount for a full day, or
 * FuncGetTimeCountShift for a half day, depending on which of strLunchStart and strLunchEnd are
 * non-empty and on two flags from the config row. Last, when IS_NOT_REGISTER is false, it may pull
 * the first two slots back to the in-time that mTmpInput held on entry.
 */
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using System.Data;
using System.Linq;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3 : ObjectBase
    {
        #region Calculate Input check

        /// <summary>
        /// Both arrays need at least four entries, and the index arithmetic reads dtTmp as ordered
        /// from earliest to latest. Any slot the rules below do not pick keeps the value it had on
        /// entry.
        /// </summary>
        private void UpdateInput(DataRow drConfig, DateTime[] dtTmp, DateTime[] mTmpTimeWorking, ref DateTime[] mTmpInput, ref decimal decLateCount, ref decimal decEarlyCount, string strLunchStart, string strLunchEnd)
        {
            AppData.Instance.SetFormatDecimalNumber(ref decLateCount);
            AppData.Instance.SetFormatDecimalNumber(ref decEarlyCount);
            // Convert.ToBoolean throws if either column holds DBNull.
            bool isNotRegister = Convert.ToBoolean(drConfig[Hr_Config_HRM.IS_NOT_REGISTER]);
            bool isLastRegister = Convert.ToBoolean(drConfig[Hr_Config_HRM.IS_LAST_REGISTER]);

            // Saved before the slots are overwritten, because the final region compares the new
            // slots against the in-time the caller passed in.
            DateTime dtIn = mTmpInput[0]; // Get in time of a employee

            int intCountIn;
            int intCountOut;
            int intCountLunch;
            int i;

            intCountIn = 0;
            intCountOut = 0;
            intCountLunch = 0;
            // Example with schedule 08:00, 12:00, 13:00, 17:00 and punches 07:55, 12:05, 12:55,
            // 17:10: 07:55 is morning, 12:05 and 12:55 are lunch, 17:10 is afternoon. A punch
            // exactly at 12:00 counts as morning, and one exactly at 13:00 counts as afternoon.
            for (i = 0; i < dtTmp.Count(); i++)
            {
                if (dtTmp[i].CompareTo(mTmpTimeWorking[1]) <= 0)
                {
                    intCountIn = intCountIn + 1;
                }
                else if (dtTmp[i].CompareTo(mTmpTimeWorking[2]) < 0)
                {
                    intCountLunch++;
                }
                else
                {
                    intCountOut++;
                }
            }

            // With two or more lunch punches, the first and last of them become leaving and
            // return, and any punches between them are ignored. In the example the result is
            // 07:55, 12:05, 12:55, 17:10.
            if (intCountLunch >= 2)
            {
                mTmpInput[1] = dtTmp[intCountIn];
                mTmpInput[2] = dtTmp[intCountIn + intCountLunch - 1];
                if (intCountIn > 0)
                {
                    mTmpInput[0] = dtTmp[0];
                }
                if (intCountOut > 0)
                {
                    mTmpInput[3] = dtTmp[(int)dtTmp.Count() - 1];
                }
            }
            else if (intCountLunch == 1)
            {
                if (intCountIn >= 2)
                {
                    // With an even morning count, intCountIn + intCountLunch - 1 equals
                    // intCountIn, so the lone lunch punch is taken as leaving for lunch. The
                    // return slot is filled only when there are at least two afternoon punches,
                    // using the first of them.
                    if (intCountIn % 2 == 0)
                    {
                        mTmpInput[0] = dtTmp[0];
                        mTmpInput[1] = dtTmp[intCountIn + intCountLunch - 1];
                        if (intCountOut > 0)
                        {
                            mTmpInput[3] = dtTmp[(int)dtTmp.Count() - 1];
                            if (intCountOut > 1)
                            {
                                mTmpInput[2] = dtTmp[intCountIn + intCountLunch];
                            }
                        }
                    }
                    else
                    {
                        // With an odd morning count, the last morning punch becomes leaving for
                        // lunch and the lone lunch punch becomes the return.
                        mTmpInput[0] = dtTmp[0];
                        mTmpInput[1] = dtTmp[intCountIn - 1];
                        mTmpInput[2] = dtTmp[intCountIn + intCountLunch - 1];
                        if (intCountOut > 0)
                        {
                            mTmpInput[3] = dtTmp[(int)dtTmp.Count() - 1];
                        }
                    }
                }
                else if (intCountIn == 1)
                {
                    mTmpInput[0] = dtTmp[0];
                    mTmpInput[1] = dtTmp[intCountIn + intCountLunch - 1];
                    if (intCountOut > 1)
                    {
                        mTmpInput[2] = dtTmp[intCountIn + intCountLunch];
                        mTmpInput[3] = dtTmp[(int)dtTmp.Count() - 1];
                    }
                    else if (intCountOut == 1)
                    {
                        // A single afternoon punch goes to whichever slot it is nearer. With an
                        // afternoon of 13:00–17:00, a punch at 14:00 is 1 hour from the start and
                        // 3 hours from the end, so it becomes the return from lunch.
                        if (dtTmp[intCountIn + intCountLunch] - mTmpTimeWorking[2] < mTmpTimeWorking[3] - dtTmp[intCountIn + intCountLunch])
                        {
                            mTmpInput[2] = dtTmp[intCountIn + intCountLunch];
                        }
                        else
                        {
                            mTmpInput[3] = dtTmp[intCountIn + intCountLunch];
                        }
                    }
                }
                else if (intCountOut >= 2)
                {
                    // With no morning punch, the lone lunch punch is taken as leaving for lunch,
                    // and dtTmp[intCountLunch], which is dtTmp[1], is the first afternoon punch.
                    mTmpInput[1] = dtTmp[0];
                    mTmpInput[2] = dtTmp[intCountLunch];
                    mTmpInput[3] = dtTmp[(int)dtTmp.Count() - 1];
                }
                else if (intCountOut == 1)
                {
                    mTmpInput[1] = dtTmp[0];
                    mTmpInput[3] = dtTmp[(int)dtTmp.Count() - 1];
                }
                else
                {
                    mTmpInput[1] = dtTmp[0];
                }
            }
            else
            {
                // With no lunch punch and an odd morning count above one, the leaving-for-lunch
                // slot is not set.
                if (intCountIn >= 2)
                {
                    mTmpInput[0] = dtTmp[0];
                    if (intCountIn % 2 == 0)
                    {
                        mTmpInput[1] = dtTmp[intCountIn - 1];
                    }
                }
                else if (intCountIn == 1)
                {
                    mTmpInput[0] = dtTmp[0];
                }

                if (intCountOut >= 2)
                {
                    // The first afternoon punch is taken as the return only when the morning count
                    // is even, including zero.
                    if (intCountIn % 2 == 0)
                    {
                        mTmpInput[2] = dtTmp[intCountIn];
                    }
                    mTmpInput[3] = dtTmp[(int)dtTmp.Count() - 1];
                }
                else if (intCountOut == 1)
                {
                    // A lone afternoon punch is the last punch of the day, so it fills the out
                    // slot.
                    mTmpInput[3] = dtTmp[intCountIn];
                }
            }
            #region update decimal check in out time

            // With fewer than two punches, the counters are left as they were after the formatting
            // at the top.
            if (dtTmp.Count() >= 2)
            {
                if (!strLunchStart.Equals(string.Empty) && !strLunchEnd.Equals(string.Empty))
                {
                    if (isLastRegister)
                    {
                        if (!isNotRegister)
                        {
                            // Overwrites decLateCount with the value for the whole span from the
                            // first to the last punch, whatever the slot picking above chose.
                            decLateCount = FuncGetTimeCount(dtTmp[0], dtTmp[dtTmp.Count() - 1],
                                mTmpTimeWorking[0], mTmpTimeWorking[1], mTmpTimeWorking[2], mTmpTimeWorking[3]);
                        }
                        else
                        {
                            // The morning pair assigns its value and the afternoon pair adds to
                            // it. If the morning pair is missing, the afternoon value is added to
                            // the decLateCount passed in.
                            if (mTmpInput[0].CompareTo(dtTimeEmpty) != 0 && mTmpInput[1].CompareTo(dtTimeEmpty) != 0)
                            {
                                decLateCount = FuncGetTimeCount(mTmpInput[0], mTmpInput[1],
                                    mTmpTimeWorking[0], mTmpTimeWorking[1], mTmpTimeWorking[2], mTmpTimeWorking[3]);
                            }
                            if (mTmpInput[2].CompareTo(dtTimeEmpty) != 0 && mTmpInput[3].CompareTo(dtTimeEmpty) != 0)
                            {
                                decLateCount += FuncGetTimeCount(mTmpInput[2], mTmpInput[3],
                                    mTmpTimeWorking[0], mTmpTimeWorking[1], mTmpTimeWorking[2], mTmpTimeWorking[3]);
                            }
                        }
                    }
                    else if (dtTmp.Count() % 2 == 0)
                    {
                        // Punches are read in pairs. Worked spans (0–1, 2–3) add to decLateCount
                        // and the gaps between them (1–2) add to decEarlyCount: with four punches,
                        // i1 = 0 is late, 1 is early and 2 is late. An odd number of punches adds
                        // nothing here.
                        for (int i1 = 0; i1 < dtTmp.Count() - 1; i1++)
                        {
                            if (i1 % 2 == 0)
                            {
                                decLateCount += FuncGetTimeCount(dtTmp[i1], dtTmp[i1 + 1],
                                    mTmpTimeWorking[0], mTmpTimeWorking[1], mTmpTimeWorking[2], mTmpTimeWorking[3]);
                            }
                            else
                            {
                                decEarlyCount += FuncGetTimeCount(dtTmp[i1], dtTmp[i1 + 1],
                                    mTmpTimeWorking[0], mTmpTimeWorking[1], mTmpTimeWorking[2], mTmpTimeWorking[3]);
                            }
                        }
                    }
                }
                else if (!strLunchStart.Equals(string.Empty))
                {
                    if (isLastRegister)
                    {
                        if (mTmpInput[0].CompareTo(dtTimeEmpty) != 0 && mTmpInput[1].CompareTo(dtTimeEmpty) != 0)
                        {
                            // Only the morning part of the schedule, entries 0 and 1, is passed to
                            // the half-day calculation.
                            decLateCount = FuncGetTimeCountShift(mTmpInput[0], mTmpInput[1], mTmpTimeWorking[0], mTmpTimeWorking[1]);
                        }
                    }
                    else
                    {
                        // Counts the punches up to the leaving-for-lunch slot picked above, then
                        // pairs them from the first punch on. An odd count adds nothing.
                        int intCountMorning = 0;
                        for (int j = 0; j < dtTmp.Count(); j++)
                        {
                            if (dtTmp[j].CompareTo(mTmpInput[1]) <= 0)
                            {
                                intCountMorning++;
                            }
                        }

                        if (intCountMorning >= 2 && intCountMorning % 2 == 0)
                        {
                            for (int i1 = 0; i1 < intCountMorning - 1; i1++)
                            {
                                if (i1 % 2 == 0)
                                {
                                    decLateCount += FuncGetTimeCountShift(dtTmp[i1], dtTmp[i1 + 1], mTmpTimeWorking[0], mTmpTimeWorking[1]);
                                }
                                else
                                {
                                    decEarlyCount += FuncGetTimeCountShift(dtTmp[i1], dtTmp[i1 + 1], mTmpTimeWorking[0], mTmpTimeWorking[1]);
                                }
                            }
                        }
                    }
                }
                else if (!strLunchEnd.Equals(string.Empty))
                {
                    if (isLastRegister)
                    {
                        if (mTmpInput[2].CompareTo(dtTimeEmpty) != 0 && mTmpInput[3].CompareTo(dtTimeEmpty) != 0)
                        {
                            decLateCount = FuncGetTimeCountShift(mTmpInput[2], mTmpInput[3], mTmpTimeWorking[2], mTmpTimeWorking[3]);
                        }
                    }
                    else
                    {
                        // intCountBefore moves the index to the first punch at or after the return
                        // slot. For example, with five punches and one of them earlier, i1 runs
                        // over dtTmp[1] to dtTmp[4].
                        int intCountBefore = 0;
                        int intCountAfternoon = 0;
                        for (int j = 0; j < dtTmp.Count(); j++)
                        {
                            if (dtTmp[j].CompareTo(mTmpInput[2]) >= 0)
                            {
                                intCountAfternoon++;
                            }
                            else
                            {
                                intCountBefore++;
                            }
                        }

                        // As in the morning case, pairs alternate between late and early, and an
                        // odd afternoon count adds nothing.
                        if (intCountAfternoon >= 2 && intCountAfternoon % 2 == 0)
                        {
                            for (int i1 = 0; i1 < intCountAfternoon - 1; i1++)
                            {
                                if (i1 % 2 == 0)
                                {
                                    decLateCount += FuncGetTimeCountShift(dtTmp[i1 + intCountBefore], dtTmp[i1 + 1 + intCountBefore], mTmpTimeWorking[2], mTmpTimeWorking[3]);
                                }
                                else
                                {
                                    decEarlyCount += FuncGetTimeCountShift(dtTmp[i1 + intCountBefore], dtTmp[i1 + 1 + intCountBefore], mTmpTimeWorking[2], mTmpTimeWorking[3]);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // When neither lunch time is given, no amount is computed and decLateCount is
                    // only formatted again.
                    AppData.Instance.SetFormatDecimalNumber(ref decLateCount);
                }
            }
            #endregion

            #region update time input not register
            // Runs only when IS_NOT_REGISTER is false and both lunch times are non-empty. It
            // compares the new slots with dtIn, the in-time saved on entry.
            if (!isNotRegister)
            {
                if (!strLunchStart.Equals(string.Empty))
                {
                    if (!strLunchEnd.Equals(string.Empty))
                    {
                        // When both the in slot and the leaving-for-lunch slot ended up later than
                        // the saved in-time, both are set back to it and the method ends.
                        if (mTmpInput[0].CompareTo(dtIn) > 0)
                        {
                            if (mTmpInput[1].CompareTo(dtIn) > 0)
                            {
                                mTmpInput[0] = dtIn;
                                mTmpInput[1] = dtIn;
                                return;
                            }
                        }

                        if (mTmpInput[0].CompareTo(dtIn) == 0)
                        {
                            mTmpInput[0] = dtIn;
                            return;
                        }

                        if (mTmpInput[1].CompareTo(dtIn) == 0)
                        {
                            mTmpInput[1] = dtIn;
                        }
                    }
                }
            }
            #endregion
        }
        #endregion

    }
}
