/*
 * Sets up the salary list grid on the employee salary form. The grid is built from the DataSet,
 * DataTable and table name that salaryBusiness holds, and then each field gets a column kind:
 * check, text, date, date-time or number. Every column call gets its field info from
 * salaryBusiness.GetFieldInfo. Number columns also ask salaryBusiness.GetDecimalPlaces for their
 * precision, unless a plain false is passed instead, so most precision comes from the business
 * layer rather than from literals here. A loop adds number columns for the names in
 * Pr_Employee_Salary.ARR_LIST_COLUMN_TMP, and only after all columns are set does BindData run,
 * followed by the handler subscriptions and a total-summary recalculation.
 */
using System.Windows.Forms;
using GARRERIA.Base;
using GARRERIA.Base.Forms;
using static GARRERIA.Base.FormBase;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using GARRERIA.HRMReport.PR;
using GARRERIA.Tools;
using static GARRERIA.Base.Classes.ObjectBase;
using GARRERIA.HRMBusiness.PR;
using DevExpress.XtraTreeList.Nodes;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_V1 : FrmDataEditList
    {
        /// <summary>
        /// Public, so code outside this partial class can call it. It reads salaryBusiness's
        /// DataSet, DataTable and TableName as they are at the moment of the call, so it must run
        /// once those are filled. Each call also subscribes the three handlers at the end with +=,
        /// so calling it a second time on the same grid leaves two subscriptions of each, and every
        /// handler then runs twice per event.
        /// </summary>
        public void BindGrid()
        {
            // CreateGrid comes first because every column call below passes field info from this
            // same salaryBusiness, and BindData at the end binds the grid created here. If a
            // Set...Column call were moved above this line, it would run before the grid has been
            // built from the DataSet and DataTable.
            grid.CreateGrid(salaryBusiness.DataSet, salaryBusiness.DataTable, salaryBusiness.TableName);
            // SelectCol and IsLateOrEarly are the only two fields set up through
            // SetCheckHeaderColumn. The other check fields further down use SetCheckColumn, and
            // none of the check calls passes a permission flag.
            grid.SetCheckHeaderColumn(salaryBusiness.GetFieldInfo(Col.SelectCol));
            grid.SetCheckHeaderColumn(salaryBusiness.GetFieldInfo(Col.IsLateOrEarly));
            // Every SetTextColumn call in this method passes the same pair of arguments: isVisible
            // is GRPermission.VisibleAllRows == 0, and isAllowEdit is the opposite test, so
            // exactly one of the two is true. For example, VisibleAllRows = 0 gives isVisible true
            // and isAllowEdit false, while VisibleAllRows = 1, or any other non-zero value, gives
            // isVisible false and isAllowEdit true. No shared variable holds this rule, so
            // changing it means editing every text-column line.
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.HREmployeeID), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.I10), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.FullNameVN), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.CostCenterName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.MainTypeSalaryName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.PayrollGroupName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.CalendarName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.RelationName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.EnumName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.PositionName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.AttendCode), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.HRGradeName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.ContractTypeName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.CompanyCode), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.CompanyName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.DepartmentName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.CostCenterCode), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.CostCenterName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.StrLevel1), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.StrLevel2), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.StrLevel3), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.StrLevel4), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.StrLevel5), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            // WorkDate is a date column placed among the text columns. SetDateColumn takes no
            // VisibleAllRows argument, so the text-column rule above does not reach it through
            // this call. It passes two empty strings, as RegEndDate and the four
            // FK_Pr_Employee_Salary_* fields also do.
            grid.SetDateColumn(salaryBusiness.GetFieldInfo(Col.WorkDate), "", "");
            // WorkTimeShort, EndTime and StartTime are set up as text columns, not as date or
            // number columns. They therefore get the same VisibleAllRows-based visibility and edit
            // flags as the name and code fields above.
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.WorkTimeShort), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.EndTime), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.StartTime), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.TaxTransferCode), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            // RegEndDate sits between two tax-code text columns but takes the date-column call,
            // with the same two empty-string arguments as WorkDate.
            grid.SetDateColumn(salaryBusiness.GetFieldInfo(Col.RegEndDate), "", "");
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.TaxOtherCode), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.Reason), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.BankName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.BankAccount), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.AttendCode), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.AttendCode_Manager), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.CalendarCode), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.CalendarShift), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.MainTypeSalaryCode), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.SubTypeSalaryCode), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.SubTypeSalaryName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.TaxTypeCode), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.TaxTypeName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.PayrollGroupCode), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.PayrollGroupName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.RelationCode), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.RelationName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.EnumName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.PositionCode), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.PositionName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.HRGradeCode), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.HRGradeName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.ContractTypeCode), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.ContractTypeName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.MainTypeSalaryCode), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.MainTypeSalaryCode), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.PaymentTypeCode), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.PaymentTypeName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.PaymentTimeCode), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.PaymentTimeName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.JobCode), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.JobName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.JobTitleCode), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.JobTitleName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.LineCode), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.LineName), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            // The four FK_Pr_Employee_Salary_* fields (Md, Insert, Update, Delete) are all given
            // date columns here, each with the same two empty strings as WorkDate and RegEndDate.
            grid.SetDateColumn(salaryBusiness.GetFieldInfo(Col.FK_Pr_Employee_Salary_Md), "", "");
            grid.SetDateColumn(salaryBusiness.GetFieldInfo(Col.FK_Pr_Employee_Salary_Insert), "", "");
            grid.SetDateColumn(salaryBusiness.GetFieldInfo(Col.FK_Pr_Employee_Salary_Update), "", "");
            grid.SetDateColumn(salaryBusiness.GetFieldInfo(Col.FK_Pr_Employee_Salary_Delete), "", "");
            // Check columns take only the field info. No permission flag, format or precision is
            // passed, so how they are set up does not depend on GRPermission.VisibleAllRows or on
            // GetDecimalPlaces.
            grid.SetCheckColumn(salaryBusiness.GetFieldInfo(Col.IsExpirationContract));
            grid.SetCheckColumn(salaryBusiness.GetFieldInfo(Col.IsShift));
            grid.SetCheckColumn(salaryBusiness.GetFieldInfo(Col.IsAdmin));
            // From here on, each number column takes its decimal places from GetDecimalPlaces for
            // the same field, always called with true as the second argument. A field's precision
            // is therefore changed where GetDecimalPlaces gets its values, not in this method. On
            // each line, the field named in GetFieldInfo and in GetDecimalPlaces must be the same,
            // or the column would get another field's precision.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.TotalDayInMonth), salaryBusiness.GetDecimalPlaces(Col.TotalDayInMonth,true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.BasicSalaryAmount), salaryBusiness.GetDecimalPlaces(Col.BasicSalaryAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.RealSalAmount), salaryBusiness.GetDecimalPlaces(Col.RealSalAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.RegSalaryAmount), salaryBusiness.GetDecimalPlaces(Col.RegSalaryAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.KPICoefficients), salaryBusiness.GetDecimalPlaces(Col.KPICoefficients, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.ProductsPrice), salaryBusiness.GetDecimalPlaces(Col.ProductsPrice, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.DifReduceSalary), salaryBusiness.GetDecimalPlaces(Col.DifReduceSalary, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.BasicWorkingHours), salaryBusiness.GetDecimalPlaces(Col.BasicWorkingHours, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.WorkAmount), salaryBusiness.GetDecimalPlaces(Col.WorkAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.OtherAmount), salaryBusiness.GetDecimalPlaces(Col.OtherAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.WorkingHoliday), salaryBusiness.GetDecimalPlaces(Col.WorkingHoliday, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.OTHoliday), salaryBusiness.GetDecimalPlaces(Col.OTHoliday, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.OT1), salaryBusiness.GetDecimalPlaces(Col.OT1, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.OT1N), salaryBusiness.GetDecimalPlaces(Col.OT1N, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.OT15), salaryBusiness.GetDecimalPlaces(Col.OT15, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.OT15N), salaryBusiness.GetDecimalPlaces(Col.OT15N, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.OT2), salaryBusiness.GetDecimalPlaces(Col.OT2, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.OT2N), salaryBusiness.GetDecimalPlaces(Col.OT2N, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.OT3), salaryBusiness.GetDecimalPlaces(Col.OT3, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.OT3N), salaryBusiness.GetDecimalPlaces(Col.OT3N, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.LeaveAmount), salaryBusiness.GetDecimalPlaces(Col.LeaveAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.WorkHoliday), salaryBusiness.GetDecimalPlaces(Col.WorkHoliday, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.WorkSunday), salaryBusiness.GetDecimalPlaces(Col.WorkSunday, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.InActiveAmount), salaryBusiness.GetDecimalPlaces(Col.InActiveAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.WorkSaturday), salaryBusiness.GetDecimalPlaces(Col.WorkSaturday, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.PRAmount), salaryBusiness.GetDecimalPlaces(Col.PRAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.SAAmount), salaryBusiness.GetDecimalPlaces(Col.SAAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.DeAmount), salaryBusiness.GetDecimalPlaces(Col.DeAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.Input1), salaryBusiness.GetDecimalPlaces(Col.Input1, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.Input2), salaryBusiness.GetDecimalPlaces(Col.Input2, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.Input3), salaryBusiness.GetDecimalPlaces(Col.Input3, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.Input4), salaryBusiness.GetDecimalPlaces(Col.Input4, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.Input5), salaryBusiness.GetDecimalPlaces(Col.Input5, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.Input6), salaryBusiness.GetDecimalPlaces(Col.Input6, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.Motor), salaryBusiness.GetDecimalPlaces(Col.Motor, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.PhucLoiLuong), salaryBusiness.GetDecimalPlaces(Col.PhucLoiLuong, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.Capat), salaryBusiness.GetDecimalPlaces(Col.Capat, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.WorkTimePlus), salaryBusiness.GetDecimalPlaces(Col.WorkTimePlus, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.EatAllowanceAmount), salaryBusiness.GetDecimalPlaces(Col.EatAllowanceAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.EatAmount), salaryBusiness.GetDecimalPlaces(Col.EatAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.ComputeEatAmount), salaryBusiness.GetDecimalPlaces(Col.ComputeEatAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.ComputeAllowanceInsurance), salaryBusiness.GetDecimalPlaces(Col.ComputeAllowanceInsurance, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.InsuranceAmount), salaryBusiness.GetDecimalPlaces(Col.InsuranceAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.AllowanceAmount), salaryBusiness.GetDecimalPlaces(Col.AllowanceAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.ServiceAmount), salaryBusiness.GetDecimalPlaces(Col.ServiceAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.OEAmount), salaryBusiness.GetDecimalPlaces(Col.OEAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.AMAmount), salaryBusiness.GetDecimalPlaces(Col.AMAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.HolidayPlus), salaryBusiness.GetDecimalPlaces(Col.HolidayPlus, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.BonusAmount), salaryBusiness.GetDecimalPlaces(Col.BonusAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.TaxableAmount), salaryBusiness.GetDecimalPlaces(Col.TaxableAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.TaxAmount), salaryBusiness.GetDecimalPlaces(Col.TaxAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.IncomeHolidayWorkAmount), salaryBusiness.GetDecimalPlaces(Col.IncomeHolidayWorkAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.IncomeHolidayEatAmount), salaryBusiness.GetDecimalPlaces(Col.IncomeHolidayEatAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.IncomeAllowanceEatAmount), salaryBusiness.GetDecimalPlaces(Col.IncomeAllowanceEatAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.IncomeSundayWorkAmount), salaryBusiness.GetDecimalPlaces(Col.IncomeSundayWorkAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.IncomeAllowanceAmount), salaryBusiness.GetDecimalPlaces(Col.IncomeAllowanceAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.IncomeSundayEatAmount), salaryBusiness.GetDecimalPlaces(Col.IncomeSundayEatAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.IncomeUnCertainAmount), salaryBusiness.GetDecimalPlaces(Col.IncomeUnCertainAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.IncomeCertainAmount), salaryBusiness.GetDecimalPlaces(Col.IncomeCertainAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.INTaxAmount), salaryBusiness.GetDecimalPlaces(Col.INTaxAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.EDUCational), salaryBusiness.GetDecimalPlaces(Col.EDUCational, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.DependentsAmount), salaryBusiness.GetDecimalPlaces(Col.DependentsAmount, true));
            // A second group of check columns, set up the same way as IsExpirationContract,
            // IsShift and IsAdmin: field info only, with no flag or precision.
            grid.SetCheckColumn(salaryBusiness.GetFieldInfo(Col.InsuranceYn));
            grid.SetCheckColumn(salaryBusiness.GetFieldInfo(Col.BankCheck));
            grid.SetCheckColumn(salaryBusiness.GetFieldInfo(Col.BookCheck));
            grid.SetCheckColumn(salaryBusiness.GetFieldInfo(Col.PaymentYn));
            grid.SetCheckColumn(salaryBusiness.GetFieldInfo(Col.IsCopy));
            grid.SetCheckColumn(salaryBusiness.GetFieldInfo(Col.ExceptionYn));
            grid.SetCheckColumn(salaryBusiness.GetFieldInfo(Col.CheckEmployeeStatus));
            // The number-column pattern resumes here, with a GetFieldInfo lookup and a matching
            // GetDecimalPlaces(..., true) for each field.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.DeductSalaryAmount), salaryBusiness.GetDecimalPlaces(Col.DeductSalaryAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.SalaryFactorA), salaryBusiness.GetDecimalPlaces(Col.SalaryFactorA, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.SalaryFactorB), salaryBusiness.GetDecimalPlaces(Col.SalaryFactorB, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.SalaryFactorC), salaryBusiness.GetDecimalPlaces(Col.SalaryFactorC, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.SalaryFactorD), salaryBusiness.GetDecimalPlaces(Col.SalaryFactorD, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.SalaryFactorE), salaryBusiness.GetDecimalPlaces(Col.SalaryFactorE, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.MoneyFactor), salaryBusiness.GetDecimalPlaces(Col.MoneyFactor, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.HandMoney), salaryBusiness.GetDecimalPlaces(Col.HandMoney, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.IncomeCertainAmount), salaryBusiness.GetDecimalPlaces(Col.IncomeCertainAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.HalfSalary), salaryBusiness.GetDecimalPlaces(Col.HalfSalary, true));

            // i walks Pr_Employee_Salary.ARR_LIST_COLUMN_TMP from index 0 and grows by one after
            // each column is added, so each entry is handled once, in array order. An empty array
            // adds no columns and goes straight on to DeInflu.
            int i = 0;
            while (i < Pr_Employee_Salary.ARR_LIST_COLUMN_TMP.Length)
            {
                // Each entry loses its first two characters before it is used: Substring(2, Length
                // - 2) keeps everything from index 2 to the end. For example, a 10-character entry
                // yields the 8-character name made of characters 2 to 9. The trimmed name goes to
                // both GetFieldInfo and GetDecimalPlaces, so field and precision stay matched. An
                // entry of exactly two characters yields an empty name. A shorter entry makes
                // Substring throw ArgumentOutOfRangeException, and a null entry throws on Length;
                // either one stops BindGrid before BindData and the handler subscriptions run.
                grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary.ARR_LIST_COLUMN_TMP[i].Substring(2, Pr_Employee_Salary.ARR_LIST_COLUMN_TMP[i].Length - 2)), salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary.ARR_LIST_COLUMN_TMP[i].Substring(2, Pr_Employee_Salary.ARR_LIST_COLUMN_TMP[i].Length - 2), true));
                i = i + 1;
            }

            // DeInflu and DeductInflu are check columns set up after the loop. Any columns the
            // loop adds from ARR_LIST_COLUMN_TMP have therefore already had their calls made by
            // this point.
            grid.SetCheckColumn(salaryBusiness.GetFieldInfo(Col.DeInflu));
            grid.SetCheckColumn(salaryBusiness.GetFieldInfo(Col.DeductInflu));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.PRTax), salaryBusiness.GetDecimalPlaces(Col.PRTax, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.PRTax), salaryBusiness.GetDecimalPlaces(Col.PRTax, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.AbsentAmount), salaryBusiness.GetDecimalPlaces(Col.AbsentAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.DBHToxic), salaryBusiness.GetDecimalPlaces(Col.DBHToxic, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.KPITimekeepingNT), salaryBusiness.GetDecimalPlaces(Col.KPITimekeepingNT, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.DayOffAllowanceAmount), salaryBusiness.GetDecimalPlaces(Col.DayOffAllowanceAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.NumberDayOff), salaryBusiness.GetDecimalPlaces(Col.NumberDayOff, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.NotEnoughDayOff), salaryBusiness.GetDecimalPlaces(Col.NotEnoughDayOff, true));

            // More number columns that follow the same lookup pairing, each with its own
            // GetDecimalPlaces(..., true) call.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.AuthoritySalaryAmount), salaryBusiness.GetDecimalPlaces(Col.AuthoritySalaryAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.NotEnoughWorkAmount),salaryBusiness.GetDecimalPlaces(Col.NotEnoughWorkAmount, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.KPITimekeepingNTVND), salaryBusiness.GetDecimalPlaces(Col.KPITimekeepingNTVND, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.KPIMonthNT), salaryBusiness.GetDecimalPlaces(Col.KPIMonthNT, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.KPIMonthNTVND), salaryBusiness.GetDecimalPlaces(Col.KPIMonthNTVND, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.KPIDayOffNT), salaryBusiness.GetDecimalPlaces(Col.KPIDayOffNT, true));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.KPIDayOffNTVND), salaryBusiness.GetDecimalPlaces(Col.KPIDayOffNTVND, true));

            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.Reason), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            // CreatedDate is the only field set through SetDateTimeColumn. It is also the only
            // date-type column given a format argument, FormatConstant.DateFormat, rather than the
            // two empty strings that the SetDateColumn calls pass.
            grid.SetDateTimeColumn(salaryBusiness.GetFieldInfo(Col.CreatedDate),FormatConstant.DateFormat);
            // CreatedBy is a text column and follows the same VisibleAllRows visibility and edit
            // rule as every other SetTextColumn call.
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Col.CreatedBy), isVisible: GRPermission.VisibleAllRows == 0, isAllowEdit: GRPermission.VisibleAllRows != 0);
            // These five fields (HourMonthNT, HourDayNT, DayMonthNT, HourMonthCongTru and
            // HourDayCongTru) use the SetNumberColumn overload that takes a plain false where the
            // other number columns pass a GetDecimalPlaces result. No precision lookup is made for
            // them in this method.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.HourMonthNT),false);
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.HourDayNT), false);
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.DayMonthNT), false);
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.HourMonthCongTru), false);
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Col.HourDayCongTru), false);
            // BindData runs only after every column call above, so all the column setup has been
            // applied by the time data is bound. A new column added to this method belongs above
            // this line to keep that order.
            grid.BindData();
            // The handlers are attached after binding, so none of them is subscribed while
            // BindData itself runs. ReadFocusedRowValues is subscribed to the grid control's
            // DoubleClick, while the next two handlers go on grid.ViewGrid.
            grid.DoubleClick += ReadFocusedRowValues;
            // CustomSummaryCalculate is the DevExpress GridView event raised for summary items of
            // the Custom type. CalculateCustomSummary must be subscribed before the
            // UpdateTotalSummary call below, or that recalculation would run without it.
            grid.ViewGrid.CustomSummaryCalculate += CalculateCustomSummary;
            // RowCellStyle is raised by the GridView for each cell as it is drawn, which lets
            // HighlightInvalidCells change that cell's appearance. It fires on every repaint, so
            // any work the handler does is repeated often.
            grid.ViewGrid.RowCellStyle += HighlightInvalidCells;
            // Recalculates the total summaries once the data is bound and CalculateCustomSummary
            // is attached, so custom totals are computed from the bound rows as soon as this
            // method returns.
            grid.ViewGrid.UpdateTotalSummary();
        }
    }
}
