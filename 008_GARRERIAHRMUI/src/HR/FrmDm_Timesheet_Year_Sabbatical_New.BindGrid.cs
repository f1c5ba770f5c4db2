/*
 * Configures how each column of this form's list grid is shown and edited, then loads the rows and
 * attaches per-cell styling. BindGrid overrides the base list form's method and works through two
 * objects: the grid wrapper and DataObject. CreateGrid ties the grid to DataObject's DataSet,
 * DataTable and TableName. Every column call then looks up one field by name through
 * DataObject.GetFieldInfo and picks a text, date, date-time, number or combo editor for it, and
 * BindData loads the rows. All number columns share one precision read at the start, and two loops
 * build numbered field names from a counter.
 */
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Tools;
using GARRERIA.Base.Forms;
using GARRERIA.Base;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmDm_Timesheet_Year_Sabbatical_New : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// gán dữ liệu vào grid
        /// </summary>
        public override void BindGrid()
        {
            // The digit count is read from the shared StaticData.DecimalDigits once per call and
            // passed to every SetNumberColumn below. Every numeric column in this grid therefore
            // uses the same precision, and changing the global value changes all of them the next
            // time BindGrid runs.
            int decimalEdit = GARRERIA.Base.Code.StaticData.DecimalDigits;
            // CreateGrid comes first because each Set...Column call below configures a column of
            // the grid it builds from DataObject's DataSet, DataTable and TableName. Column setup
            // then runs between this call and BindData at the end of the method.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Columns are found by field name through GetFieldInfo, so each string in this method
            // is looked up exactly as spelled, such as OfficalDate or RendomValue. Renaming a
            // field in the data table means renaming it here too. Every text column in the method
            // is configured with the same pair of false arguments.
            grid.SetTextColumn(DataObject.GetFieldInfo("AbsenceId"), false, false);

            // Employee identity and placement fields are split by type: names and codes become
            // text columns, and JoinDate, OfficalDate, ContractDate and ResignDate get the date
            // editor.
            grid.SetTextColumn(DataObject.GetFieldInfo("EmployeeCode"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EmployeeName"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PositionName"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("JoinDate"));
            grid.SetDateColumn(DataObject.GetFieldInfo("OfficalDate"));
            grid.SetDateColumn(DataObject.GetFieldInfo("ContractDate"));
            grid.SetDateColumn(DataObject.GetFieldInfo("ResignDate"));
            grid.SetTextColumn(DataObject.GetFieldInfo("DepartmentName"), false, false);

            // Organisation and personal details follow the same split: descriptive names stay
            // text, while GroupDate, PositionDate and BirthDay are date columns.
            grid.SetTextColumn(DataObject.GetFieldInfo("GroupTypeName"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("GroupDate"));
            grid.SetDateColumn(DataObject.GetFieldInfo("PositionDate"));
            grid.SetTextColumn(DataObject.GetFieldInfo("CompanyName"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("FactoryName"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("WorkingPlaceName"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("WorkingTypeName"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("LocationName"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("BirthDay"));
            grid.SetTextColumn(DataObject.GetFieldInfo("GenderName"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("IdentityCardNumber"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("IdentityCardPlace"), false, false);
            // Cboleave is the only combo column in the grid, and its list rows come from the
            // "cboleave" table inside the same DataSet. That table has to be present in
            // DataObject.DataSet before BindGrid runs, because the DataSet's name indexer returns
            // null when no table of that name exists. The "ordby" and "Cboleave" strings are
            // passed as they stand, and ComboComType.NameOnly selects the base control's name-only
            // combo mode.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Cboleave"), DataObject.DataSet.Tables["cboleave"], "ordby", "Cboleave", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("RendomValue"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Remind"), false, false);

            // Fourteen allowance number columns: Allowance1 to Allowance11, then the split
            // Allowance12_1 and Allowance12_2 ahead of the combined Allowance12. All of them use
            // decimalEdit digits.
            grid.SetNumberColumn(DataObject.GetFieldInfo("Allowance1"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Allowance2"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Allowance3"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Allowance4"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Allowance5"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Allowance6"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Allowance7"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Allowance8"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Allowance9"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Allowance10"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Allowance11"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Allowance12_1"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Allowance12_2"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Allowance12"), decimalEdit);

            // Twenty-four salary benefit number columns: SalaryBenefit1 to SalaryBenefit17, the
            // split 18_1 and 18_2 before SalaryBenefit18, then 19 to 21, and finally the
            // unnumbered SalaryBenefit.
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit1"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit2"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit3"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit4"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit5"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit6"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit7"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit8"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit9"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit10"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit11"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit12"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit13"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit14"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit15"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit16"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit17"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit18_1"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit18_2"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit18"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit19"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit20"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit21"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SalaryBenefit"), decimalEdit);

            // Five SOT columns pair hour and money values for the used and leave stages, plus a
            // ProcessHour value. All of them are numeric with the shared precision.
            grid.SetNumberColumn(DataObject.GetFieldInfo("SOTUseHour"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SOTUseMoney"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SOTProcessHour"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SOTLeaveHour"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SOTLeaveMoney"), decimalEdit);

            // Annual leave and time-off values are paired for each stage (Begin, Add, Use, Minus,
            // Remind), giving twelve number columns. EmAnnualRaise and EmAnnualOldUse have no
            // TimeOff counterpart.
            grid.SetNumberColumn(DataObject.GetFieldInfo("EmAnnualBegin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TimeOffBegin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EmAnnualRaise"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EmAnnualOldUse"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EmAnnualAdd"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TimeOffAdd"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EmAnnualUse"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TimeOffUse"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EmAnnualMinus"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TimeOffMinus"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EmAnnualRemind"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TimeOffRemind"), decimalEdit);

            // Forty number columns written as five blocks of eight, one block each for the Begin,
            // Add, Use, Minus and Remind stages. Each block lists the same run of leave kinds:
            // paid, not paid, bear, baby, wedding, mourning, change-job and other. A leave kind
            // added later needs one line in each of the five blocks.
            grid.SetNumberColumn(DataObject.GetFieldInfo("PaidLeaveBegin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AR_NotPaidLeaveBegin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("BearLeaveBegin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("BabyLeaveBegin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("WeddingLeaveBegin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("MourningLeaveBegin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ChangeJobLeaveBegin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("OtherBegin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AR_PaidLeaveBegin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AR_NotPaidLeaveAdd"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("BearLeaveAdd"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("BabyLeaveAdd"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("WeddingLeaveAdd"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("MourningLeaveAdd"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ChangeJobLeaveAdd"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("OtherAdd"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AR_PaidLeaveUse"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AR_NotPaidLeaveUse"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("BearLeaveUse"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("BabyLeaveUse"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("WeddingLeaveUse"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("MourningLeaveUse"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ChangeJobLeaveUse"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("OtherUse"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("PaidLeaveMinus"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AR_NotPaidLeaveMinus"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("BearLeaveMinus"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("BabyLeaveMinus"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("WeddingLeaveMinus"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("MourningLeaveMinus"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ChangeJobLeaveMinus"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("OtherMinus"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AR_PaidLeaveRemind"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AR_NotPaidLeaveRemind"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("BearLeaveRemind"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("BabyLeaveRemind"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("WeddingLeaveRemind"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("MourningLeaveRemind"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ChangeJobLeaveRemind"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("OtherRemind"), decimalEdit);

            // ELeave1 to ELeave13 are written out by hand in eight blocks of thirteen: Begin,
            // Raise, Transfer, CTV, Add, Use, Minus and Remind, which is 104 number columns in
            // all. Unlike the loops further down, these names are not generated, so a fourteenth
            // ELeave means adding one line to each of the eight blocks.
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave1Begin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave2Begin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave3Begin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave4Begin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave5Begin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave6Begin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave7Begin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave8Begin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave9Begin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave10Begin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave11Begin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave12Begin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave13Begin"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave1Raise"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave2Raise"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave3Raise"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave4Raise"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave5Raise"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave6Raise"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave7Raise"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave8Raise"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave9Raise"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave10Raise"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave11Raise"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave12Raise"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave13Raise"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave1Transfer"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave2Transfer"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave3Transfer"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave4Transfer"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave5Transfer"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave6Transfer"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave7Transfer"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave8Transfer"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave9Transfer"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave10Transfer"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave11Transfer"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave12Transfer"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave13Transfer"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave1CTV"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave2CTV"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave3CTV"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave4CTV"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave5CTV"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave6CTV"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave7CTV"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave8CTV"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave9CTV"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave10CTV"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave11CTV"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave12CTV"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave13CTV"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave1Add"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave2Add"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave3Add"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave4Add"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave5Add"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave6Add"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave7Add"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave8Add"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave9Add"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave10Add"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave11Add"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave12Add"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave13Add"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave1Use"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave2Use"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave3Use"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave4Use"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave5Use"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave6Use"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave7Use"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave8Use"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave9Use"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave10Use"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave11Use"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave12Use"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave13Use"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave1Minus"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave2Minus"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave3Minus"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave4Minus"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave5Minus"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave6Minus"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave7Minus"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave8Minus"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave9Minus"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave10Minus"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave11Minus"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave12Minus"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave13Minus"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave1Remind"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave2Remind"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave3Remind"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave4Remind"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave5Remind"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave6Remind"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave7Remind"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave8Remind"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave9Remind"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave10Remind"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave11Remind"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave12Remind"), decimalEdit);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELeave13Remind"), decimalEdit);

            // The loop runs i from 1 to 7 and appends i to each base name. For example, i = 3
            // gives EmleaveTypeValue3, UsedEmleaveTypeValue3 and RemindEmleaveTypeValue3, and the
            // same for the Pln trio. That makes six number columns per pass, 42 in all, so
            // matching fields must exist for each index from 1 to 7.
            for (int i = 1; i <= 7; i++)
            {
                grid.SetNumberColumn(DataObject.GetFieldInfo("EmleaveTypeValue" + i.ToString()), decimalEdit);
                grid.SetNumberColumn(DataObject.GetFieldInfo("UsedEmleaveTypeValue" + i.ToString()), decimalEdit);
                grid.SetNumberColumn(DataObject.GetFieldInfo("RemindEmleaveTypeValue" + i.ToString()), decimalEdit);
                grid.SetNumberColumn(DataObject.GetFieldInfo("EmleaveTypePln" + i.ToString()), decimalEdit);
                grid.SetNumberColumn(DataObject.GetFieldInfo("UsedEmleaveTypePln" + i.ToString()), decimalEdit);
                grid.SetNumberColumn(DataObject.GetFieldInfo("RemindEmleaveTypePln" + i.ToString()), decimalEdit);
                // EmAnnualMinusType uses a text column rather than a number column, unlike the six
                // value and Pln columns set up above it in the same pass.
                grid.SetTextColumn(DataObject.GetFieldInfo("EmAnnualMinusType" + i.ToString()), false, false);
                if (i <= 13)
                {
                    // Within each pass the Unit field for the index becomes a text column and the
                    // Day field a date column. For i = 2 these are EmAnnualMinusUnit2 and
                    // EmAnnualMinusDay2.
                    grid.SetTextColumn(DataObject.GetFieldInfo("EmAnnualMinusUnit" + i.ToString()), false, false);
                    grid.SetDateColumn(DataObject.GetFieldInfo("EmAnnualMinusDay" + i.ToString()));
                }
            }


            // Contact, organisation code and sign-off name fields are all plain text columns.
            // NumEmployee is handled as text here, not as a number column.
            grid.SetTextColumn(DataObject.GetFieldInfo("NumEmployee"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CheckCode"), false, false);
            // BirthdayPerson is the one column built with SetDateTimeColumn and an explicit .NET
            // format string, so a birthday of 7 March 1990 displays as 07-03-1990. The date
            // columns above use whatever default SetDateColumn applies instead.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("BirthdayPerson"), "dd-MM-yyyy");
            grid.SetTextColumn(DataObject.GetFieldInfo("EmailAddress"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MobileSMS"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("DesTelephoneSMS"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EmAddress"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OffAddress"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("WHSPrcDsc"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SectionCode"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("GroupCode"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("InsDes"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("IDRptSignMgr"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NameDepManagerLogin"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NameCOLogin"), false, false);

            // Daily columns run from 1 to 31, giving tokenDD1 through tokenDD31. Here i is
            // concatenated to the string directly, which yields the same text as the i.ToString()
            // calls in the loop above.
            for (int i = 1; i <= 31; i++)
            {
                grid.SetTextColumn(DataObject.GetFieldInfo("tokenDD" + i), false, false);
                // Remark and RemarkDD stop at 30: when i = 31 the check fails, so tokenDD31 is set
                // up without a Remark31 or RemarkDD31. The loop therefore yields 31 token text
                // columns, 30 remark text columns and 30 remark date columns.
                if (i <= 30)
                {
                    grid.SetTextColumn(DataObject.GetFieldInfo("Remark" + i), false, false);
                    grid.SetDateColumn(DataObject.GetFieldInfo("RemarkDD" + i));
                }
            }
            // BindData is called once every column above has been configured. New column setups
            // belong before this call, not after it.
            grid.BindData();
            // Subscribes ColorGridCells to the view's RowCellStyle event, which the DevExpress
            // grid view raises for each cell it draws, so that handler can set per-cell
            // appearance. The += adds a new subscription on each BindGrid call. If BindGrid runs
            // again while ViewGrid is the same view object, the handler fires once per
            // subscription for every cell.
            grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(ColorGridCells);
        }
    }
}
