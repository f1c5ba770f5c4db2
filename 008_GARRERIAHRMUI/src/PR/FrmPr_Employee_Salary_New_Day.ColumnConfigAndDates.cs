/*
 * Configures the per-day salary grid from the user's security row and stored column configuration
 * rows, and keeps the form's two date boxes, the IsCalculating flag and the SQL date parameters in
 * step. ApplyGridColumnConfig goes through the grid's columns and looks up a config row for each
 * one. The key is the upper-cased form name, "GRIDCONFIG" and the field name. From that row it
 * copies layout, editability, tooltip, colour and numeric format, and then hides any column named
 * in the user's V11237 string. UpdateConfigValue writes a column's V00013 value back for L_, D_ or
 * Q_ fields. The date handlers and the period combo set ToDate and FromDate, and IsCalculating
 * becomes true only when the two are equal. CanProceedWithDay then stops the caller unless that
 * flag is set and the salary is not locked.
 */
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraGrid.Views.Base;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_New_Day: FrmDataEditList
    {
        /// <summary>
        /// Needs the grid columns and the config table to be loaded first, because the lookup uses
        /// the table's three-part primary key. A column with no matching row keeps its designer
        /// settings, but the security list at the end of the loop can still hide it.
        /// </summary>
        private void ApplyGridColumnConfig()
        {
            // Read once before the loop, then matched against each column's Name, not its
            // FieldName, to decide which columns to hide.
            string strConfig = SecurityUserRow["V11237"].ToString();
            // When the user's V11238 flag is false, the form becomes read-only: every toolbar
            // action, Close included, is disabled and grid editing is turned off. Column
            // configuration still runs below.
            if (!Convert.ToBoolean(SecurityUserRow["V11238"]))
            {
                AddButton.Enabled = false;
                PrintButton.Enabled = false;
                ConfirmButton.Enabled = false;
                ExportButton.Enabled = false;
                CloseButton.Enabled = false;
                SearchButton.Enabled = false;
                RefreshButton.Enabled = false;
                EditButton.Enabled = false;
                grid.ViewGrid.OptionsBehavior.Editable = false;
                ToolBar.ConfigVisible = BarItemVisibility.Never;
            }
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                // Rows.Find needs the config table's primary key to have these three parts in this
                // order. A null result means no settings are stored for this column.
                DataRow drResult = salaryBusiness.mPr_Employee_Salary_New_Config.DataTable.Rows.Find(new object[3] { Name.ToUpper(), "GRIDCONFIG", col.FieldName });
                if (drResult != null)
                {
                    GARRERIAGridColumnInfo columnInfo = Pr_Data_Config.LoadUpdateConfigGrid(drResult);
                    col.VisibleIndex = columnInfo.VisibleIndex;
                    col.Visible = columnInfo.Visible;
                    col.Width = columnInfo.Width;
                    // This AllowEdit value is replaced further down by the V11684 branch, so the
                    // column's final editability is decided there.
                    col.OptionsColumn.AllowEdit = columnInfo.Enabled;
                    col.OptionsFilter.AllowFilter = columnInfo.Filtered;
                    col.Caption = columnInfo.DisplayName;
                    col.Fixed = columnInfo.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
                    if (columnInfo.IsSum)
                    {
                        grid.SetSummary(col, columnInfo.SumType);
                    }
                    // Only column types that implement IRequire get the required flag. Required
                    // columns are tinted with the system Info colour, and a V11655 colour further
                    // down can overwrite that tint.
                    IRequire require = col as IRequire;
                    if (require != null)
                    {
                        require.Require = columnInfo.Require;
                        if (require.Require)
                        {
                            col.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                            col.AppearanceCell.Options.UseBackColor = true;
                        }
                    }

                    // The tooltip is built by joining markers and values with no separators. For
                    // example, field AMT with caption Amount starts as "AMTValueAmount". Later
                    // pieces are appended only when their source text is non-blank.
                    string strToolTip = string.Concat(col.FieldName, "Value", col.Caption);
                    if (drResult["V00013"].ToString().Trim().Length > 0)
                    {
                        strToolTip = string.Concat(strToolTip, "DataFieldName", drResult["V00013"].ToString(), "~@ downloaded field: ~0");
                    }
                    // For computed columns, each "[#DataField#]<field>Value" token in the
                    // expression is replaced with that column's caption, so the tooltip shows
                    // readable names.
                    if (string.Empty.CompareTo(col.UnboundExpression.ToString()) != 0)
                    {
                        string strTmp = col.UnboundExpression.ToString();
                        foreach (GridColumn col2 in grid.ViewGrid.Columns)
                        {
                            strTmp = strTmp.Replace(string.Concat("[#DataField#]", col2.FieldName, "Value"), col2.Caption);
                        }
                        strToolTip = string.Concat(strToolTip, "Expression", strTmp, "~@ downloaded field: ~0");
                    }
                    if (drResult["V00010"].ToString().Trim().Length > 0)
                    {
                        strToolTip = string.Concat(strToolTip, "Advice", drResult["V00010"].ToString());
                    }
                    col.ToolTip = strToolTip;

                    // V11655 holds either numeric text or a colour string. Text such as "-65536"
                    // parses as an int and goes through Color.FromArgb; any other text goes to
                    // Functions.String2Color.
                    if (string.Empty.CompareTo(drResult["V11655"].ToString()) != 0)
                    {
                        int iColor;
                        if (int.TryParse(drResult["V11655"].ToString(), out iColor))
                        {
                            Color cColor = Color.FromArgb(Convert.ToInt32(iColor));
                            col.AppearanceCell.BackColor = cColor;
                        }
                        else
                        {
                            col.AppearanceCell.BackColor = Functions.String2Color((string)drResult["V11655"]);
                        }
                    }
                    // When V11684 is set, columns not prefixed L_ become editable and their Name
                    // is added to AuxiliaryFilter as a semicolon-terminated list, so columns colA
                    // and colB give "colA;colB;". For L_ columns the flag is cleared in the config
                    // row itself and the column is locked.
                    if (Convert.ToBoolean(drResult["V11684"]))
                    {
                        if (!col.FieldName.ToUpper().StartsWith("L_"))
                        {
                            col.OptionsColumn.AllowEdit = true;
                            if (AuxiliaryFilter == string.Empty)
                            {
                                AuxiliaryFilter = string.Concat(col.Name, ";");
                            }
                            else
                            {
                                AuxiliaryFilter = string.Concat(AuxiliaryFilter, col.Name, ";");
                            }
                        }
                        else
                        {
                            drResult["V11684"] = 0;
                            drResult.EndEdit();
                            col.OptionsColumn.AllowEdit = false;
                        }
                    }
                    else
                    {
                        // Without V11684, only the column whose FieldName is exactly "INS ER NET
                        // PAY" stays editable. Every other configured column becomes read-only.
                        if (col.FieldName.Equals("INS ER NET PAY"))
                        {
                            col.OptionsColumn.AllowEdit = true;
                        }
                        else
                        {
                            col.OptionsColumn.AllowEdit = false;
                        }
                    }
                    // Numeric columns get V11685 decimal places in the display format, edit format
                    // and mask. A value of zero or below falls back to 0, so V11685 = 2 gives "n2"
                    // and -1 gives "n0".
                    if (col.ColumnEdit.DisplayFormat.FormatType == FormatType.Numeric)
                    {
                        decimal iValueRound = 0;
                        if (Convert.ToInt16(drResult["V11685"]) > 0)
                        {
                            iValueRound = Convert.ToInt16(drResult["V11685"]);
                        }
                        RepositoryItemTextEdit item = col.ColumnEdit as RepositoryItemTextEdit;
                        item.BeginInit();
                        item.DisplayFormat.FormatString = string.Concat("n", iValueRound.ToString());
                        item.EditFormat.FormatString = string.Concat("n", iValueRound.ToString());
                        item.Mask.EditMask = string.Concat("n", iValueRound.ToString());
                        item.EndInit();
                    }
                }

                // Runs for every column, configured or not, so the user's hidden list overrides
                // any config row. It also removes the column from the customization form.
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(col.Name, strConfig))
                {
                    col.Visible = false;
                    col.OptionsColumn.ShowInCustomizationForm = false;
                }
            }
        }

        /// <summary>
        /// Updates only fields prefixed L_, D_ or Q_ (any case). It writes only when a config row
        /// exists, its V00013 differs ignoring case, and Check_Column_IsImport returns false for
        /// that column.
        /// </summary>
        private void UpdateConfigValue(string pType, string pInformation)
        {
            if (pType.ToUpper().StartsWith("L_") || (pType.ToUpper().StartsWith("D_") || pType.ToUpper().StartsWith("Q_")))
            {
                DataRow dr = salaryBusiness.mPr_Employee_Salary_New_Config.DataTable.Rows.Find(new object[3] { Name.ToUpper(), "GRIDCONFIG", pType });
                if (dr != null)
                {
                    if (dr["V00013"].ToString().ToUpper() != pInformation.ToUpper())
                    {
                        if (!Pr_Employee_Salary_New_Day.Check_Column_IsImport(salaryBusiness.mPr_Employee_Salary_New_Config.DataTable, Name.ToUpper(), pType))
                        {
                            dr["V00013"] = pInformation;
                            dr.EndEdit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, showing a localized info message and
        /// returning false. It fails first when IsCalculating is false (the two dates differ), then
        /// when CheckLockSalaly reports a lock.
        /// </summary>
        private bool CanProceedWithDay()
        {

            if (!IsCalculating)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("PR60206", "PR60255"));
                return false;
            }
            if (salaryBusiness.CheckLockSalaly())
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("PR60311", "PR60360"));
                return false;
            }
            return true;

        }

        /// <summary>
        /// Does nothing while EnableSalaryCheck is true. A new FromDateBox value earlier than
        /// ToDate is rejected: FromDate and the box snap back to ToDate. So picking a day two days
        /// before ToDate resets the box to ToDate.
        /// </summary>
        private void StartDateEdit_EditValueChanged(object sender, EventArgs e)
        {

            if (!EnableSalaryCheck)
            {
                if (FromDate.CompareTo(Convert.ToDateTime(FromDateBox.DateTime.EditValue)) != 0)
                {
                    if (ToDate.CompareTo(Convert.ToDateTime(FromDateBox.DateTime.EditValue)) > 0)
                    {
                        FromDate = ToDate;
                        FromDateBox.DateTime.EditValue = ToDate;

                    }
                    else {
                        FromDate = Convert.ToDateTime(FromDateBox.DateTime.EditValue);
                    }
                }

                // Compares full DateTime values, so IsCalculating is true only when both dates are
                // exactly equal.
                if (ToDate.CompareTo(FromDate) == 0)
                {
                    IsCalculating = true;
                }
                else
                {
                    IsCalculating = false;
                }

                if (salaryBusiness.ParaSQL != null)
                {
                    // Each value is the yyyyMMdd text wrapped in "@StartDate" markers. StartDate
                    // takes ToDate and EndDate takes FromDate, the same pairing used in the other
                    // date handler.
                    salaryBusiness.ParaSQL["StartDate"] = string.Concat("@StartDate", ToDate.ToString("yyyyMMdd"), "@StartDate");
                    salaryBusiness.ParaSQL["EndDate"] = string.Concat("@StartDate", FromDate.ToString("yyyyMMdd"), "@StartDate");
                }
            }
        }

        // change end date 
        private void EndDateEdit_EditValueChanged(object sender, EventArgs e)
        {
            // A changed ToDateBox value becomes ToDate and is copied into FromDateBox and
            // FromDate. After any change here the two dates are equal, so IsCalculating ends up
            // true.
            if (!EnableSalaryCheck)
            {
                if (ToDate.CompareTo(Convert.ToDateTime(ToDateBox.DateTime.EditValue)) != 0)
                {
                    ToDate = Convert.ToDateTime(ToDateBox.DateTime.EditValue);
                    FromDateBox.DateTime.EditValue = ToDate;
                    FromDate = ToDate;
                }

                if (ToDate.CompareTo(FromDate) == 0)
                {
                    IsCalculating = true;
                }
                else
                {
                    IsCalculating = false;
                }
                if (salaryBusiness.ParaSQL != null)
                {
                    salaryBusiness.ParaSQL["StartDate"] = string.Concat("@StartDate", ToDate.ToString("yyyyMMdd"), "@StartDate");
                    salaryBusiness.ParaSQL["EndDate"] = string.Concat("@StartDate", FromDate.ToString("yyyyMMdd"), "@StartDate");
                }
            }
        }

        // chane reporting period 
        private void PeriodCombo_SelectedIndexChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Clamps the selected period's start and end to the server date, so a period that
                // runs past today ends today. ToDate takes the period start, FromDate takes the
                // period end, and both boxes are limited to that range.
                if (!EnableSalaryCheck)
                {
                    //Get ReportPeriod
                    DateTime dtServerTime = Functions.GetShortDateTimeServer(GARRERIAMain);
                    ReportPeriod rpPeriod = (ReportPeriod)PeriodCombo.ComboBox.SelectedItem;
                    if (rpPeriod.DayEnd.CompareTo(dtServerTime) > 0)
                    {
                        rpPeriod.DayEnd = dtServerTime;
                    }
                    if (rpPeriod.DayStart.CompareTo(dtServerTime) > 0)
                    {
                        rpPeriod.DayStart = dtServerTime;
                    }
                    ToDate = rpPeriod.DayStart;
                    FromDate = rpPeriod.DayEnd;


                    ToDateBox.DateTime.Properties.MaxValue = rpPeriod.DayEnd;
                    ToDateBox.DateTime.Properties.MinValue = rpPeriod.DayStart;
                    ToDateBox.DateTime.EditValue = ToDate;

                    FromDateBox.DateTime.Properties.MaxValue = rpPeriod.DayEnd;
                    FromDateBox.DateTime.Properties.MinValue = rpPeriod.DayStart;
                    FromDateBox.DateTime.EditValue = FromDate;

                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught and passed to the exception manager; any other
                // exception propagates to the caller.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
