/*
 * Writes the day's time-keeping results from this object's DataTable into three plan tables: the
 * shift plan, the stoppage plan and the overtime plan. Update_Hr_Plan_Shift edits one employee's
 * day column in a shift plan that is loaded once and kept in c78dd9a231924d47f199265b580e843e4,
 * recalculates through GetAllDataLogTimeAndCalculate, and undoes its edits if that fails. The
 * other two methods load a plan table, give it a primary key, update matching rows, add missing
 * ones and save once at the end. The date in cb8d368a79b7aad7e47559a9683fcd4d0 chooses the day
 * column and the plan date, and the flag cd16997980e3ede52ca7e85bd307c0cc1 gates the overtime
 * update.
 */
using GARRERIA.Base.Classes;
using System;
using System.Data;
using System.Text;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3 : ObjectBase
    {
        /// <summary>
        /// Returns an empty string when the shift was saved, the message from the recalculation
        /// when it failed, and MSG_INFO_110 when no plan row matched and IsCheckChangeShift is
        /// false.
        /// </summary>
        public string Update_Hr_Plan_Shift(DataRow dr)
        {
            // temp changes only inside the matched branch, and that branch always returns, so at
            // the final check temp still holds IsCheckChangeShift.
            bool temp = IsCheckChangeShift;
            string msgError = String.Empty;
            string oldEmp_Shift_Id = String.Empty;
            // This value is read before anything is edited, and on rollback it restores both
            // Shift_Id and Emp_Shift_Id, so Shift_Id gets the old Emp_Shift_Id and not its own
            // earlier value.
            oldEmp_Shift_Id = dr[Hr_Time_Work_V3_Fields.Emp_Shift_Id].ToString();

            // The plan is loaded once per instance, so later calls reuse the same table, including
            // edits made by earlier calls.
            if (c78dd9a231924d47f199265b580e843e4 == null)
            {
                DateTime dtFrom = new DateTime(cb8d368a79b7aad7e47559a9683fcd4d0.Year, cb8d368a79b7aad7e47559a9683fcd4d0.Month, 1);
                // Day_Start is the first of the current month, while Day_End is 65 days after the
                // first of the month two months earlier.
                DateTime fromDate = dtFrom.AddMonths(-2);
                DateTime toDate = fromDate.AddDays(65);
                c78dd9a231924d47f199265b580e843e4 = new Hr_Shift_Plan_V2(this.GARRERIAMain, cb8d368a79b7aad7e47559a9683fcd4d0, cb8d368a79b7aad7e47559a9683fcd4d0);
                c78dd9a231924d47f199265b580e843e4.Day_Start = dtFrom;
                c78dd9a231924d47f199265b580e843e4.Day_End = toDate;
                c78dd9a231924d47f199265b580e843e4.LoadData();
            }
            if (c78dd9a231924d47f199265b580e843e4 != null)
            {
                if (c78dd9a231924d47f199265b580e843e4.DataTable.Rows.Count > 0)
                {
                    foreach (DataRow drPlan in c78dd9a231924d47f199265b580e843e4.DataTable.Rows)
                    {
                        // The first row matching both Emp_Code and Pay_Code is used and the method
                        // returns from it, so any later duplicate rows are never touched.
                        if (drPlan[Hr_Plan_Shift_Fields.Emp_Code].ToString() == dr[Hr_Plan_Shift_Fields.Emp_Code].ToString())
                        {
                            if (drPlan[Hr_Plan_Shift_Fields.Pay_Code].ToString() == dr[Hr_Plan_Shift_Fields.Pay_Code].ToString())
                            {
                                #region Update Total Custom
                                // The plan has one column per day named "C" plus the day number,
                                // so day 7 reads column "C7". The old value is kept so it can be
                                // restored on rollback.
                                object oldPlanShift = drPlan["C" + cb8d368a79b7aad7e47559a9683fcd4d0.Day.ToString()];
                                drPlan["C" + cb8d368a79b7aad7e47559a9683fcd4d0.Day.ToString()] = dr[Hr_Time_Work_V3_Fields.Shift_Id];
                                dr[Hr_Time_Work_V3_Fields.Emp_Shift_Id] = dr[Hr_Time_Work_V3_Fields.Shift_Id];

                                // The shift is written to both the row and the plan column before
                                // recalculating, so the recalculation reads the new shift. If it
                                // returns false or sets any message, the row's Shift_Id and
                                // Emp_Shift_Id are both reset to the Emp_Shift_Id read on entry,
                                // and the plan column is reset to its previous value.
                                // The plan is then not saved, because UpdateData is never reached.
                                temp = GetAllDataLogTimeAndCalculate(cd16997980e3ede52ca7e85bd307c0cc1, dr, ref msgError);

                                if (temp == false || msgError != string.Empty)
                                {
                                    dr[Hr_Time_Work_V3_Fields.Shift_Id] = oldEmp_Shift_Id;
                                    dr[Hr_Time_Work_V3_Fields.Emp_Shift_Id] = oldEmp_Shift_Id;
                                    drPlan["C" + cb8d368a79b7aad7e47559a9683fcd4d0.Day.ToString()] = oldPlanShift;
                                    return msgError;
                                }
                                #endregion
                                // UpdateData saves the whole cached plan table, so pending edits
                                // left by earlier calls on this instance are saved with this one.
                                drPlan.EndEdit();
                                c78dd9a231924d47f199265b580e843e4.UpdateData();
                               return msgError;
                            }
                        }
                    }
                }
            }
            // Reached only when the plan is empty or no row matched the employee and pay code.
            if (temp == false)
            {
                msgError = GARRERIAMain.ResourceManager.GetLocalizedText("MSG_INFO_110", "MSG_INFO_110");
            }
            return msgError;
        }
        /// <summary>
        /// Copies each live row's stoppage figures into the stoppage plan, keyed by shift, date and
        /// employee. It returns true after saving, or false with the exception text in error.
        /// </summary>
        public bool UpdateHrPlanStoppage()
        {
            try
            {
                Hr_Plan_Stoppage hrbs = new Hr_Plan_Stoppage(base.GARRERIAMain, cb8d368a79b7aad7e47559a9683fcd4d0, cb8d368a79b7aad7e47559a9683fcd4d0);
                DataTable dtx = hrbs.DataTable;
                // The key lets Rows.Find match rows below. Setting it throws if the loaded rows
                // already hold duplicate or null keys, and the catch then returns false.
                dtx.PrimaryKey = new DataColumn[3] { hrbs.DataTable.Columns[Hr_Time_Work_V3_Fields.Emp_Shift_Id], hrbs.DataTable.Columns[Hr_Time_Work_V3_Fields.Plan_Date], hrbs.DataTable.Columns[Hr_Time_Work_V3_Fields.Emp_Code] };

                // Iterates this object's own rows and not the stoppage plan's.
                foreach (DataRow drx in DataTable.Rows)
                {
                    if (drx.RowState != DataRowState.Deleted)
                    {
                        // Only rows with a non-zero Cost_Stop are copied. A DBNull Cost_Stop makes
                        // Convert.ToDecimal throw, which ends the whole method with false and
                        // saves nothing.
                        if (Convert.ToDecimal(drx[Hr_Time_Work_V3_Fields.Cost_Stop]) == 0)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }

                    // The key values follow the PrimaryKey order, and Work_Date is matched against
                    // the Plan_Date column.
                    DataRow newDr = hrbs.DataTable.Rows.Find(new object[3] { drx[Hr_Time_Work_V3_Fields.Emp_Shift_Id], drx[Hr_Time_Work_V3_Fields.Work_Date], drx[Hr_Time_Work_V3_Fields.Emp_Code] });
                    if (newDr != null)
                    {
                        // A matched row keeps its key columns; only these four columns are
                        // overwritten.
                        newDr[Hr_Time_Work_V3_Fields.Creater] = cb8d368a79b7aad7e47559a9683fcd4d0;
                        newDr[Hr_Time_Work_V3_Fields.Updater] = cb8d368a79b7aad7e47559a9683fcd4d0;
                        newDr[Hr_Time_Work_V3_Fields.NStop] = drx[Hr_Time_Work_V3_Fields.Cost_Stop];
                        newDr[Hr_Time_Work_V3_Fields.Att_Date] = drx[Hr_Time_Work_V3_Fields.Amount_Stop];
                        newDr.EndEdit();
                    }
                    else
                    {
                        // A new row takes its Plan_Date from cb8d368a79b7aad7e47559a9683fcd4d0 and
                        // not from the row's Work_Date.
                        newDr = hrbs.AddNew();
                        newDr[Hr_Time_Work_V3_Fields.Emp_Shift_Id] = drx[Hr_Time_Work_V3_Fields.Emp_Shift_Id];
                        newDr[Hr_Time_Work_V3_Fields.Emp_Code] = drx[Hr_Time_Work_V3_Fields.Emp_Code];
                        newDr[Hr_Time_Work_V3_Fields.Pay_Code] = drx[Hr_Time_Work_V3_Fields.Pay_Code];
                        newDr[Hr_Time_Work_V3_Fields.Plan_Date] = cb8d368a79b7aad7e47559a9683fcd4d0;
                        newDr[Hr_Time_Work_V3_Fields.Creater] = cb8d368a79b7aad7e47559a9683fcd4d0;
                        newDr[Hr_Time_Work_V3_Fields.Updater] = cb8d368a79b7aad7e47559a9683fcd4d0;
                        newDr[Hr_Time_Work_V3_Fields.NStop] = drx[Hr_Time_Work_V3_Fields.Cost_Stop];
                        newDr[Hr_Time_Work_V3_Fields.Att_Date] = drx[Hr_Time_Work_V3_Fields.Amount_Stop];
                    }
                }

                // One save follows the loop, so an exception thrown earlier leaves every edit made
                // here unsaved.
                hrbs.UpdateData();
                return true;
            }
            catch (Exception ex)
            {
                // error receives the full exception text, including the stack trace, for the
                // caller to read after a false return.
                error = "";
                error = ex.ToString();
                
                return false;
            }
        }
        /// <summary>
        /// Merges the CX, LV, TL and per-day custom values of modified rows into the overtime plan,
        /// keyed by employee and date. It returns true even when the flag skips all the work.
        /// </summary>
        public bool Update_To_Hr_Plan_Overtime()
        {
            try
            {
                // When cd16997980e3ede52ca7e85bd307c0cc1 is false, nothing is loaded or saved.
                if (cd16997980e3ede52ca7e85bd307c0cc1)
                {
                    Hr_Plan_Overtime hrbs = new Hr_Plan_Overtime(base.GARRERIAMain, cb8d368a79b7aad7e47559a9683fcd4d0, cb8d368a79b7aad7e47559a9683fcd4d0);
                    DataTable dtx = hrbs.DataTable;
                    // The key pairs Emp_Code with Plan_Date, and each row's Work_Date is matched
                    // against Plan_Date below.
                    dtx.PrimaryKey = new DataColumn[2] { hrbs.DataTable.Columns[Hr_Time_Work_V3_Fields.Emp_Code], hrbs.DataTable.Columns[Hr_Time_Work_V3_Fields.Plan_Date] };

                    foreach (DataRow drx in DataTable.Rows)
                    {
                        // Only Modified rows are merged. Added, unchanged and deleted rows are
                        // skipped, as are rows whose CX is DBNull.
                        if (drx.RowState == DataRowState.Modified)
                        {
                            if (drx[Hr_Plan_Overtime_Fields.CX] != null)
                            {
                                if (drx[Hr_Plan_Overtime_Fields.CX] != DBNull.Value)
                                {
                                    DataRow oldDr = hrbs.DataTable.Rows.Find(new object[2] { drx[Hr_Time_Work_V3_Fields.Emp_Code], drx[Hr_Time_Work_V3_Fields.Work_Date] });
                                    if (oldDr != null)
                                    {
                                        #region update total cx,lv,tl

                                        // Values are compared as decimals and copied only when
                                        // they differ. A DBNull on either side throws, which stops
                                        // the method with false before UpdateData.
                                        if (Convert.ToDecimal(oldDr[Hr_Time_Work_V3_Fields.CX]) != Convert.ToDecimal(drx[Hr_Time_Work_V3_Fields.CX]))
                                        {
                                            oldDr[Hr_Time_Work_V3_Fields.CX] = drx[Hr_Time_Work_V3_Fields.CX];
                                        }
                                        if (Convert.ToDecimal(oldDr[Hr_Plan_Overtime_Fields.LV]) != Convert.ToDecimal(drx[Hr_Plan_Overtime_Fields.LV]))
                                        {
                                            oldDr[Hr_Plan_Overtime_Fields.LV] = drx[Hr_Plan_Overtime_Fields.LV];
                                        }
                                        if (Convert.ToDecimal(oldDr[Hr_Plan_Overtime_Fields.TL]) != Convert.ToDecimal(drx[Hr_Plan_Overtime_Fields.TL]))
                                        {
                                            oldDr[Hr_Plan_Overtime_Fields.TL] = drx[Hr_Plan_Overtime_Fields.TL];
                                        }

                                        #endregion

                                        #region update custom

                                        // There is one custom column per possible day, 1 to 31,
                                        // each named PrefixCustom plus the day number plus
                                        // SuffixCustom.
                                        for (int i = 1; i <= 31; i += 1)
                                        {
                                            if (Convert.ToDecimal(oldDr[Hr_Plan_Shift_Fields.PrefixCustom + i.ToString() + Hr_Plan_Shift_Fields.SuffixCustom]) != Convert.ToDecimal(drx[Hr_Plan_Shift_Fields.PrefixCustom + i.ToString() + Hr_Plan_Shift_Fields.SuffixCustom]))
                                            {
                                                oldDr[Hr_Plan_Shift_Fields.PrefixCustom + i.ToString() + Hr_Plan_Shift_Fields.SuffixCustom] = drx[Hr_Plan_Shift_Fields.PrefixCustom + i.ToString() + Hr_Plan_Shift_Fields.SuffixCustom];
                                            }
                                        }

                                        #endregion
                                        oldDr.EndEdit();
                                    }
                                    else
                                    {
                                        // A new row is fixed to a night overtime type, 8 work
                                        // hours, and cb8d368a79b7aad7e47559a9683fcd4d0 as its plan
                                        // date.
                                        DataRow newDr = hrbs.AddNew();
                                        newDr[Hr_Time_Work_V3_Fields.Emp_Code] = drx[Hr_Time_Work_V3_Fields.Emp_Code];
                                        newDr[Hr_Plan_Overtime_Fields.Pay_Code] = drx[Hr_Plan_Overtime_Fields.Pay_Code];
                                        newDr[Hr_Time_Work_V3_Fields.Emp_Shift_Id] = drx[Hr_Time_Work_V3_Fields.Emp_Shift_Id];
                                        newDr[Hr_Time_Work_V3_Fields.Overtime_Type] = Hr_Overtime_Type.Night;
                                        newDr[Hr_Time_Work_V3_Fields.Plan_Date] = cb8d368a79b7aad7e47559a9683fcd4d0;
                                        newDr[Hr_Time_Work_V3_Fields.Work_Hours] = 8;
                                        newDr[Hr_Time_Work_V3_Fields.Creater] = cb8d368a79b7aad7e47559a9683fcd4d0;
                                        newDr[Hr_Time_Work_V3_Fields.Updater] = cb8d368a79b7aad7e47559a9683fcd4d0;
                                        // DBNull source values are not copied, so those columns
                                        // keep the new row's defaults.
                                        if (drx[Hr_Plan_Overtime_Fields.CX] != null)
                                        {
                                            if (drx[Hr_Plan_Overtime_Fields.CX] != DBNull.Value)
                                            {
                                                newDr[Hr_Plan_Overtime_Fields.CX] = drx[Hr_Plan_Overtime_Fields.CX];
                                            }
                                        }
                                        if (drx[Hr_Plan_Overtime_Fields.LV] != null)
                                        {
                                            if (drx[Hr_Plan_Overtime_Fields.LV] != DBNull.Value)
                                            {
                                                newDr[Hr_Plan_Overtime_Fields.LV] = drx[Hr_Plan_Overtime_Fields.LV];
                                            }
                                        }
                                        if (drx[Hr_Plan_Overtime_Fields.TL] != null)
                                        {
                                            if (drx[Hr_Plan_Overtime_Fields.TL] != DBNull.Value)
                                            {
                                                newDr[Hr_Plan_Overtime_Fields.TL] = drx[Hr_Plan_Overtime_Fields.TL];
                                            }
                                        }

                                        for (int i = 1; i <= 31; i += 1)
                                        {
                                            if (drx[Hr_Plan_Shift_Fields.PrefixCustom + i.ToString() + Hr_Plan_Shift_Fields.SuffixCustom] != null)
                                            {
                                                if (drx[Hr_Plan_Shift_Fields.PrefixCustom + i.ToString() + Hr_Plan_Shift_Fields.SuffixCustom] != DBNull.Value)
                                                {
                                                    newDr[Hr_Plan_Shift_Fields.PrefixCustom + i.ToString() + Hr_Plan_Shift_Fields.SuffixCustom] = drx[Hr_Plan_Shift_Fields.PrefixCustom + i.ToString() + Hr_Plan_Shift_Fields.SuffixCustom];
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // A single save covers all the updated and added rows.
                    hrbs.UpdateData();
                }
                return true;
            }
            catch (Exception ex)
            {
                // As in the stoppage update, error holds the full exception text and nothing from
                // this call is saved.
                error = "";
                error = ex.ToString();

                return false;
            }
        }
    }
}
