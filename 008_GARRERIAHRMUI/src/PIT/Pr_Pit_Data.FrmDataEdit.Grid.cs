/*
 * Sets up the columns of the editing grid on FrmPr_Pit_Data. BindGrid first builds the grid from
 * pitData's data set, table and table name. It then declares each column as a text, date, combo,
 * check or number column, and ends by calling grid.BindData and ApplyHighlightCondition. Most
 * columns get the same boolean, which is true when FORMULA_INCOME or HEADCOUNT in
 * DataObject.Pr_Pit_DataRWMode is above zero, so one mode state shapes nearly the whole layout.
 * Number columns take their decimal places from pitData.GetDecimalPlaces, keyed by the field name
 * and that same boolean.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.PIT;
using GARRERIA.HRMBusiness.PR;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PIT
{
    public partial class FrmPr_Pit_Data : FrmDataEditList
    {
        /// <summary>
        /// Builds the whole column layout on every call and reads its inputs at that moment.
        /// pitData supplies the data set, the table, the table name, the FProcedure and
        /// FB_COMPANY_LOCATION lookup tables and the decimal-place counts. DataObject supplies
        /// field info for most columns and the Pr_Pit_DataRWMode counters. The mode boolean is
        /// recomputed inside every column call, so changing FORMULA_INCOME or HEADCOUNT does not
        /// alter a grid that is already built until BindGrid runs again. Both pitData and
        /// DataObject must be set before the call, because every statement dereferences one of
        /// them.
        /// </summary>
        public void BindGrid() {

            // Creates the grid from pitData's DataSet, DataTable and TableName before any column
            // is described. Every Set*Column call below therefore configures a grid built from the
            // current pitData. Any new column call has to stay after this line.
            grid.CreateGrid(pitData.DataSet, pitData.DataTable, pitData.TableName);

            // The second argument is the shared mode boolean, FORMULA_INCOME > 0 || HEADCOUNT > 0.
            // With FORMULA_INCOME = 0 and HEADCOUNT = 3 it is true, and with both at 0 it is
            // false. A negative counter counts the same as zero, so FORMULA_INCOME = -1 with
            // HEADCOUNT = 0 also gives false. The || short-circuits, so HEADCOUNT is not read once
            // FORMULA_INCOME is already above zero. The literal name must match a field that
            // DataObject.GetFieldInfo knows.
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_ID"), DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME >0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0);
            // EMPLOYEE_CODE and EMPLOYEE_NAME repeat the EMPLOYEE_ID call with only the field name
            // changed. The three identity columns therefore always receive the same mode boolean
            // within one BindGrid run.
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_CODE"), DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_NAME"), DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0);
            // TAX_CODE, ID_NO and PASS_NO are plain text columns under the same rule. No format
            // argument is passed here, so whatever display rules they get must come from the field
            // info or from SetTextColumn itself.
            grid.SetTextColumn(DataObject.GetFieldInfo("TAX_CODE"), DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("ID_NO"), DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("PASS_NO"), DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0);
            // Nationality is set up twice, as NATIONALITY_NAME and NATIONALITY_CODE, each as its
            // own text column with the mode boolean. Nothing in this method ties the two values
            // together when one of them is edited.
            grid.SetTextColumn(DataObject.GetFieldInfo("NATIONALITY_NAME"), DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("NATIONALITY_CODE"), DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0);
            // Date columns go through SetDateColumn with two empty strings in place of the mode
            // boolean. BIRTH_DATE and ISSUANCE_DATE are therefore configured the same way whatever
            // FORMULA_INCOME and HEADCOUNT hold.
            grid.SetDateColumn(DataObject.GetFieldInfo("BIRTH_DATE"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("ISSUANCE_DATE"), "", "");
            // ISSUANCE_PLACE goes back to the text-column pattern, so it follows the mode boolean
            // even though ISSUANCE_DATE just above does not.
            grid.SetTextColumn(DataObject.GetFieldInfo("ISSUANCE_PLACE"), DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0);
            // The resident, salary type and department code/name pairs are all plain text columns.
            // No list of choices is attached to them here, unlike PERIOD_PIT_CONTRACT_ID and
            // LOCATION_ID further down.
            grid.SetTextColumn(DataObject.GetFieldInfo("RESIDENT_CODE"), DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("RESIDENT_NAME"), DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("SALARY_TYPE_CODE"), DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("SALARY_TYPE_NAME"), DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("DEPT_CODE"), DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("DEPT_NAME"), DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0);
            // A multi-column combo whose choices come from the FProcedure table in
            // pitData.DataSet. V2 and PERIOD_PIT_CONTRACT_ID are passed as its two column names,
            // in the same order as LOCATION_NAME and LOCATION_ID below, with ComboComType.NameOnly
            // and the mode boolean. DataSet.Tables[name] returns null instead of throwing when no
            // table has that name, so FProcedure must already be loaded before BindGrid runs. The
            // field info for this column comes from pitData.GetFieldInfo, not
            // DataObject.GetFieldInfo.
            grid.SetComboMultiColumn(pitData.GetFieldInfo("PERIOD_PIT_CONTRACT_ID"), pitData.DataSet.Tables["FProcedure"], "V2", "PERIOD_PIT_CONTRACT_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0);
            // The five flag columns, FLAG_NATIONALITY through FLAG_INSU, are check columns that
            // receive only their field info. Like the date columns, they are set up the same way
            // in every mode.
            grid.SetCheckColumn(DataObject.GetFieldInfo("FLAG_NATIONALITY"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("FLAG_NOT_CONT"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("FLAG_WORK_OUTSIDE"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("FLAG_APEC"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("FLAG_INSU"));
            // The contract type list is built by calling
            // PR_PIT_CONTRACT_PERIOD.GetTypePitContractPeriod(GARRERIAMain) each time the grid is
            // bound. No mode flag is passed here, so this column uses whatever default the
            // overload applies instead of the FORMULA_INCOME/HEADCOUNT rule.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("CONTRACT_TYPE_ID"), PR_PIT_CONTRACT_PERIOD.GetTypePitContractPeriod(GARRERIAMain));
            // Follows the same combo pattern as PERIOD_PIT_CONTRACT_ID, using the
            // FB_COMPANY_LOCATION table from pitData.DataSet, with LOCATION_NAME and LOCATION_ID
            // as the column names. The bound field and the lookup key share the name LOCATION_ID.
            // If the table is absent, Tables[...] yields null here as well. Field info again comes
            // from pitData rather than DataObject.
            grid.SetComboMultiColumn(pitData.GetFieldInfo("LOCATION_ID"), pitData.DataSet.Tables["FB_COMPANY_LOCATION"], "LOCATION_NAME", "LOCATION_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0);
            // COST_CENTER_NAME is the only cost-center column set up in this method. It is a text
            // column with the mode boolean, and no combo or code column goes with it.
            grid.SetTextColumn(DataObject.GetFieldInfo("COST_CENTER_NAME"), DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0);
            // EFFECT_DATE is the third date column and, like BIRTH_DATE and ISSUANCE_DATE, gets
            // two empty strings rather than the mode boolean. Its text form is registered next as
            // a separate text column.
            grid.SetDateColumn(DataObject.GetFieldInfo("EFFECT_DATE"), "", "");
            // Like every other text column, this flag is the OR of each mode above zero, so it
            // matches the flag passed to the neighbouring columns.
            grid.SetTextColumn(DataObject.GetFieldInfo("EFFECT_DATE_TEXT"), DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0);
            // From here on, each line adds a number column in the same way. The field info comes
            // from DataObject.GetFieldInfo(name), and the decimal-place count comes from
            // pitData.GetDecimalPlaces(name, modeBoolean) cast to int. The field name is written
            // twice on each line, and both copies must be the same string. If GetDecimalPlaces
            // returns a fractional type, the cast truncates toward zero, so 2.7 would become 2.
            grid.SetNumberColumn(DataObject.GetFieldInfo("INCOME"), (int)pitData.GetDecimalPlaces("INCOME", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // Each amount is followed by a column with the same name plus _MAIN. INCOME and
            // INCOME_MAIN look up their decimal places separately, so the two can be shown with
            // different precision if GetDecimalPlaces returns different counts for the two names.
            grid.SetNumberColumn(DataObject.GetFieldInfo("INCOME_MAIN"), (int)pitData.GetDecimalPlaces("INCOME_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // ADJUST_INCOME and ADJUST_INCOME_MAIN follow the same pairing. Nothing here derives a
            // _MAIN column from its base column, so adding a new amount means writing both lines.
            grid.SetNumberColumn(DataObject.GetFieldInfo("ADJUST_INCOME"), (int)pitData.GetDecimalPlaces("ADJUST_INCOME", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("ADJUST_INCOME_MAIN"), (int)pitData.GetDecimalPlaces("ADJUST_INCOME_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // The *_EMP amounts start here: INSU_EMP, then the social, health and unemployment
            // insurance amounts, then UNIONTUC_EMP. Each one is immediately followed by its _MAIN
            // twin.
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSU_EMP"), (int)pitData.GetDecimalPlaces("INSU_EMP", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSU_EMP_MAIN"), (int)pitData.GetDecimalPlaces("INSU_EMP_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_SOC_EMP"), (int)pitData.GetDecimalPlaces("INSURANCE_SOC_EMP", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_SOC_EMP_MAIN"), (int)pitData.GetDecimalPlaces("INSURANCE_SOC_EMP_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_HEALTH_EMP"), (int)pitData.GetDecimalPlaces("INSURANCE_HEALTH_EMP", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_HEALTH_EMP_MAIN"), (int)pitData.GetDecimalPlaces("INSURANCE_HEALTH_EMP_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_UNEMP_EMP"), (int)pitData.GetDecimalPlaces("INSURANCE_UNEMP_EMP", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_UNEMP_EMP_MAIN"), (int)pitData.GetDecimalPlaces("INSURANCE_UNEMP_EMP_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIONTUC_EMP"), (int)pitData.GetDecimalPlaces("UNIONTUC_EMP", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIONTUC_EMP_MAIN"), (int)pitData.GetDecimalPlaces("UNIONTUC_EMP_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // DEPENDENT_NUMBER and its _MAIN twin are number columns like the money amounts. Their
            // decimal places therefore come from the same GetDecimalPlaces lookup rather than
            // being fixed at zero in this method.
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPENDENT_NUMBER"), (int)pitData.GetDecimalPlaces("DEPENDENT_NUMBER", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPENDENT_NUMBER_MAIN"), (int)pitData.GetDecimalPlaces("DEPENDENT_NUMBER_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // DEPEN_DEDUCTION is spelled differently from the DEPENDENT_* columns around it. The
            // string must match the field name exactly as GetFieldInfo and GetDecimalPlaces know
            // it, so it cannot be respelled here on its own.
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPEN_DEDUCTION"), (int)pitData.GetDecimalPlaces("DEPEN_DEDUCTION", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPEN_DEDUCTION_MAIN"), (int)pitData.GetDecimalPlaces("DEPEN_DEDUCTION_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // TAXABLE_INCOME_MONTH is a separate pair from TAXABLE_INCOME, which is registered
            // further down. The two names refer to different fields and must not be merged.
            grid.SetNumberColumn(DataObject.GetFieldInfo("TAXABLE_INCOME_MONTH"), (int)pitData.GetDecimalPlaces("TAXABLE_INCOME_MONTH", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TAXABLE_INCOME_MONTH_MAIN"), (int)pitData.GetDecimalPlaces("TAXABLE_INCOME_MONTH_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // TAX and TAX_MAIN are ordinary number columns. This method only sets how each column
            // is shown and computes no value from the other columns.
            grid.SetNumberColumn(DataObject.GetFieldInfo("TAX"), (int)pitData.GetDecimalPlaces("TAX", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TAX_MAIN"), (int)pitData.GetDecimalPlaces("TAX_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // The *_COM amounts for social, health and unemployment insurance and UNIONTUC mirror
            // the *_EMP group above, with the same pairing and decimal-place lookup. Their
            // *_COM_MANUAL forms are registered separately later in the list.
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_SOC_COM"), (int)pitData.GetDecimalPlaces("INSURANCE_SOC_COM", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_SOC_COM_MAIN"), (int)pitData.GetDecimalPlaces("INSURANCE_SOC_COM_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_HEALTH_COM"), (int)pitData.GetDecimalPlaces("INSURANCE_HEALTH_COM", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_HEALTH_COM_MAIN"), (int)pitData.GetDecimalPlaces("INSURANCE_HEALTH_COM_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_UNEMP_COM"), (int)pitData.GetDecimalPlaces("INSURANCE_UNEMP_COM", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_UNEMP_COM_MAIN"), (int)pitData.GetDecimalPlaces("INSURANCE_UNEMP_COM_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIONTUC_COM"), (int)pitData.GetDecimalPlaces("UNIONTUC_COM", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIONTUC_COM_MAIN"), (int)pitData.GetDecimalPlaces("UNIONTUC_COM_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // The DEPENDENT_INCOME and DEPENDENT_BLOODSHED pairs follow. SetNumberColumn itself
            // takes no mode argument, so for number columns the mode boolean acts only through
            // GetDecimalPlaces, that is, only on precision.
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPENDENT_INCOME"), (int)pitData.GetDecimalPlaces("DEPENDENT_INCOME", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPENDENT_INCOME_MAIN"), (int)pitData.GetDecimalPlaces("DEPENDENT_INCOME_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPENDENT_BLOODSHED"), (int)pitData.GetDecimalPlaces("DEPENDENT_BLOODSHED", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPENDENT_BLOODSHED_MAIN"), (int)pitData.GetDecimalPlaces("DEPENDENT_BLOODSHED_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // VOLUNTARY_PENSION, PENSION_FUND and VOLUNTARY_FUND are three distinct pairs despite
            // their similar names. Each line must keep its own exact string.
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUNTARY_PENSION"), (int)pitData.GetDecimalPlaces("VOLUNTARY_PENSION", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUNTARY_PENSION_MAIN"), (int)pitData.GetDecimalPlaces("VOLUNTARY_PENSION_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("PENSION_FUND"), (int)pitData.GetDecimalPlaces("PENSION_FUND", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("PENSION_FUND_MAIN"), (int)pitData.GetDecimalPlaces("PENSION_FUND_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUNTARY_FUND"), (int)pitData.GetDecimalPlaces("VOLUNTARY_FUND", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUNTARY_FUND_MAIN"), (int)pitData.GetDecimalPlaces("VOLUNTARY_FUND_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // INSURANCE_OTHERS is a single pair with no *_EMP or *_COM split, unlike the social,
            // health and unemployment insurance amounts above.
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_OTHERS"), (int)pitData.GetDecimalPlaces("INSURANCE_OTHERS", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_OTHERS_MAIN"), (int)pitData.GetDecimalPlaces("INSURANCE_OTHERS_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // DONATION_RELIEFS and its _MAIN twin begin a run of relief and allowance pairs that
            // continues through DECLARE_RELIEFS, all built the same way.
            grid.SetNumberColumn(DataObject.GetFieldInfo("DONATION_RELIEFS"), (int)pitData.GetDecimalPlaces("DONATION_RELIEFS", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DONATION_RELIEFS_MAIN"), (int)pitData.GetDecimalPlaces("DONATION_RELIEFS_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // BUSINESS_HOUSEHOLD, FACTORY_LABOR and AREA_DIFFERENCE are three more base/_MAIN
            // pairs. Each has its own decimal-place lookup.
            grid.SetNumberColumn(DataObject.GetFieldInfo("BUSINESS_HOUSEHOLD"), (int)pitData.GetDecimalPlaces("BUSINESS_HOUSEHOLD", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("BUSINESS_HOUSEHOLD_MAIN"), (int)pitData.GetDecimalPlaces("BUSINESS_HOUSEHOLD_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("FACTORY_LABOR"), (int)pitData.GetDecimalPlaces("FACTORY_LABOR", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("FACTORY_LABOR_MAIN"), (int)pitData.GetDecimalPlaces("FACTORY_LABOR_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("AREA_DIFFERENCE"), (int)pitData.GetDecimalPlaces("AREA_DIFFERENCE", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("AREA_DIFFERENCE_MAIN"), (int)pitData.GetDecimalPlaces("AREA_DIFFERENCE_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DECLARE_RELIEFS"), (int)pitData.GetDecimalPlaces("DECLARE_RELIEFS", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DECLARE_RELIEFS_MAIN"), (int)pitData.GetDecimalPlaces("DECLARE_RELIEFS_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // TOTAL_DEDUCTION is configured only for display. The grid setup does not add up the
            // deduction columns above into it.
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_DEDUCTION"), (int)pitData.GetDecimalPlaces("TOTAL_DEDUCTION", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_DEDUCTION_MAIN"), (int)pitData.GetDecimalPlaces("TOTAL_DEDUCTION_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TAXABLE_INCOME"), (int)pitData.GetDecimalPlaces("TAXABLE_INCOME", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TAXABLE_INCOME_MAIN"), (int)pitData.GetDecimalPlaces("TAXABLE_INCOME_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TINHTHUE_DK26"), (int)pitData.GetDecimalPlaces("TINHTHUE_DK26", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TINHTHUE_26_MAIN"), (int)pitData.GetDecimalPlaces("TINHTHUE_26_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // PIT_REFUND and PIT_REFUND_MAIN are separate from the PIT_REFUND_FINALIZATION pair
            // registered a little later. The two refund fields have different names and are
            // configured independently.
            grid.SetNumberColumn(DataObject.GetFieldInfo("PIT_REFUND"), (int)pitData.GetDecimalPlaces("PIT_REFUND", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("PIT_REFUND_MAIN"), (int)pitData.GetDecimalPlaces("PIT_REFUND_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // The *_COM_MANUAL pairs are separate columns from the *_COM pairs, each with its own
            // decimal-place lookup. Nothing in BindGrid links a manual value to the matching *_COM
            // value.
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_SOC_COM_MANUAL"), (int)pitData.GetDecimalPlaces("INSURANCE_SOC_COM_MANUAL", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_SOC_COM_MANUAL_MAIN"), (int)pitData.GetDecimalPlaces("INSURANCE_SOC_COM_MANUAL_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_HEALTH_COM_MANUAL"), (int)pitData.GetDecimalPlaces("INSURANCE_HEALTH_COM_MANUAL", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_HEALTH_COM_MANUAL_MAIN"), (int)pitData.GetDecimalPlaces("INSURANCE_HEALTH_COM_MANUAL_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_UNEMP_COM_MANUAL"), (int)pitData.GetDecimalPlaces("INSURANCE_UNEMP_COM_MANUAL", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_UNEMP_COM_MANUAL_MAIN"), (int)pitData.GetDecimalPlaces("INSURANCE_UNEMP_COM_MANUAL_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIONTUC_COM_MANUAL"), (int)pitData.GetDecimalPlaces("UNIONTUC_COM_MANUAL", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIONTUC_COM_MANUAL_MAIN"), (int)pitData.GetDecimalPlaces("UNIONTUC_COM_MANUAL_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // PIT_REFUND_FINALIZATION ends the amounts that have no _QUY_ suffix. The columns from
            // INCOME to here form 35 base/_MAIN pairs, 70 number columns in all.
            grid.SetNumberColumn(DataObject.GetFieldInfo("PIT_REFUND_FINALIZATION"), (int)pitData.GetDecimalPlaces("PIT_REFUND_FINALIZATION", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("PIT_REFUND_FINALIZATION_MAIN"), (int)pitData.GetDecimalPlaces("PIT_REFUND_FINALIZATION_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // The _QUY_ block starts here. Each quantity runs _QUY_1 to _QUY_4, and each of those
            // is followed by its _MAIN twin, giving eight number columns per quantity. Nineteen
            // quantities use this layout, from INCOME_QUY_* to TINHTHUE_DK_QUY_*, which makes 152
            // columns. Several plain pairs have no _QUY_ series here, among them DEPENDENT_NUMBER,
            // DEPEN_DEDUCTION, TAX, INSURANCE_OTHERS, PIT_REFUND and the *_COM amounts.
            grid.SetNumberColumn(DataObject.GetFieldInfo("INCOME_QUY_1"), (int)pitData.GetDecimalPlaces("INCOME_QUY_1", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INCOME_QUY_1_MAIN"), (int)pitData.GetDecimalPlaces("INCOME_QUY_1_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INCOME_QUY_2"), (int)pitData.GetDecimalPlaces("INCOME_QUY_2", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INCOME_QUY_2_MAIN"), (int)pitData.GetDecimalPlaces("INCOME_QUY_2_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INCOME_QUY_3"), (int)pitData.GetDecimalPlaces("INCOME_QUY_3", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INCOME_QUY_3_MAIN"), (int)pitData.GetDecimalPlaces("INCOME_QUY_3_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INCOME_QUY_4"), (int)pitData.GetDecimalPlaces("INCOME_QUY_4", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INCOME_QUY_4_MAIN"), (int)pitData.GetDecimalPlaces("INCOME_QUY_4_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // ADJUST_INCOME_QUY_* repeats the eight-column layout. Because decimal places are
            // looked up per name, ADJUST_INCOME_QUY_1 shares precision with ADJUST_INCOME only if
            // GetDecimalPlaces returns the same count for both.
            grid.SetNumberColumn(DataObject.GetFieldInfo("ADJUST_INCOME_QUY_1"), (int)pitData.GetDecimalPlaces("ADJUST_INCOME_QUY_1", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("ADJUST_INCOME_QUY_1_MAIN"), (int)pitData.GetDecimalPlaces("ADJUST_INCOME_QUY_1_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("ADJUST_INCOME_QUY_2"), (int)pitData.GetDecimalPlaces("ADJUST_INCOME_QUY_2", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("ADJUST_INCOME_QUY_2_MAIN"), (int)pitData.GetDecimalPlaces("ADJUST_INCOME_QUY_2_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("ADJUST_INCOME_QUY_3"), (int)pitData.GetDecimalPlaces("ADJUST_INCOME_QUY_3", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("ADJUST_INCOME_QUY_3_MAIN"), (int)pitData.GetDecimalPlaces("ADJUST_INCOME_QUY_3_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("ADJUST_INCOME_QUY_4"), (int)pitData.GetDecimalPlaces("ADJUST_INCOME_QUY_4", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("ADJUST_INCOME_QUY_4_MAIN"), (int)pitData.GetDecimalPlaces("ADJUST_INCOME_QUY_4_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // The *_EMP insurance amounts and UNIONTUC_EMP get their _QUY_1 to _QUY_4 series here.
            // They appear in the same order as their plain columns: social, health, unemployment,
            // then UNIONTUC.
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_SOC_EMP_QUY_1"), (int)pitData.GetDecimalPlaces("INSURANCE_SOC_EMP_QUY_1", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_SOC_EMP_QUY_1_MAIN"), (int)pitData.GetDecimalPlaces("INSURANCE_SOC_EMP_QUY_1_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_SOC_EMP_QUY_2"), (int)pitData.GetDecimalPlaces("INSURANCE_SOC_EMP_QUY_2", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_SOC_EMP_QUY_2_MAIN"), (int)pitData.GetDecimalPlaces("INSURANCE_SOC_EMP_QUY_2_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_SOC_EMP_QUY_3"), (int)pitData.GetDecimalPlaces("INSURANCE_SOC_EMP_QUY_3", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_SOC_EMP_QUY_3_MAIN"), (int)pitData.GetDecimalPlaces("INSURANCE_SOC_EMP_QUY_3_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_SOC_EMP_QUY_4"), (int)pitData.GetDecimalPlaces("INSURANCE_SOC_EMP_QUY_4", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_SOC_EMP_QUY_4_MAIN"), (int)pitData.GetDecimalPlaces("INSURANCE_SOC_EMP_QUY_4_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_HEALTH_EMP_QUY_1"), (int)pitData.GetDecimalPlaces("INSURANCE_HEALTH_EMP_QUY_1", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_HEALTH_EMP_QUY_1_MAIN"), (int)pitData.GetDecimalPlaces("INSURANCE_HEALTH_EMP_QUY_1_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_HEALTH_EMP_QUY_2"), (int)pitData.GetDecimalPlaces("INSURANCE_HEALTH_EMP_QUY_2", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_HEALTH_EMP_QUY_2_MAIN"), (int)pitData.GetDecimalPlaces("INSURANCE_HEALTH_EMP_QUY_2_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_HEALTH_EMP_QUY_3"), (int)pitData.GetDecimalPlaces("INSURANCE_HEALTH_EMP_QUY_3", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_HEALTH_EMP_QUY_3_MAIN"), (int)pitData.GetDecimalPlaces("INSURANCE_HEALTH_EMP_QUY_3_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_HEALTH_EMP_QUY_4"), (int)pitData.GetDecimalPlaces("INSURANCE_HEALTH_EMP_QUY_4", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_HEALTH_EMP_QUY_4_MAIN"), (int)pitData.GetDecimalPlaces("INSURANCE_HEALTH_EMP_QUY_4_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_UNEMP_EMP_QUY_1"), (int)pitData.GetDecimalPlaces("INSURANCE_UNEMP_EMP_QUY_1", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_UNEMP_EMP_QUY_1_MAIN"), (int)pitData.GetDecimalPlaces("INSURANCE_UNEMP_EMP_QUY_1_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_UNEMP_EMP_QUY_2"), (int)pitData.GetDecimalPlaces("INSURANCE_UNEMP_EMP_QUY_2", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_UNEMP_EMP_QUY_2_MAIN"), (int)pitData.GetDecimalPlaces("INSURANCE_UNEMP_EMP_QUY_2_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_UNEMP_EMP_QUY_3"), (int)pitData.GetDecimalPlaces("INSURANCE_UNEMP_EMP_QUY_3", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_UNEMP_EMP_QUY_3_MAIN"), (int)pitData.GetDecimalPlaces("INSURANCE_UNEMP_EMP_QUY_3_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_UNEMP_EMP_QUY_4"), (int)pitData.GetDecimalPlaces("INSURANCE_UNEMP_EMP_QUY_4", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INSURANCE_UNEMP_EMP_QUY_4_MAIN"), (int)pitData.GetDecimalPlaces("INSURANCE_UNEMP_EMP_QUY_4_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIONTUC_EMP_QUY_1"), (int)pitData.GetDecimalPlaces("UNIONTUC_EMP_QUY_1", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIONTUC_EMP_QUY_1_MAIN"), (int)pitData.GetDecimalPlaces("UNIONTUC_EMP_QUY_1_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIONTUC_EMP_QUY_2"), (int)pitData.GetDecimalPlaces("UNIONTUC_EMP_QUY_2", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIONTUC_EMP_QUY_2_MAIN"), (int)pitData.GetDecimalPlaces("UNIONTUC_EMP_QUY_2_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIONTUC_EMP_QUY_3"), (int)pitData.GetDecimalPlaces("UNIONTUC_EMP_QUY_3", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIONTUC_EMP_QUY_3_MAIN"), (int)pitData.GetDecimalPlaces("UNIONTUC_EMP_QUY_3_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIONTUC_EMP_QUY_4"), (int)pitData.GetDecimalPlaces("UNIONTUC_EMP_QUY_4", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIONTUC_EMP_QUY_4_MAIN"), (int)pitData.GetDecimalPlaces("UNIONTUC_EMP_QUY_4_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // The DEPENDENT_INCOME and DEPENDENT_BLOODSHED series keep the same eight-column
            // layout. Each name passed to GetFieldInfo is repeated unchanged in the
            // GetDecimalPlaces call on the same line.
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPENDENT_INCOME_QUY_1"), (int)pitData.GetDecimalPlaces("DEPENDENT_INCOME_QUY_1", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPENDENT_INCOME_QUY_1_MAIN"), (int)pitData.GetDecimalPlaces("DEPENDENT_INCOME_QUY_1_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPENDENT_INCOME_QUY_2"), (int)pitData.GetDecimalPlaces("DEPENDENT_INCOME_QUY_2", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPENDENT_INCOME_QUY_2_MAIN"), (int)pitData.GetDecimalPlaces("DEPENDENT_INCOME_QUY_2_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPENDENT_INCOME_QUY_3"), (int)pitData.GetDecimalPlaces("DEPENDENT_INCOME_QUY_3", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPENDENT_INCOME_QUY_3_MAIN"), (int)pitData.GetDecimalPlaces("DEPENDENT_INCOME_QUY_3_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPENDENT_INCOME_QUY_4"), (int)pitData.GetDecimalPlaces("DEPENDENT_INCOME_QUY_4", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPENDENT_INCOME_QUY_4_MAIN"), (int)pitData.GetDecimalPlaces("DEPENDENT_INCOME_QUY_4_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPENDENT_BLOODSHED_QUY_1"), (int)pitData.GetDecimalPlaces("DEPENDENT_BLOODSHED_QUY_1", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPENDENT_BLOODSHED_QUY_1_MAIN"), (int)pitData.GetDecimalPlaces("DEPENDENT_BLOODSHED_QUY_1_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPENDENT_BLOODSHED_QUY_2"), (int)pitData.GetDecimalPlaces("DEPENDENT_BLOODSHED_QUY_2", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPENDENT_BLOODSHED_QUY_2_MAIN"), (int)pitData.GetDecimalPlaces("DEPENDENT_BLOODSHED_QUY_2_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPENDENT_BLOODSHED_QUY_3"), (int)pitData.GetDecimalPlaces("DEPENDENT_BLOODSHED_QUY_3", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPENDENT_BLOODSHED_QUY_3_MAIN"), (int)pitData.GetDecimalPlaces("DEPENDENT_BLOODSHED_QUY_3_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPENDENT_BLOODSHED_QUY_4"), (int)pitData.GetDecimalPlaces("DEPENDENT_BLOODSHED_QUY_4", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DEPENDENT_BLOODSHED_QUY_4_MAIN"), (int)pitData.GetDecimalPlaces("DEPENDENT_BLOODSHED_QUY_4_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // Series for VOLUNTARY_PENSION, PENSION_FUND and VOLUNTARY_FUND, in that order,
            // matching the order of their plain pairs above.
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUNTARY_PENSION_QUY_1"), (int)pitData.GetDecimalPlaces("VOLUNTARY_PENSION_QUY_1", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUNTARY_PENSION_QUY_1_MAIN"), (int)pitData.GetDecimalPlaces("VOLUNTARY_PENSION_QUY_1_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUNTARY_PENSION_QUY_2"), (int)pitData.GetDecimalPlaces("VOLUNTARY_PENSION_QUY_2", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUNTARY_PENSION_QUY_2_MAIN"), (int)pitData.GetDecimalPlaces("VOLUNTARY_PENSION_QUY_2_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUNTARY_PENSION_QUY_3"), (int)pitData.GetDecimalPlaces("VOLUNTARY_PENSION_QUY_3", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUNTARY_PENSION_QUY_3_MAIN"), (int)pitData.GetDecimalPlaces("VOLUNTARY_PENSION_QUY_3_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUNTARY_PENSION_QUY_4"), (int)pitData.GetDecimalPlaces("VOLUNTARY_PENSION_QUY_4", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUNTARY_PENSION_QUY_4_MAIN"), (int)pitData.GetDecimalPlaces("VOLUNTARY_PENSION_QUY_4_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("PENSION_FUND_QUY_1"), (int)pitData.GetDecimalPlaces("PENSION_FUND_QUY_1", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("PENSION_FUND_QUY_1_MAIN"), (int)pitData.GetDecimalPlaces("PENSION_FUND_QUY_1_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("PENSION_FUND_QUY_2"), (int)pitData.GetDecimalPlaces("PENSION_FUND_QUY_2", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("PENSION_FUND_QUY_2_MAIN"), (int)pitData.GetDecimalPlaces("PENSION_FUND_QUY_2_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("PENSION_FUND_QUY_3"), (int)pitData.GetDecimalPlaces("PENSION_FUND_QUY_3", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("PENSION_FUND_QUY_3_MAIN"), (int)pitData.GetDecimalPlaces("PENSION_FUND_QUY_3_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("PENSION_FUND_QUY_4"), (int)pitData.GetDecimalPlaces("PENSION_FUND_QUY_4", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("PENSION_FUND_QUY_4_MAIN"), (int)pitData.GetDecimalPlaces("PENSION_FUND_QUY_4_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUNTARY_FUND_QUY_1"), (int)pitData.GetDecimalPlaces("VOLUNTARY_FUND_QUY_1", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUNTARY_FUND_QUY_1_MAIN"), (int)pitData.GetDecimalPlaces("VOLUNTARY_FUND_QUY_1_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUNTARY_FUND_QUY_2"), (int)pitData.GetDecimalPlaces("VOLUNTARY_FUND_QUY_2", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUNTARY_FUND_QUY_2_MAIN"), (int)pitData.GetDecimalPlaces("VOLUNTARY_FUND_QUY_2_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUNTARY_FUND_QUY_3"), (int)pitData.GetDecimalPlaces("VOLUNTARY_FUND_QUY_3", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUNTARY_FUND_QUY_3_MAIN"), (int)pitData.GetDecimalPlaces("VOLUNTARY_FUND_QUY_3_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUNTARY_FUND_QUY_4"), (int)pitData.GetDecimalPlaces("VOLUNTARY_FUND_QUY_4", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUNTARY_FUND_QUY_4_MAIN"), (int)pitData.GetDecimalPlaces("VOLUNTARY_FUND_QUY_4_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // The DONATION_RELIEFS, BUSINESS_HOUSEHOLD, FACTORY_LABOR and AREA_DIFFERENCE series
            // follow. An entry dropped from any series would leave that numbered column without
            // number-column setup.
            grid.SetNumberColumn(DataObject.GetFieldInfo("DONATION_RELIEFS_QUY_1"), (int)pitData.GetDecimalPlaces("DONATION_RELIEFS_QUY_1", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DONATION_RELIEFS_QUY_1_MAIN"), (int)pitData.GetDecimalPlaces("DONATION_RELIEFS_QUY_1_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DONATION_RELIEFS_QUY_2"), (int)pitData.GetDecimalPlaces("DONATION_RELIEFS_QUY_2", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DONATION_RELIEFS_QUY_2_MAIN"), (int)pitData.GetDecimalPlaces("DONATION_RELIEFS_QUY_2_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DONATION_RELIEFS_QUY_3"), (int)pitData.GetDecimalPlaces("DONATION_RELIEFS_QUY_3", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DONATION_RELIEFS_QUY_3_MAIN"), (int)pitData.GetDecimalPlaces("DONATION_RELIEFS_QUY_3_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DONATION_RELIEFS_QUY_4"), (int)pitData.GetDecimalPlaces("DONATION_RELIEFS_QUY_4", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DONATION_RELIEFS_QUY_4_MAIN"), (int)pitData.GetDecimalPlaces("DONATION_RELIEFS_QUY_4_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("BUSINESS_HOUSEHOLD_QUY_1"), (int)pitData.GetDecimalPlaces("BUSINESS_HOUSEHOLD_QUY_1", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("BUSINESS_HOUSEHOLD_QUY_1_MAIN"), (int)pitData.GetDecimalPlaces("BUSINESS_HOUSEHOLD_QUY_1_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("BUSINESS_HOUSEHOLD_QUY_2"), (int)pitData.GetDecimalPlaces("BUSINESS_HOUSEHOLD_QUY_2", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("BUSINESS_HOUSEHOLD_QUY_2_MAIN"), (int)pitData.GetDecimalPlaces("BUSINESS_HOUSEHOLD_QUY_2_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("BUSINESS_HOUSEHOLD_QUY_3"), (int)pitData.GetDecimalPlaces("BUSINESS_HOUSEHOLD_QUY_3", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("BUSINESS_HOUSEHOLD_QUY_3_MAIN"), (int)pitData.GetDecimalPlaces("BUSINESS_HOUSEHOLD_QUY_3_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("BUSINESS_HOUSEHOLD_QUY_4"), (int)pitData.GetDecimalPlaces("BUSINESS_HOUSEHOLD_QUY_4", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("BUSINESS_HOUSEHOLD_QUY_4_MAIN"), (int)pitData.GetDecimalPlaces("BUSINESS_HOUSEHOLD_QUY_4_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("FACTORY_LABOR_QUY_1"), (int)pitData.GetDecimalPlaces("FACTORY_LABOR_QUY_1", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("FACTORY_LABOR_QUY_1_MAIN"), (int)pitData.GetDecimalPlaces("FACTORY_LABOR_QUY_1_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("FACTORY_LABOR_QUY_2"), (int)pitData.GetDecimalPlaces("FACTORY_LABOR_QUY_2", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("FACTORY_LABOR_QUY_2_MAIN"), (int)pitData.GetDecimalPlaces("FACTORY_LABOR_QUY_2_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("FACTORY_LABOR_QUY_3"), (int)pitData.GetDecimalPlaces("FACTORY_LABOR_QUY_3", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("FACTORY_LABOR_QUY_3_MAIN"), (int)pitData.GetDecimalPlaces("FACTORY_LABOR_QUY_3_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("FACTORY_LABOR_QUY_4"), (int)pitData.GetDecimalPlaces("FACTORY_LABOR_QUY_4", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("FACTORY_LABOR_QUY_4_MAIN"), (int)pitData.GetDecimalPlaces("FACTORY_LABOR_QUY_4_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("AREA_DIFFERENCE_QUY_1"), (int)pitData.GetDecimalPlaces("AREA_DIFFERENCE_QUY_1", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("AREA_DIFFERENCE_QUY_1_MAIN"), (int)pitData.GetDecimalPlaces("AREA_DIFFERENCE_QUY_1_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("AREA_DIFFERENCE_QUY_2"), (int)pitData.GetDecimalPlaces("AREA_DIFFERENCE_QUY_2", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("AREA_DIFFERENCE_QUY_2_MAIN"), (int)pitData.GetDecimalPlaces("AREA_DIFFERENCE_QUY_2_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("AREA_DIFFERENCE_QUY_3"), (int)pitData.GetDecimalPlaces("AREA_DIFFERENCE_QUY_3", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("AREA_DIFFERENCE_QUY_3_MAIN"), (int)pitData.GetDecimalPlaces("AREA_DIFFERENCE_QUY_3_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("AREA_DIFFERENCE_QUY_4"), (int)pitData.GetDecimalPlaces("AREA_DIFFERENCE_QUY_4", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("AREA_DIFFERENCE_QUY_4_MAIN"), (int)pitData.GetDecimalPlaces("AREA_DIFFERENCE_QUY_4_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // The DECLARE_RELIEFS and TOTAL_DEDUCTION series. As with the plain TOTAL_DEDUCTION
            // pair, no totals are computed during setup.
            grid.SetNumberColumn(DataObject.GetFieldInfo("DECLARE_RELIEFS_QUY_1"), (int)pitData.GetDecimalPlaces("DECLARE_RELIEFS_QUY_1", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DECLARE_RELIEFS_QUY_1_MAIN"), (int)pitData.GetDecimalPlaces("DECLARE_RELIEFS_QUY_1_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DECLARE_RELIEFS_QUY_2"), (int)pitData.GetDecimalPlaces("DECLARE_RELIEFS_QUY_2", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DECLARE_RELIEFS_QUY_2_MAIN"), (int)pitData.GetDecimalPlaces("DECLARE_RELIEFS_QUY_2_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DECLARE_RELIEFS_QUY_3"), (int)pitData.GetDecimalPlaces("DECLARE_RELIEFS_QUY_3", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DECLARE_RELIEFS_QUY_3_MAIN"), (int)pitData.GetDecimalPlaces("DECLARE_RELIEFS_QUY_3_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DECLARE_RELIEFS_QUY_4"), (int)pitData.GetDecimalPlaces("DECLARE_RELIEFS_QUY_4", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DECLARE_RELIEFS_QUY_4_MAIN"), (int)pitData.GetDecimalPlaces("DECLARE_RELIEFS_QUY_4_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_DEDUCTION_QUY_1"), (int)pitData.GetDecimalPlaces("TOTAL_DEDUCTION_QUY_1", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_DEDUCTION_QUY_1_MAIN"), (int)pitData.GetDecimalPlaces("TOTAL_DEDUCTION_QUY_1_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_DEDUCTION_QUY_2"), (int)pitData.GetDecimalPlaces("TOTAL_DEDUCTION_QUY_2", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_DEDUCTION_QUY_2_MAIN"), (int)pitData.GetDecimalPlaces("TOTAL_DEDUCTION_QUY_2_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_DEDUCTION_QUY_3"), (int)pitData.GetDecimalPlaces("TOTAL_DEDUCTION_QUY_3", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_DEDUCTION_QUY_3_MAIN"), (int)pitData.GetDecimalPlaces("TOTAL_DEDUCTION_QUY_3_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_DEDUCTION_QUY_4"), (int)pitData.GetDecimalPlaces("TOTAL_DEDUCTION_QUY_4", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_DEDUCTION_QUY_4_MAIN"), (int)pitData.GetDecimalPlaces("TOTAL_DEDUCTION_QUY_4_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // The TAXABLE_INCOME series mirrors the plain TAXABLE_INCOME pair. There is no series
            // for TAXABLE_INCOME_MONTH.
            grid.SetNumberColumn(DataObject.GetFieldInfo("TAXABLE_INCOME_QUY_1"), (int)pitData.GetDecimalPlaces("TAXABLE_INCOME_QUY_1", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TAXABLE_INCOME_QUY_1_MAIN"), (int)pitData.GetDecimalPlaces("TAXABLE_INCOME_QUY_1_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TAXABLE_INCOME_QUY_2"), (int)pitData.GetDecimalPlaces("TAXABLE_INCOME_QUY_2", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TAXABLE_INCOME_QUY_2_MAIN"), (int)pitData.GetDecimalPlaces("TAXABLE_INCOME_QUY_2_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TAXABLE_INCOME_QUY_3"), (int)pitData.GetDecimalPlaces("TAXABLE_INCOME_QUY_3", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TAXABLE_INCOME_QUY_3_MAIN"), (int)pitData.GetDecimalPlaces("TAXABLE_INCOME_QUY_3_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TAXABLE_INCOME_QUY_4"), (int)pitData.GetDecimalPlaces("TAXABLE_INCOME_QUY_4", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TAXABLE_INCOME_QUY_4_MAIN"), (int)pitData.GetDecimalPlaces("TAXABLE_INCOME_QUY_4_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            // This is the last literal series. Its plain counterpart is the TINHTHUE_DK26 /
            // TINHTHUE_26_MAIN pair, whose names do not share the TINHTHUE_DK_ stem, so a search
            // for that stem finds only these eight columns.
            grid.SetNumberColumn(DataObject.GetFieldInfo("TINHTHUE_DK_QUY_1"), (int)pitData.GetDecimalPlaces("TINHTHUE_DK_QUY_1", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TINHTHUE_DK_QUY_1_MAIN"), (int)pitData.GetDecimalPlaces("TINHTHUE_DK_QUY_1_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TINHTHUE_DK_QUY_2"), (int)pitData.GetDecimalPlaces("TINHTHUE_DK_QUY_2", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TINHTHUE_DK_QUY_2_MAIN"), (int)pitData.GetDecimalPlaces("TINHTHUE_DK_QUY_2_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TINHTHUE_DK_QUY_3"), (int)pitData.GetDecimalPlaces("TINHTHUE_DK_QUY_3", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TINHTHUE_DK_QUY_3_MAIN"), (int)pitData.GetDecimalPlaces("TINHTHUE_DK_QUY_3_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TINHTHUE_DK_QUY_4"), (int)pitData.GetDecimalPlaces("TINHTHUE_DK_QUY_4", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TINHTHUE_DK_QUY_4_MAIN"), (int)pitData.GetDecimalPlaces("TINHTHUE_DK_QUY_4_MAIN", DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));

            // Adds number columns whose names come from Pr_Pit_Data.ARR_LIST_COLUMN_TMP rather
            // than from literals, with field info from pitData. The index starts at AMT_TMP_1 and
            // advances by ARR_LENGTH_COLUMN_TMP; with a start of 1 and a step of 3 it would visit
            // entries 1, 4, 7 and so on, while below the array length. The same constant is the
            // count of leading characters cut from each entry, so with a value of 3, ABCFOO would
            // become FOO. Substring throws ArgumentOutOfRangeException for an entry shorter than
            // that count.
            for (int i = Pr_Pit_Data.AMT_TMP_1; i < Pr_Pit_Data.ARR_LIST_COLUMN_TMP.Length; i += Pr_Pit_Data.ARR_LENGTH_COLUMN_TMP)
                grid.SetNumberColumn(pitData.GetFieldInfo(Pr_Pit_Data.ARR_LIST_COLUMN_TMP[i].Substring(Pr_Pit_Data.ARR_LENGTH_COLUMN_TMP, Pr_Pit_Data.ARR_LIST_COLUMN_TMP[i].Length - Pr_Pit_Data.ARR_LENGTH_COLUMN_TMP)), (int)pitData.GetDecimalPlaces(Pr_Pit_Data.ARR_LIST_COLUMN_TMP[i].Substring(Pr_Pit_Data.ARR_LENGTH_COLUMN_TMP, Pr_Pit_Data.ARR_LIST_COLUMN_TMP[i].Length - Pr_Pit_Data.ARR_LENGTH_COLUMN_TMP), DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0));

            // CREATE_BY, CREATE_DATE and their _C24 variants are registered after the generated
            // columns. All four go through SetTextColumn with the mode boolean, so CREATE_DATE and
            // CREATE_DATE_C24 are not set up by SetDateColumn.
            grid.SetTextColumn(DataObject.GetFieldInfo("CREATE_BY"), DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("CREATE_DATE"), DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("CREATE_BY_C24"), DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("CREATE_DATE_C24"), DataObject.Pr_Pit_DataRWMode.FORMULA_INCOME > 0 || DataObject.Pr_Pit_DataRWMode.HEADCOUNT > 0);
            // BindData runs only after every column has been described, so the data meets the
            // finished layout. Any column added to this method belongs above this call.
            grid.BindData();
            // Runs after BindData, so any highlight conditions it applies act on a grid that
            // already has both its columns and its data.
            ApplyHighlightCondition();
        }
    }
}
