/*
 * Before the shared save runs, this filters the edited rows of the sabbatical timesheet table.
 * Each Modified row of DataTable is matched by group code against a row in the dataTable field,
 * scanning forward from the last match. If any compared day, minute or description column differs,
 * the row is stamped with the update user and server time. Otherwise its edits are rejected. The
 * base UpdateData then runs on the filtered rows, so this filtering must finish first.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;



namespace GARRERIA.IIBusiness.HR
{
    public partial class Dm_Timesheet_Year_Sabbatical : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Rows in any state other than Modified are not touched here and reach the base save as
        /// they are.
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                // Read once before the loop so every row stamped in this call gets the same update
                // date.
                this.currentTime = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);
                // Start position for the next search in dataTable. It moves past each matched row,
                // so matching relies on both tables listing group codes in the same order.
                // Example: if the first Modified row matched dataTable row 3, the next Modified
                // row is searched for from row 4 on.
                int index = 0;
                foreach (DataRow rowNew in this.DataTable.Rows)
                {
                    switch (rowNew.RowState)
                    {
                        case DataRowState.Modified:
                            // If no row from index onward has the same group code, the loop ends
                            // without a match. The row then stays Modified but is not stamped, and
                            // index is unchanged.
                            for (int i = index; i < dataTable.Rows.Count; i++)
                            {
                                DataRow rowOld = dataTable.Rows[i];
                                // Group codes are compared as strings, so the underlying column
                                // type does not affect the match.
                                if (rowNew[Constant.KEY_GROUP_CODE].ToString() != rowOld[Constant.KEY_GROUP_CODE].ToString()) continue;
                                // Numeric columns are compared as decimal, so 1 and 1.0 count as
                                // equal. A DBNull in any of them makes Convert.ToDecimal throw
                                // InvalidCastException, which the catch below does not handle. The
                                // description goes through Convert.ToString, which turns DBNull
                                // into an empty string, so a null and an empty description count
                                // as the same.
                                if (Convert.ToDecimal(rowNew[Constant.SABBATICAL_NOT_ADD_WORKING_DAY]) != Convert.ToDecimal(rowOld[Constant.SABBATICAL_NOT_ADD_WORKING_DAY])
                                    || Convert.ToDecimal(rowNew[Constant.SABBATICAL_PREGNANCY_MATERNITY_DAY]) != Convert.ToDecimal(rowOld[Constant.SABBATICAL_PREGNANCY_MATERNITY_DAY])
                                    || Convert.ToDecimal(rowNew[Constant.TIMESHEET_ADD_COMPENSETORY_LEAVE_DAY]) != Convert.ToDecimal(rowOld[Constant.TIMESHEET_ADD_COMPENSETORY_LEAVE_DAY])
                                    || Convert.ToDecimal(rowNew[Constant.TIMESHEET_ADD_UNPAID_LEAVE_DAY]) != Convert.ToDecimal(rowOld[Constant.TIMESHEET_ADD_UNPAID_LEAVE_DAY])
                                    || Convert.ToDecimal(rowNew[Constant.TIMESHEET_ADD_MEDICAL_LEAVE_DAY]) != Convert.ToDecimal(rowOld[Constant.TIMESHEET_ADD_MEDICAL_LEAVE_DAY])
                                    || Convert.ToDecimal(rowNew[Constant.TIMESHEET_ADD_COMPASSIONATE_LEAVE_DAY]) != Convert.ToDecimal(rowOld[Constant.TIMESHEET_ADD_COMPASSIONATE_LEAVE_DAY])
                                    || Convert.ToDecimal(rowNew[Constant.TIMESHEET_ADD_BEREAVEMENT_LEAVE_DAY]) != Convert.ToDecimal(rowOld[Constant.TIMESHEET_ADD_BEREAVEMENT_LEAVE_DAY])
                                    || Convert.ToDecimal(rowNew[Constant.TIMESHEET_ADD_MILITARY_DAY]) != Convert.ToDecimal(rowOld[Constant.TIMESHEET_ADD_MILITARY_DAY])
                                    || Convert.ToDecimal(rowNew[Constant.TIMESHEET_ADD_JURY_DAY]) != Convert.ToDecimal(rowOld[Constant.TIMESHEET_ADD_JURY_DAY])
                                    || Convert.ToDecimal(rowNew[Constant.TIMESHEET_ADD_RELOCATION_DAY]) != Convert.ToDecimal(rowOld[Constant.TIMESHEET_ADD_RELOCATION_DAY])
                                    || Convert.ToDecimal(rowNew[Constant.TIMESHEET_ADD_COVID_DAY]) != Convert.ToDecimal(rowOld[Constant.TIMESHEET_ADD_COVID_DAY])
                                    || Convert.ToDecimal(rowNew[Constant.TIMESHEET_ADD_STUDY_LEAVE_DAY]) != Convert.ToDecimal(rowOld[Constant.TIMESHEET_ADD_STUDY_LEAVE_DAY])
                                    || Convert.ToDecimal(rowNew[Constant.TIMESHEET_ADD_PERMANANT_DISABLE_DAY]) != Convert.ToDecimal(rowOld[Constant.TIMESHEET_ADD_PERMANANT_DISABLE_DAY])
                                    || Convert.ToDecimal(rowNew[Constant.TIMESHEET_ADD_SPECIAL_LEAVE_DAY]) != Convert.ToDecimal(rowOld[Constant.TIMESHEET_ADD_SPECIAL_LEAVE_DAY])
                                    || Convert.ToDecimal(rowNew[Constant.ADDITIONAL_COMPENSETORY_LEAVE_MIN]) != Convert.ToDecimal(rowOld[Constant.ADDITIONAL_COMPENSETORY_LEAVE_MIN])
                                    || Convert.ToDecimal(rowNew[Constant.ADDITIONAL_UNPAID_LEAVE_MIN]) != Convert.ToDecimal(rowOld[Constant.ADDITIONAL_UNPAID_LEAVE_MIN])
                                    || Convert.ToDecimal(rowNew[Constant.ADDITIONAL_MEDICAL_LEAVE_MIN]) != Convert.ToDecimal(rowOld[Constant.ADDITIONAL_MEDICAL_LEAVE_MIN])
                                    || Convert.ToDecimal(rowNew[Constant.ADDITIONAL_COMPASSIONATE_LEAVE_MIN]) != Convert.ToDecimal(rowOld[Constant.ADDITIONAL_COMPASSIONATE_LEAVE_MIN])
                                    || Convert.ToDecimal(rowNew[Constant.ADDITIONAL_BEREAVEMENT_LEAVE_MIN]) != Convert.ToDecimal(rowOld[Constant.ADDITIONAL_BEREAVEMENT_LEAVE_MIN])
                                    || Convert.ToDecimal(rowNew[Constant.ADDITIONAL_MILITARY_MIN]) != Convert.ToDecimal(rowOld[Constant.ADDITIONAL_MILITARY_MIN])
                                    || Convert.ToDecimal(rowNew[Constant.ADDITIONAL_JURY_MIN]) != Convert.ToDecimal(rowOld[Constant.ADDITIONAL_JURY_MIN])
                                    || Convert.ToDecimal(rowNew[Constant.ADDITIONAL_RELOCATION_MIN]) != Convert.ToDecimal(rowOld[Constant.ADDITIONAL_RELOCATION_MIN])
                                    || Convert.ToDecimal(rowNew[Constant.ADDITIONAL_COVID_MIN]) != Convert.ToDecimal(rowOld[Constant.ADDITIONAL_COVID_MIN])
                                    || Convert.ToDecimal(rowNew[Constant.ADDITIONAL_STUDY_LEAVE_MIN]) != Convert.ToDecimal(rowOld[Constant.ADDITIONAL_STUDY_LEAVE_MIN])
                                    || Convert.ToDecimal(rowNew[Constant.ADDITIONAL_PERMANENT_DISABLE_MIN]) != Convert.ToDecimal(rowOld[Constant.ADDITIONAL_PERMANENT_DISABLE_MIN])
                                    || Convert.ToDecimal(rowNew[Constant.ADDITIONAL_SPECIAL_LEAVE_MIN]) != Convert.ToDecimal(rowOld[Constant.ADDITIONAL_SPECIAL_LEAVE_MIN])
                                    || Convert.ToDecimal(rowNew[Constant.SABBATICAL_ADD_COMPENSETORY_LEAVE_DAY]) != Convert.ToDecimal(rowOld[Constant.SABBATICAL_ADD_COMPENSETORY_LEAVE_DAY])
                                    || Convert.ToDecimal(rowNew[Constant.SABBATICAL_ADD_WEEKEND_DAY]) != Convert.ToDecimal(rowOld[Constant.SABBATICAL_ADD_WEEKEND_DAY])
                                    || Convert.ToDecimal(rowNew[Constant.TIMESHEET_ADD_ANNUAL_LEAVE_DAY]) != Convert.ToDecimal(rowOld[Constant.TIMESHEET_ADD_ANNUAL_LEAVE_DAY])
                                    || Convert.ToDecimal(rowNew[Constant.ADDITIONAL_ANNUAL_LEAVE_MIN]) != Convert.ToDecimal(rowOld[Constant.ADDITIONAL_ANNUAL_LEAVE_MIN])
                                    || Convert.ToString(rowNew[Constant.KEY_DESCRIPTION]) != Convert.ToString(rowOld[Constant.KEY_DESCRIPTION]))
                                {
                                    // Move past the matched row so a later Modified row cannot
                                    // match it again.
                                    index = i + 1;
                                    // Audit columns are set only when a compared value really
                                    // differs, so they track actual edits.
                                    rowNew[Constant.KEY_UPDATE_USER] = this.GARRERIAMain.UserInfo.UserID;
                                    rowNew[Constant.KEY_UPDATE_DATE] = this.currentTime;
                                    break;
                                }
                                else
                                {
                                    // Nothing compared differs, so the row's original values are
                                    // restored and its state returns to Unchanged, which keeps it
                                    // out of the save. Edits to columns not in the list above are
                                    // reverted with it. The row stays in Rows, so the foreach
                                    // continues.
                                    rowNew.RejectChanges();
                                    index = i + 1;
                                    break;
                                }
                            }
                            break;
                    }
                }
                // Called after the loop so the base save sees the stamped rows and the rejected
                // rows already back in Unchanged state.
                base.UpdateData();
            }
            catch (GARRERIA.Base.Systems.GARRERIAException exc)
            {
                // Passes the error on to the caller. Exceptions of other types are not caught here
                // and propagate directly.
                throw exc;
            }
        }
    }
}
