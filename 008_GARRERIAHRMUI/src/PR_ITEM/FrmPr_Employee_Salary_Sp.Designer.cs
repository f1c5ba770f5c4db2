using System;
using DevExpress.XtraGrid.Views.Grid;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public partial class FrmPr_Employee_Salary_Sp : GARRERIA.Base.Forms.FrmBaseForm
    {
        private void OnGridEditorValidating(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                decimal dSalaryIndex_temp;
                GridView view = (GridView)sender;
                DevExpress.XtraEditors.BaseEdit currentEditor = view.ActiveEditor;
                if (view.ActiveEditor as DevExpress.XtraEditors.LookUpEdit == null)
                {
                    if (view.ActiveEditor as DevExpress.XtraEditors.DateEdit == null)
                    {
                        if (view.ActiveEditor as DevExpress.XtraEditors.TextEdit != null && currentEditor != null)
                        {
                            if (view.FocusedColumn != null)
                            {
                                if (view.FocusedRowHandle >= 0)
                                {
                                    DevExpress.XtraGrid.Columns.GridColumn name = view.FocusedColumn;
                                    int sourceRowHandle = view.FocusedRowHandle;
                                    GARRERIA.Base.Controls.GARRERIADataGridAdvance dataGrid = (GARRERIA.Base.Controls.GARRERIADataGridAdvance)view.GridControl;
                                    if (e.Value == null)
                                    {
                                        dataGrid.SetValue(sourceRowHandle, name.FieldName, 0);
                                        grid.ViewAdv.SetFocusedRowCellValue(name, 0);
                                    }
                                    else
                                        dataGrid.SetValue(sourceRowHandle, name.FieldName, e.Value);
                                    this.BindingContext[employeeSalary.DataSet, employeeSalary.TableName].EndCurrentEdit();

                                    switch (name.FieldName.ToUpper())
                                    {
                                        case "SALARY_TOTAL":
                                        case "GROSS_INCOME":
                                        case "BASIC_SALARY":
                                        case "JOB_ALLOWANCE":
                                        case "RESPONSIBILITY_ALLOWANCE":
                                        case "INCENTIVE_ALLOWANCE":
                                        case "TECHNICAL_SALARY":
                                        case "TECHNICAL_ALLOWANCE":
                                        case "PROFESSIONAL_ALLOWANCE":
                                        case "NURSING_AREA_ALLOWANCE":
                                        case "OVERTIME_PAY_IT":
                                        case "FIELD_ALLOWANCE":
                                        case "VACATION_ALLOWANCE":
                                        case "DANGER_SERVICE_ALLOWANCE":
                                        case "DURING_INCENTIVE_ALLOWANCE":
                                        case "ABROAD_ALLOWANCE":
                                        case "ON_DUTY_ALLOWANCE":
                                        case "HAZARD_ALLOWANCE":
                                        case "ANNUAL_INCENTIVE_ALLOWANCE":
                                        case "RESPONSIBILITY_ADD_ALLOWANCE":
                                        case "UNUSUAL_ALLOWANCE":
                                        case "FACULTY_ALLOWANCE":
                                        case "TEACHING_ALLOWANCE":
                                        case "EXTEND_TIME_ALLOWANCE":
                                        case "OVERTIME_PAY_TEACHER":
                                        case "COLLABORATION_ALLOWANCE":
                                        case "DUTY_ALLOWANCE":
                                        case "ON_DUTY_LESSON_ALLOWANCE":
                                        case "OFFICE_ALLOWANCE":
                                        case "OTHER_ALLOWANCE":
                                        case "OVERTIME_PAY_WORK_REWARD":
                                        case "RATE_HOUR":
                                        case "SCHOOL_WORK_RATE":
                                        case "BELONGING_MEMBER_ALLOWANCE":
                                        case "TEACHING_MEMBER_ALLOWANCE":
                                        case "MONEY_DAY_VACATION":
                                        case "HOURLY_SALARY_BASE":
                                        case "MONEY_OVERTIME":
                                        case "TOTAL_INSURANCE_BASE":
                                            dSalaryIndex_temp = 0;
                                            try { dSalaryIndex_temp = decimal.Parse(e.Value.ToString()); } catch { }
                                            string sCommitteeCode = grid.ViewAdv.GetFocusedRowCellValue("COMMITTEE_CODE").ToString();
                                            decimal fSalaryStep = employeeSalary.GetPriceStepItem(name.FieldName, sCommitteeCode);
                                            grid.ViewAdv.GetFocusedDataRow()[name.FieldName + "_INDEX_COEFFICIENT"] = dSalaryIndex_temp * fSalaryStep;
                                            employeeSalary.ColumnValueChange(grid.ViewAdv.GetFocusedDataRow());
                                            break;
                                        default: break;
                                    }
                                    employeeSalary.EndEdit();
                                }
                            }
                        }
                    }
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
