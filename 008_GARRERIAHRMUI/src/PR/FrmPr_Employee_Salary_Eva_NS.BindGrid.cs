/*
 * Sets up the data grid of the employee salary evaluation list form. It builds the grid from
 * DataObject's DataSet and table, gives each field an editor kind (text, combo lookup, date,
 * number, check or date-time), then binds the data. The evaluator, status and contract combos read
 * tables that must already be in that DataSet, while the sex list comes from the business layer. A
 * variable set of extra numeric columns is driven by the business class's ARR_LIST_COLUMN_TMP
 * array, whose entries are cut down to field names. CreateGrid runs first, then the column setup,
 * and BindData runs last.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.ShareUI;
using GARRERIA.Tools;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout;
   
namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Eva_NS : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region BindGrid
        /// <summary>
        /// Takes no arguments and returns nothing. It depends on DataObject already holding its
        /// DataSet and main table, and on every lookup table used below, since each lookup is
        /// fetched by table name from DataObject.DataSet.
        /// </summary>
        public void BindGrid()
        {
            // The grid is built from the DataSet, table and table name before any Set...Column
            // call, so those calls have that grid to configure.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Every plain text column in this method passes the same false, true flag pair, so a
            // new text column should normally match it.
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Pr_Employee_KEY), false, true);
            // The evaluator combo shows the NAME of rows in the PR_Employee table of the same
            // DataSet and uses KPI_Evaluator as its value field. ComboComType.NameOnly means only
            // the name is displayed.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.KPI_Evaluator), DataObject.DataSet.Tables[GARRERIA.HRModel.PR_Employee.TABLE_NAME], GARRERIA.HRModel.PR_Employee.NAME, GARRERIA.HRModel.Pr_Employee_Salary_Eva.KPI_Evaluator, ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Ordinal), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Employeem_Name), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Org_Level_Name), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Pr_Position_KEY), false, true);
            // This column's field info is requested with HR_Level's NAME constant rather than a
            // Pr_Employee_Salary_Eva constant.
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.HR_Level.NAME), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.BIOMETRIC_CODE), false, true);
            // The sex lookup list comes from the business layer through GARRERIAMain instead of a
            // table in DataObject's DataSet.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Hr_Employee_Sex_KEY), ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(this.GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Pr_Office_Name), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Pr_Department_Name), false, true);
            // Work place is the only column set up through SetLookupTextColumn, and it passes a
            // single flag instead of the pair used by the text columns.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Hr_Work_Place_Name), false);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Pr_Section_Name), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Time_Check_Type_Name), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Time_Sche_Work_Name), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Time_Holiday_Name), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Pr_Job_Title_Name), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Pr_Type_Name), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Delegation_Name), false, true);
            // Each date column here passes two empty strings as its extra arguments.
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Birthday), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.ID_Date), "", "");
            // The status combo reads the Pr_Status table from the DataSet, shows its NAME and
            // keeps its KEY as the value.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Pr_Status_KEY), this.DataObject.DataSet.Tables[GARRERIA.HRModel.Pr_Status.TABLE_NAME], GARRERIA.HRModel.Pr_Status.NAME, GARRERIA.HRModel.Pr_Status.KEY, ComboComType.NameOnly, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Pr_Join_Date), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Pr_Official_Date), "", "");
            // Each number column gets its decimal places from GetDecimalPlaces on that same
            // field's info, so precision follows the field's metadata rather than a fixed count.
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Pr_Working_Year), GetDecimalPlaces(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Pr_Working_Year)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Pr_Working_Month), GetDecimalPlaces(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Pr_Working_Month)));
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Current_Work_Date), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Edu_Sum_Date), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Birthday_Diff), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Pr_Working_Time), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Work_Time), false, true);
            // The contract number and contract name columns both read the Pr_Contract table, show
            // Pr_Contract.NAME and use Pr_Contract_No as the value field.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Pr_Contract_No), DataObject.DataSet.Tables[GARRERIA.HRModel.Pr_Contract.TABLE_NAME], GARRERIA.HRModel.Pr_Contract.NAME, GARRERIA.HRModel.Pr_Employee_Salary_Eva.Pr_Contract_No, ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Pr_Contract_Name), DataObject.DataSet.Tables[GARRERIA.HRModel.Pr_Contract.TABLE_NAME], GARRERIA.HRModel.Pr_Contract.NAME, GARRERIA.HRModel.Pr_Employee_Salary_Eva.Pr_Contract_No, ComboComType.NameOnly, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Pr_Working_Work_Year_N), GetDecimalPlaces(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Pr_Working_Work_Year_N)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Pr_Working_Work_Month_N), GetDecimalPlaces(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Pr_Working_Work_Month_N)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.REC_DATE2), GetDecimalPlaces(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.REC_DATE2)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.REC_DATE2_REMAIN), GetDecimalPlaces(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.REC_DATE2_REMAIN)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.ANNUAL_HOLIDAY), GetDecimalPlaces(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.ANNUAL_HOLIDAY)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.MATERNITY_LEAVE), GetDecimalPlaces(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.MATERNITY_LEAVE)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.MATERNITY_LEAVE_REMAIN), GetDecimalPlaces(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.MATERNITY_LEAVE_REMAIN)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.ANNUAL_HOLIDAY_USED), GetDecimalPlaces(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.ANNUAL_HOLIDAY_USED)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.ANNUAL_OTHER), GetDecimalPlaces(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.ANNUAL_OTHER)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.ANNUAL_OTHER_USED), GetDecimalPlaces(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.ANNUAL_OTHER_USED)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.YEAR), GetDecimalPlaces(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.YEAR)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Sal_Increase), GetDecimalPlaces(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.Sal_Increase)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.SCORE_AVG), GetDecimalPlaces(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.SCORE_AVG)));
            // Adds one number column for each entry in the business class's ARR_LIST_COLUMN_TMP
            // array. The number of these columns therefore follows that array's length, not a
            // fixed list here.
            for (int i = 0; i < GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Eva_NS.ARR_LIST_COLUMN_TMP.Length; i++)
            {
                // Each entry is cut starting at index 11. The field name drops the last character
                // (length minus 12), while the string passed to the GetDecimalPlaces overload with
                // false keeps it (length minus 11). For a 20-character entry, the field name is
                // the 8 characters at indexes 11 to 18 and the other string is the 9 characters at
                // 11 to 19. An entry shorter than 12 characters makes the first Substring throw
                // ArgumentOutOfRangeException.
                grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Eva_NS.ARR_LIST_COLUMN_TMP[i].Substring(11, GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Eva_NS.ARR_LIST_COLUMN_TMP[i].Length - 12)), GetDecimalPlaces(GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Eva_NS.ARR_LIST_COLUMN_TMP[i].Substring(11, GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Eva_NS.ARR_LIST_COLUMN_TMP[i].Length - 11), false));
            }
            
            // ACTIVE is shown as a check box column.
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.ACTIVE));
            // The format puts the day first and uses a 12-hour clock with an AM/PM marker, so a
            // time of 14:05 shows as "02:05 PM".
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.REC_DATE), "dd/MM/yyyy hh:mm tt");
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.REC_USER), false, true);
            // TOTAL is configured after the dynamic columns and takes its precision from its own
            // field info.
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.TOTAL), GetDecimalPlaces(DataObject.GetFieldInfo(GARRERIA.HRModel.Pr_Employee_Salary_Eva.TOTAL)));
            // Binding happens only after every column has been configured, so any new column setup
            // belongs above this call.
            grid.BindData();
           

        }
        #endregion
    }
}
