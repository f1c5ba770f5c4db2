/*
 * Filters an employee grid by the option picked in a combo box. A single method reads the option,
 * an account value and a date range from the form's editors, then tests the option against a fixed
 * series of looked-up strings. The first match decides which filter text is assembled from
 * looked-up fragments and those values. Every path clears the grid's column filters first and
 * recalculates its summary last. comboValue, filterText3 and filterText4 are read from state kept
 * elsewhere in the partial class and must be set before this runs.
 */
using System;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_ViewEmployee_V2 : FrmDataList
    {
        /// <summary>
        /// Takes no arguments and returns nothing: its only effect is the grid's filter and summary
        /// state.
        /// </summary>
        private void ApplyEmployeeFilter()
        {
            // Any exception in the body is caught and dropped, for example one from calling
            // ToString on a null combo value. The grid then keeps whatever filter state it had
            // reached at that point.
            try
            {
                var index = comboTwo.ComboBox.EditValue.ToString();
                // comboValue is only read here. It is spliced unchanged into most of the filter
                // strings below.
                var account = comboValue;
                // Fetched once because it serves both as a branch key and as a value inside the
                // filter text of two branches.
                var idTimekeeping = Lookups.StringLookup.Get(323655);
                var date1 = Convert.ToDateTime(dateEdit3.DateTime.EditValue);
                var date2 = Convert.ToDateTime(dateEdit2.DateTime.EditValue);
                // Both bounds pass through Functions.ParseDateAccess before being concatenated.
                // The filter text therefore carries that method's rendering of each date, not
                // DateTime's default string form.
                var dtefrom = Functions.ParseDateAccess(date1);
                var dteto = Functions.ParseDateAccess(date2);
                #region Filter

                // Branches are tested in order and the first equal string wins. The == comparison
                // is ordinal and case-sensitive, so the combo text must match the looked-up value
                // exactly. This first option applies no filter.
                if (index == Lookups.StringLookup.Get(134562))
                {
                    grid.ViewGrid.ClearColumnsFilter();
                    // Recalculated after every filter change so the summary counts only the rows
                    // still visible.
                    grid.ViewGrid.UpdateSummary();
                }
                else if (index == Lookups.StringLookup.Get(123449))
                {
                    // Clearing before assignment stops a filter left by an earlier selection from
                    // combining with the new one.
                    grid.ViewGrid.ClearColumnsFilter();
                    grid.ViewGrid.ActiveFilterString =
                        string.Concat(Lookups.StringLookup.Get(123098), account,
                            Lookups.StringLookup.Get(1102422), dtefrom,
                            Lookups.StringLookup.Get(1102475), dteto,
                            Lookups.StringLookup.Get(4915));
                    grid.ViewGrid.UpdateSummary();
                }
                else if (index == Lookups.StringLookup.Get(1099982))
                {
                    grid.ViewGrid.ClearColumnsFilter();
                    // Same shape as the previous branch but with different fragments around the
                    // two dates. The resulting text reads the account, then dtefrom, then dteto.
                    grid.ViewGrid.ActiveFilterString =
                        string.Concat(Lookups.StringLookup.Get(123098), account,
                            Lookups.StringLookup.Get(1102526), dtefrom,
                            Lookups.StringLookup.Get(1102587), dteto,
                            Lookups.StringLookup.Get(4915));
                    grid.ViewGrid.UpdateSummary();
                }
                else if (index == Lookups.StringLookup.Get(1100189))
                {
                    grid.ViewGrid.ClearColumnsFilter();
                    // Differs from the previous branch only in the fragment placed before the
                    // account.
                    grid.ViewGrid.ActiveFilterString =
                        string.Concat(Lookups.StringLookup.Get(1102646), account,
                            Lookups.StringLookup.Get(1102526), dtefrom,
                            Lookups.StringLookup.Get(1102587), dteto,
                            Lookups.StringLookup.Get(4915));
                    grid.ViewGrid.UpdateSummary();
                }
                else if (index == Lookups.StringLookup.Get(125127))
                {
                    grid.ViewGrid.ClearColumnsFilter();
                    grid.ViewGrid.ActiveFilterString =
                        string.Concat(Lookups.StringLookup.Get(123098), account,
                            Lookups.StringLookup.Get(1102695), dtefrom,
                            Lookups.StringLookup.Get(1102750), dteto,
                            Lookups.StringLookup.Get(4915));
                    grid.ViewGrid.UpdateSummary();
                }
                else if (index == Lookups.StringLookup.Get(1100694))
                {
                    grid.ViewGrid.ClearColumnsFilter();
                    // Inserts filterText4 between the account and the date range, giving one more
                    // condition than the previous branch.
                    grid.ViewGrid.ActiveFilterString =
                        string.Concat(Lookups.StringLookup.Get(123098), account,
                            Lookups.StringLookup.Get(1102803), filterText4,
                            Lookups.StringLookup.Get(1102695), dtefrom,
                            Lookups.StringLookup.Get(1102750), dteto,
                            Lookups.StringLookup.Get(4915));
                    grid.ViewGrid.UpdateSummary();
                }
                else if (index == Lookups.StringLookup.Get(1101194))
                {
                    grid.ViewGrid.ClearColumnsFilter();
                    // dtefrom and dteto are each inserted three times. Changing how a date is
                    // written into this expression means checking all six positions.
                    grid.ViewGrid.ActiveFilterString =
                        string.Concat(Lookups.StringLookup.Get(123098), account,
                            Lookups.StringLookup.Get(1102856), dtefrom,
                            Lookups.StringLookup.Get(1102929), dtefrom,
                            Lookups.StringLookup.Get(1102974), dteto,
                            Lookups.StringLookup.Get(1102929), dteto,
                            Lookups.StringLookup.Get(1103023), dtefrom,
                            Lookups.StringLookup.Get(1103074), dteto,
                            Lookups.StringLookup.Get(1103119));
                    grid.ViewGrid.UpdateSummary();
                }
                else if (index == Lookups.StringLookup.Get(1101347))
                {
                    grid.ViewGrid.ClearColumnsFilter();
                    // Uses filterText3 before the date range. The next branch does the same but
                    // wraps the dates in different fragments.
                    grid.ViewGrid.ActiveFilterString =
                        string.Concat(Lookups.StringLookup.Get(123098), account,
                            Lookups.StringLookup.Get(1103158), filterText3,
                            Lookups.StringLookup.Get(1103209), dtefrom,
                            Lookups.StringLookup.Get(1103256), dteto,
                            Lookups.StringLookup.Get(4915));
                    grid.ViewGrid.UpdateSummary();
                }
                else if (index == Lookups.StringLookup.Get(1101502))
                {
                    grid.ViewGrid.ClearColumnsFilter();
                    grid.ViewGrid.ActiveFilterString =
                        string.Concat(Lookups.StringLookup.Get(123098), account,
                            Lookups.StringLookup.Get(1103158), filterText3,
                            Lookups.StringLookup.Get(1103301), dtefrom,
                            Lookups.StringLookup.Get(1103344), dteto,
                            Lookups.StringLookup.Get(4915));
                    grid.ViewGrid.UpdateSummary();
                }
                else if (index == idTimekeeping)
                {
                    grid.ViewGrid.ClearColumnsFilter();
                    // idTimekeeping is both the value matched and a value written into the filter,
                    // placed before the account. No date bounds are used.
                    grid.ViewGrid.ActiveFilterString =
                        string.Concat(Lookups.StringLookup.Get(1103385), idTimekeeping,
                            Lookups.StringLookup.Get(1103424), account,
                            Lookups.StringLookup.Get(123194));
                    grid.ViewGrid.UpdateSummary();
                }
                else if (index == Lookups.StringLookup.Get(1101855))
                {
                    grid.ViewGrid.ClearColumnsFilter();
                    // Reuses idTimekeeping inside the text with a different leading fragment, even
                    // though this branch is keyed on another looked-up string.
                    grid.ViewGrid.ActiveFilterString =
                        string.Concat(Lookups.StringLookup.Get(1103481), idTimekeeping,
                            Lookups.StringLookup.Get(1103424), account,
                            Lookups.StringLookup.Get(123194));
                    grid.ViewGrid.UpdateSummary();
                }
                else if (index == Lookups.StringLookup.Get(1102016))
                {
                    // The id list is fetched before the filter is cleared and is concatenated
                    // through its string form between the two fragments.
                    var idsemployee = employeeViewQuick.GetListEmployeeId();
                    grid.ViewGrid.ClearColumnsFilter();
                    // Unlike the branches above, this sets the filter on one named column instead
                    // of on ActiveFilterString.
                    grid.ViewGrid.Columns[Lookups.StringLookup.Get(4996)].FilterInfo =
                        new ColumnFilterInfo(string.Concat(Lookups.StringLookup.Get(1103522), idsemployee,
                            Lookups.StringLookup.Get(1103555), account,
                            Lookups.StringLookup.Get(6511)));
                    grid.ViewGrid.UpdateSummary();
                }
                else if (index == Lookups.StringLookup.Get(1102183))
                {
                    // Same as the previous branch except that the list comes from
                    // GetListEmployeeIdExpires.
                    var idExpires =
                        employeeViewQuick.GetListEmployeeIdExpires();
                    grid.ViewGrid.ClearColumnsFilter();
                    grid.ViewGrid.Columns[Lookups.StringLookup.Get(4996)].FilterInfo =
                        new ColumnFilterInfo(string.Concat(Lookups.StringLookup.Get(1103522), idExpires,
                            Lookups.StringLookup.Get(1103555), account,
                            Lookups.StringLookup.Get(6511)));
                    grid.ViewGrid.UpdateSummary();
                }
                else
                {
                    grid.ViewGrid.ClearColumnsFilter();
                    // Fallback for any other option. The selected text becomes part of the filter
                    // string on one column and is also passed twice more to the ColumnFilterInfo
                    // constructor.
                    grid.ViewGrid.Columns[Lookups.StringLookup.Get(25636)].FilterInfo =
                        new ColumnFilterInfo(
                            string.Concat(Lookups.StringLookup.Get(25673), index,
                                Lookups.StringLookup.Get(6511)), index,
                            index, ColumnFilterType.AutoFilter);
                    // A second column is filtered by dteto alone, so dtefrom has no effect on this
                    // path.
                    grid.ViewGrid.Columns[Lookups.StringLookup.Get(69162)].FilterInfo =
                        new ColumnFilterInfo(
                            string.Concat(Lookups.StringLookup.Get(1103612), dteto), dteto,
                            dteto, ColumnFilterType.AutoFilter);
                    grid.ViewGrid.UpdateSummary();
                }

                #endregion
            }
            catch
            {
            }
        }
    }
}
