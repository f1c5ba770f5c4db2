/*
 * Sets up the column layout of the yearly employee salary grid from the data held by the
 * salaryYear object, in one method that runs top to bottom with no branches. The grid is first
 * created over salaryYear's DataSet, DataTable and TableName. A long run of calls then gives each
 * field a column kind: text, lookup combo, date, number, check box or date-time. Every field
 * descriptor comes from salaryYear.GetFieldInfo, keyed by a cf constant of Pr_Employee_Salary_Year
 * or GlobalConstantDataList, or by a name trimmed from a string list. Data is bound last, and a
 * double-click handler is attached after the binding.
 */
using System.Data;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Year : FrmDataEditList
    {
        /// <summary>
        /// Runs in a fixed order: CreateGrid, then the column setup, then BindData, then the event
        /// hook. Nothing in it is conditional, so the fixed columns are set up the same way on
        /// every call. Only three things vary between calls: the rights the form returns, the
        /// entries of ARR_LIST_COLUMN_TMP, and the contents of the lookup table read from the
        /// DataSet.
        /// </summary>
        public void BindGrid()
        {
            // The grid is created from the three things salaryYear exposes: the DataSet, the
            // DataTable inside it and that table's name. Every column call below comes after this
            // one. The same DataSet also supplies the Pr_Option_Detail lookup table for the work
            // place combo, so the grid and its lookup share one data source.
            grid.CreateGrid(salaryYear.DataSet, salaryYear.DataTable, salaryYear.TableName);

            // Each text column receives its field descriptor plus two rights from the form,
            // GetRightView and GetRightEdit. Both methods are called again for every column
            // instead of being read once into locals, and their results are passed on unchanged.
            // Identifier fields such as the salary year, step and training IDs are set up here as
            // plain text columns, like the position description.
            grid.SetTextColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfSalaryYearID), this.GetRightView(), this.GetRightEdit());
            grid.SetTextColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfOldSalaryYearID), this.GetRightView(), this.GetRightEdit());
            grid.SetTextColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfSalaryLevel), this.GetRightView(), this.GetRightEdit());
            grid.SetTextColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfOldSalaryStepID), this.GetRightView(), this.GetRightEdit());
            grid.SetTextColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfSalaryStepID), this.GetRightView(), this.GetRightEdit());
            grid.SetTextColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfOldTrainingID), this.GetRightView(), this.GetRightEdit());
            grid.SetTextColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfTrainingID), this.GetRightView(), this.GetRightEdit());
            grid.SetTextColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfPositionID), this.GetRightView(), this.GetRightEdit());
            grid.SetTextColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfPositionDes), this.GetRightView(), this.GetRightEdit());
            grid.SetTextColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfRankPositionID), this.GetRightView(), this.GetRightEdit());
            grid.SetTextColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfLineGroupID), this.GetRightView(), this.GetRightEdit());
            // The work place column is a multi-column combo. Its rows come from the
            // Pr_Option_Detail table of salaryYear's DataSet, with Value and the work place field
            // name as the two column-name arguments and ComboComType.NameOnly as the display mode.
            // Only the edit right is passed, not the view right. DataSet.Tables with a name that
            // is not in the set returns null, so if that table was never loaded the combo receives
            // null instead of a table.
            grid.SetComboMultiColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfWorkPlaceID), salaryYear.DataSet.Tables["Pr_Option_Detail"], "Value", Pr_Employee_Salary_Year.cfWorkPlaceID, ComboComType.NameOnly, this.GetRightEdit());

            // Date columns take the field descriptor and two caption strings. Each of the four
            // date calls passes the same text in both caption arguments, so changing a caption
            // means editing both strings.
            grid.SetDateColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfEffectDate), "Hiệu lực từ ngày", "Hiệu lực từ ngày");
            grid.SetDateColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfToDate), "Hiệu lực đến ngày", "Hiệu lực đến ngày");
            // EditDate and ApproveDate are keyed by GlobalConstantDataList constants rather than
            // Pr_Employee_Salary_Year ones. They are still looked up through
            // salaryYear.GetFieldInfo, so salaryYear must be able to resolve these names as well.
            grid.SetDateColumn(salaryYear.GetFieldInfo(GlobalConstantDataList.cfEditDate), "Ngày xác nhận", "Ngày xác nhận");
            grid.SetDateColumn(salaryYear.GetFieldInfo(GlobalConstantDataList.cfApproveDate), "Ngày phê duyệt", "Ngày phê duyệt");

            // The decimal places of a number column come from salaryYear.GetDecimalPlaces, called
            // with the field constant and the form's cost-view right, and are cast to int before
            // reaching SetNumberColumn. If the method returns a decimal or floating type, the
            // explicit cast truncates toward zero, so 2.0 becomes 2. Any difference in precision
            // with or without the cost right is decided inside GetDecimalPlaces, not here.
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfBaseRate), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfBaseRate, this.GetRightViewCost()));

            // BaseSalary uses the SetNumberColumn overload without a decimal-places argument.
            // Unlike the rate columns around it, its precision is therefore not looked up through
            // GetDecimalPlaces and does not depend on the cost-view right.
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfBaseSalary));
            // From here to the Ratio columns every call repeats one pattern, and each call names
            // the field constant twice. When adding or copying a line, both occurrences must name
            // the same constant. Otherwise the column is shown with another field's decimal
            // places.
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfPositionRate), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfPositionRate, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfActionRate), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfActionRate, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfTrainingRate), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfTrainingRate, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAccountRank), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAccountRank, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAccountRate), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAccountRate, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfHazardRate), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfHazardRate, this.GetRightViewCost()));
            // MonthNumber, and the MonthNumber1 to MonthNumber4 columns further down, are
            // configured like the rates. They are number columns whose precision comes from
            // GetDecimalPlaces, not integer-only or text columns.
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfMonthNumber), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfMonthNumber, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfSystemRate), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfSystemRate, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAddWorkingRate), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAddWorkingRate, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAddYearRate), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAddYearRate, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfCompResponeRate), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfCompResponeRate, this.GetRightViewCost()));
            // The MinimumSalary column and its numbered variants 1 to 4 follow the same pattern.
            // Each one gets its own GetDecimalPlaces lookup, so they may show different precision
            // if salaryYear reports different values for them.
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfMinimumSalary), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfMinimumSalary, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfMinimumSalary1), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfMinimumSalary1, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfMinimumSalary2), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfMinimumSalary2, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfMinimumSalary3), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfMinimumSalary3, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfMinimumSalary4), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfMinimumSalary4, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfMonthNumber1), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfMonthNumber1, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfMonthNumber2), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfMonthNumber2, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfMonthNumber3), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfMonthNumber3, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfMonthNumber4), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfMonthNumber4, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfSalaryRate3), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfSalaryRate3, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfSalaryRate4), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfSalaryRate4, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfSalaryRate5), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfSalaryRate5, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfSalaryRate6), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfSalaryRate6, this.GetRightViewCost()));
            // SalaryLevel1 and SalaryLevel3 are number columns, while SalaryLevel near the top is
            // set as a text column. Changing the kind of one of these fields means moving its call
            // between the two groups.
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfSalaryLevel1), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfSalaryLevel1, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfSalaryLevel3), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfSalaryLevel3, this.GetRightViewCost()));

            // The salary-step and award amount fields begin a separate group. They use the same
            // descriptor, decimal lookup and cost-view right as the rates above. Their order here
            // is the order in which SetNumberColumn receives them.
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfSalaryStepCoefficient), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfSalaryStepCoefficient, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfSalaryStepTotal), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfSalaryStepTotal, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfSalaryStepAmountIncrease), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfSalaryStepAmountIncrease, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfSalaryAfterStepAmount), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfSalaryAfterStepAmount, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAwardAmount), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAwardAmount, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAwardAfterAmount), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAwardAfterAmount, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfSalaryRateN), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfSalaryRateN, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfManageRate), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfManageRate, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfDangerousRate), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfDangerousRate, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfHeavyRate), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfHeavyRate, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfToxicRate), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfToxicRate, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfSeniorityMonth), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfSeniorityMonth, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfSeniorityRate), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfSeniorityRate, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAwardRate), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAwardRate, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfMinimumRate), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfMinimumRate, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAwardReduceRate), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAwardReduceRate, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfReduceRate), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfReduceRate, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfRateN), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfRateN, this.GetRightViewCost()));
            // AmountN and AmountNTMP are configured identically. Each is a separate field with its
            // own descriptor and decimal lookup.
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountN), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountN, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountNTMP), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountNTMP, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfStandardRate), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfStandardRate, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfStandardAmount), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfStandardAmount, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfStandardAmountN), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfStandardAmountN, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAwardReduceAmount), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAwardReduceAmount, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAwardReduceAmount1), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAwardReduceAmount1, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfReduceAmount), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfReduceAmount, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfEffectReduceAmount), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfEffectReduceAmount, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfMinimumSalaryInput), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfMinimumSalaryInput, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfMinimumSalaryOutput), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfMinimumSalaryOutput, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountN1), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountN1, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountN2), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountN2, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountN3), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountN3, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountN4), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountN4, this.GetRightViewCost()));
            // The AmountN payroll columns come in blocks for the Number, Month, Special and Total
            // suffixes. Each block lists AmountN first and then AmountN1 to AmountN4, so a block
            // holds five calls.
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountNPayrollNumber), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountNPayrollNumber, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountN1PayrollNumber), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountN1PayrollNumber, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountN2PayrollNumber), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountN2PayrollNumber, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountN3PayrollNumber), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountN3PayrollNumber, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountN4PayrollNumber), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountN4PayrollNumber, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountNPayrollMonth), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountNPayrollMonth, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountN1PayrollMonth), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountN1PayrollMonth, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountN2PayrollMonth), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountN2PayrollMonth, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountN3PayrollMonth), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountN3PayrollMonth, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountN4PayrollMonth), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountN4PayrollMonth, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountNPayrollSpecial), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountNPayrollSpecial, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountN1PayrollSpecial), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountN1PayrollSpecial, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountN2PayrollSpecial), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountN2PayrollSpecial, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountN3PayrollSpecial), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountN3PayrollSpecial, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountN4PayrollSpecial), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountN4PayrollSpecial, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountNPayrollTotal), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountNPayrollTotal, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountN1PayrollTotal), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountN1PayrollTotal, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountN2PayrollTotal), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountN2PayrollTotal, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountN3PayrollTotal), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountN3PayrollTotal, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfAmountN4PayrollTotal), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfAmountN4PayrollTotal, this.GetRightViewCost()));
            // The StandardAmount blocks follow the same layout for the Number, Month and Special
            // suffixes, with five calls each. The Total suffix has a single
            // StandardAmountNPayrollTotal call.
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfStandardAmountNPayrollNumber), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfStandardAmountNPayrollNumber, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfStandardAmountN1PayrollNumber), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfStandardAmountN1PayrollNumber, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfStandardAmountN2PayrollNumber), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfStandardAmountN2PayrollNumber, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfStandardAmountN3PayrollNumber), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfStandardAmountN3PayrollNumber, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfStandardAmountN4PayrollNumber), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfStandardAmountN4PayrollNumber, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfStandardAmountNPayrollMonth), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfStandardAmountNPayrollMonth, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfStandardAmountN1PayrollMonth), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfStandardAmountN1PayrollMonth, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfStandardAmountN2PayrollMonth), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfStandardAmountN2PayrollMonth, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfStandardAmountN3PayrollMonth), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfStandardAmountN3PayrollMonth, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfStandardAmountN4PayrollMonth), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfStandardAmountN4PayrollMonth, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfStandardAmountNPayrollSpecial), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfStandardAmountNPayrollSpecial, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfStandardAmountN1PayrollSpecial), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfStandardAmountN1PayrollSpecial, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfStandardAmountN2PayrollSpecial), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfStandardAmountN2PayrollSpecial, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfStandardAmountN3PayrollSpecial), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfStandardAmountN3PayrollSpecial, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfStandardAmountN4PayrollSpecial), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfStandardAmountN4PayrollSpecial, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfStandardAmountNPayrollTotal), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfStandardAmountNPayrollTotal, this.GetRightViewCost()));
            // Ratio and Ratio1 are the last number columns taken from individual constants.
            // Everything after the loop below is again configured field by field.
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfRatio), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfRatio, this.GetRightViewCost()));
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfRatio1), (int)salaryYear.GetDecimalPlaces(Pr_Employee_Salary_Year.cfRatio1, this.GetRightViewCost()));

            // Further number columns are read from ARR_LIST_COLUMN_TMP, a collection of strings,
            // instead of from individual constants. Each entry is trimmed to a field name before
            // it reaches GetFieldInfo and GetDecimalPlaces. The number of extra columns therefore
            // depends only on the size of that list.
            foreach (var item in Pr_Employee_Salary_Year.ARR_LIST_COLUMN_TMP)
            {
                // The field name is cut out purely by length: Substring skips the first two
                // characters (the length of "cf") and drops the last four (the length of "_001").
                // For example, "cfBonus_001" has length 11, so Substring(2, 11 - 6) returns
                // "Bonus". The characters themselves are never checked. An entry shorter than six
                // characters gives a negative length, and Substring then throws
                // ArgumentOutOfRangeException. Here GetDecimalPlaces receives only the name,
                // without the cost-view right.
                grid.SetNumberColumn(salaryYear.GetFieldInfo(item.Substring("cf".Length, item.Length - ("_001".Length + "cf".Length))), (int)salaryYear.GetDecimalPlaces(item.Substring("cf".Length, item.Length - ("_001".Length + "cf".Length))));
            }

            // IsFirstTime, IsOldWorking and IsMinimum become check-box columns. Only their field
            // descriptors are passed, with no view or edit rights, unlike the text columns.
            grid.SetCheckColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfIsFirstTime));
            grid.SetCheckColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfIsOldWorking));
            grid.SetCheckColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfIsMinimum));

            // Note and DecisionSymbolID are set up after the list-driven columns as text columns.
            // They receive the same pair of view and edit rights as the text columns at the top.
            grid.SetTextColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfNote), this.GetRightView(), this.GetRightEdit());
            // CreateDate is a date-time column, while the other dates use SetDateColumn. It
            // receives the view right but no edit right, and it passes no caption strings.
            grid.SetDateTimeColumn(salaryYear.GetFieldInfo(GlobalConstantDataList.cfCreateDate), this.GetRightView());
            grid.SetTextColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfDecisionSymbolID), this.GetRightView(), this.GetRightEdit());
            // DeductAmount uses the overload without decimal places, like BaseSalary. Its
            // precision is therefore not tied to GetDecimalPlaces or to the cost-view right.
            grid.SetNumberColumn(salaryYear.GetFieldInfo(Pr_Employee_Salary_Year.cfDeductAmount));


            // BindData comes after every column has been given its kind. It is the last grid
            // configuration call in this method, and only the event hook follows it.
            grid.BindData();

            // Double-clicks on the grid go to HandleNoAction. Because += adds a new subscription
            // on each run, calling BindGrid several times on the same form attaches the handler
            // once per call. A single double-click then invokes it that many times.
            grid.DoubleClick += HandleNoAction;
        }
    }
}
