/*
 * Loads lookup tables into the shared DataSet and writes a per-department shift time into the
 * object's own table, base.TableName. LoadOtherDm adds each CC_ table only when the DataSet lacks
 * it, while RefreshDm reloads its two tables every time and resets a key. SetDefaultDayTotal reads
 * working-day rows, prefers those whose WorkingTimeGroup equals TimeKeepingType, and copies each
 * row's ShiftTime into a caller-named column of matching rows, marking them through Stt.
 * MathRoundDecimal is a static helper that rounds half away from zero, including to tens or
 * hundreds.
 */
namespace GARRERIA.HRMBusiness.PR
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.ShareBusiness.HR;
    using System;
    using System.Data;
    using GARRERIA.Base.Utilities;

    public partial class Pr_Employee_Salary_New_Day : ObjectBase
    {
        /// <summary>
        /// Each IndexOf check makes repeated calls cheap: a table already cached under its CC_ name
        /// is kept as is, not reloaded.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (base.DataSet.Tables.IndexOf("CC_M_partner") < 0)
            {
                // The partner lookup is the union of two sources, each limited by its own
                // organization filter, so a partner in either source appears once per distinct
                // row.
                string[] commands = new string[] {
                    "Select PartnerNo, PartnerName, PartnerSortName, PartnerRef, DeptId, PositionId, JobID,  PartnerEmailAddress, PartnerTel from M_Partner where ", 
                    this.GetOrganizationFilter(), " union Select PartnerNo, PartnerName, PartnerSortName, PartnerRef, DeptId, PositionId, JobID,  PartnerEmailAddress, PartnerTel from M_Partner_AllInTiu where ", 
                    this.GetPrOrganizationFilter(), " "
                };
                string command = Functions.JoinString(commands);
                // PartnerNo is passed as the key column of the loaded table.
                base.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, "CC_M_partner", "M_Partner", "PartnerNo", command);
            }
            if (base.DataSet.Tables.IndexOf("CC_M_ExprienceType") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "CC_M_ExprienceType", "M_ExprienceType", "ExprienceTypeID");
            }
            if (base.DataSet.Tables.IndexOf("CC_Sys_Wards") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "CC_Sys_Wards", "Sys_Wards", "WardId");
            }
            if (base.DataSet.Tables.IndexOf("CC_Pr_Calendar") < 0)
            {
                DataTable dt = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "CC_Pr_Calendar", "Pr_Calendar", "CalendarNo");
            }
            if (base.DataSet.Tables.IndexOf("CC_Pr_TypeWorkingTime") < 0)
            {
                DataTable dt = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "CC_Pr_TypeWorkingTime", "Pr_TypeWorkingTime", "TemplateID");
                DataTable table = base.DataSet.Tables["CC_Pr_TypeWorkingTime"];
                // The key is composite, so the same TypeWorkingTimeCode may appear once per
                // TemplateID; a duplicate pair in the loaded data would make setting the key fail.
                DataColumn[] columns = new DataColumn[] { base.DataSet.Tables["CC_Pr_TypeWorkingTime"].Columns["TypeWorkingTimeCode"], base.DataSet.Tables["CC_Pr_TypeWorkingTime"].Columns["TemplateID"] };
                table.PrimaryKey = columns;
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, this reloads without checking whether the tables already exist.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dt = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "CC_M_ExprienceType", "M_ExprienceType", "ExprienceTypeID");
            // CC_Pr_TypeWorkingTime is filled here from Hr_StaffType keyed by StaffTypeID, and its
            // key is then set on Pr_TypeWorkingTimeItemID plus TemplateID.
            DataTable table2 = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "CC_Pr_TypeWorkingTime", "Hr_StaffType", "StaffTypeID");
            DataTable table3 = base.DataSet.Tables["CC_Pr_TypeWorkingTime"];
            DataColumn[] columns = new DataColumn[] { base.DataSet.Tables["CC_Pr_TypeWorkingTime"].Columns["Pr_TypeWorkingTimeItemID"], base.DataSet.Tables["CC_Pr_TypeWorkingTime"].Columns["TemplateID"] };
            table3.PrimaryKey = columns;
        }

        /// <summary>
        /// A null or empty tblworkingDays leaves the table untouched. Rows are visited in IdNode
        /// order, so when several working-day rows hit the same target row, the last one visited
        /// wins.
        /// </summary>
        public void SetDefaultDayTotal(string column_ncc, DataTable tblworkingDays)
        {
            decimal shiftTime = 0M;
            try
            {
                if (tblworkingDays != null)
                {
                    if (tblworkingDays.Rows.Count > 0)
                    {
                        shiftTime = 0M;
                        string s = string.Empty;
                        string filter = string.Empty;
                        DataView view = new DataView(tblworkingDays) {
                            Sort = "IdNode"
                        };
                        // If no row has this WorkingTimeGroup, control falls through to the
                        // unfiltered pass below.
                        view.RowFilter = "WorkingTimeGroup=" +this.TimeKeepingType+ "";
                        if (view.Count > 0)
                        {
                            foreach (DataRowView current in view)
                            {
                                s = current["DeptId"].ToString();
                                // After the Replace, the filter is the DeptId value followed by "
                                // or IdNode" and the child-node text. For an empty DeptId it
                                // starts with "  or IdNode". It is only used in the else branch.
                                filter = "DeptId=" + s + "  or IdNode" + Dm_Pr_Organization.GetIdNodeChild(base.GARRERIAMain, s);
                                filter = filter.Replace("DeptId=", "");
                                // Convert.ToDecimal throws on a DBNull ShiftTime, which aborts the
                                // whole method through the catch.
                                shiftTime = Convert.ToDecimal(current["ShiftTime"]);
                                // A working-day row with a DeptId sets exact matches with Stt 1. A
                                // row without one sets every target row whose DeptId passes
                                // InListAbsolute against the filter, with Stt 10.
                                if (current["DeptId"].ToString().Length > 0)
                                {
                                    foreach (DataRow row in base.DataSet.Tables[base.TableName].Rows)
                                    {
                                        // Deleted rows are skipped because reading their current
                                        // values throws DeletedRowInaccessibleException.
                                        if ((row.RowState != DataRowState.Deleted) && Functions.IsEqual(current["DeptId"].ToString(), row["DeptId"].ToString()))
                                        {
                                            row[column_ncc] = shiftTime;
                                            row["Stt"] = 1;
                                            row.EndEdit();
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (DataRow row2 in base.DataSet.Tables[base.TableName].Rows)
                                    {
                                        // Target rows with an empty DeptId are never changed by
                                        // the filter branch.
                                        if ((row2.RowState != DataRowState.Deleted) && (row2["DeptId"].ToString().Length > 0))
                                        {
                                            if (Functions.InListAbsolute(row2["DeptId"].ToString(), filter))
                                            {
                                                row2[column_ncc] = shiftTime;
                                                row2["Stt"] = 10;
                                                row2.EndEdit();
                                            }
                                        }
                                    }
                                }
                            }
                            // Returning here keeps the fallback pass from also running over the
                            // unfiltered rows.
                            return;
                        }
                        // Fallback pass: same logic as above, but over every working-day row,
                        // ignoring WorkingTimeGroup.
                        view = new DataView(tblworkingDays) {
                            Sort = "IdNode"
                        };
                        foreach (DataRowView view3 in view)
                        {
                            s = view3["DeptId"].ToString();
                            filter = "DeptId=" + s + "  or IdNode" + Dm_Pr_Organization.GetIdNodeChild(base.GARRERIAMain, s);
                            filter = filter.Replace("DeptId=", "");
                            shiftTime = Convert.ToDecimal(view3["ShiftTime"]);
                            if (view3["DeptId"].ToString().Length > 0)
                            {
                                foreach (DataRow row3 in base.DataSet.Tables[base.TableName].Rows)
                                {
                                    if ((row3.RowState != DataRowState.Deleted) && Functions.IsEqual(view3["DeptId"].ToString(), row3["DeptId"].ToString()))
                                    {
                                        row3[column_ncc] = shiftTime;
                                        row3["Stt"] = 1;
                                        row3.EndEdit();
                                    }
                                }
                            }
                            else
                            {
                                foreach (DataRow row4 in base.DataSet.Tables[base.TableName].Rows)
                                {
                                    if ((row4.RowState != DataRowState.Deleted) && (row4["DeptId"].ToString().Length > 0))
                                    {
                                        if (Functions.InListAbsolute(row4["DeptId"].ToString(), filter))
                                        {
                                            row4[column_ncc] = shiftTime;
                                            row4["Stt"] = 10;
                                            row4.EndEdit();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception is rethrown to the caller. Rows already set before the failure
                // keep their new values.
                throw exception;
            }
        }

        /// <summary>
        /// A negative decimal_places rounds to the left of the point. For example, 1250 with -2
        /// gives divisor 100, then 12.5 rounds to 13, which times 100 gives 1300.
        /// </summary>
        public static decimal MathRoundDecimal(decimal valueNumber, short decimal_places)
        {
            decimal roundedValue = 0M;
            try
            {
                roundedValue = 0M;
                if (decimal_places < 0)
                {
                    decimal divisor = 1M;
                    // The loop runs -decimal_places times, so divisor is 10 to that power. At -29
                    // or lower it exceeds the decimal range, and the overflow lands in the catch.
                    for (int i = 0; i > decimal_places; i -= 1)
                    {
                        divisor *= 10M;
                    }
                    roundedValue = Math.Round((valueNumber / divisor), 0, MidpointRounding.AwayFromZero) * divisor;
                }
                else
                {
                    // AwayFromZero sends midpoints outward: 2.345 with 2 places gives 2.35, and
                    // -2.5 with 0 places gives -3. More than 28 places makes Math.Round throw.
                    roundedValue = Math.Round(valueNumber, (int) decimal_places, MidpointRounding.AwayFromZero);
                }
                return roundedValue;
            }
            catch (Exception exception)
            {
                // Any failure, whether from overflow or an out-of-range place count, is logged and
                // yields 0, so callers cannot tell a true zero from an error.
                ExceptionManager.SaveLogError("MathRoundDecimal", exception);
                return 0M;
            }
        }
    }
}
