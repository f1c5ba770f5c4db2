/*
 * Sets up the employee selection for a salary print form: CreateTables builds the two backing
 * tables, ConfigureGrids orders, sizes and locks the columns of the grids that show them, and
 * LoadSendList copies rows from EmployeeTable into SelectedEmployeeTable, skipping duplicates.
 * InitFieldInfos fills ReportFields, which FindFieldInfo searches, so it must run before any
 * lookup. LoadSendList needs CreateTables to have run first, because it uses the Emp_ID key on
 * SelectedEmployeeTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_New_Print : GARRERIA.Base.Forms.FrmTranPrint
    {
        private void ConfigureGrids()
        {
            #region Grid Config
            // Visible indexes start at 110 for the first grid and 210 for the second, so three
            // columns become 110, 111 and 112 in the order Columns enumerates them.
            int mSTT = 110;
            foreach (DevExpress.XtraGrid.Columns.GridColumn mGridColumn in SelectedEmployeeGrid.ViewGrid.Columns)
            {
                mGridColumn.VisibleIndex = mSTT;
                mSTT = mSTT + 1;
            }

            mSTT = 210;
            foreach (DevExpress.XtraGrid.Columns.GridColumn mGridColumn in DetailGrid.ViewGrid.Columns)
            {
                mGridColumn.VisibleIndex = mSTT;
                mSTT = mSTT + 1;
            }
            SelectedEmployeeGrid.ViewGrid.OptionsBehavior.Editable = false;                    // Khong cho edit
            SelectedEmployeeGrid.ViewGrid.OptionsView.ShowAutoFilterRow = true;                 //Hien thi filter phia tren
            SelectedEmployeeGrid.ViewGrid.OptionsView.ShowGroupPanel = false;                  //Ho trợ group column
            SelectedEmployeeGrid.ViewGrid.OptionsView.ShowIndicator = false;                   //Hiển thị cột số thứ tự
            SelectedEmployeeGrid.ViewGrid.OptionsView.ShowFooter = false;
            // Indexing by field name relies on the grid already having Emp_ID and Emp_Name
            // columns, such as the ones CreateTables defines.
            SelectedEmployeeGrid.ViewGrid.Columns["Emp_ID"].Width = 150;
            SelectedEmployeeGrid.ViewGrid.Columns["Emp_Name"].Width = 200;
            SelectedEmployeeGrid.ViewGrid.OptionsSelection.MultiSelect = false;

            DetailGrid.ViewGrid.OptionsBehavior.Editable = false;                    // Khong cho edit
            DetailGrid.ViewGrid.OptionsView.ShowAutoFilterRow = true;                 //Hien thi filter phia tren
            DetailGrid.ViewGrid.OptionsView.ShowGroupPanel = false;                  //Ho trợ group column
            DetailGrid.ViewGrid.OptionsView.ShowIndicator = false;                   //Hiển thị cột số thứ tự
            DetailGrid.ViewGrid.OptionsView.ShowFooter = false;
            DetailGrid.ViewGrid.Columns["Emp_ID"].Width = 150;
            DetailGrid.ViewGrid.Columns["Emp_Name"].Width = 200;
            DetailGrid.ViewGrid.OptionsSelection.MultiSelect = false;
            // When the language is Vietnamese, the captions of both grids are set to the plain
            // field names.
            if (GARRERIAMain.Language == Language.VN)
            {
                SelectedEmployeeGrid.ViewGrid.Columns["Emp_ID"].Caption = "Emp_ID";
                SelectedEmployeeGrid.ViewGrid.Columns["Emp_Name"].Caption = "Emp_Name";

                DetailGrid.ViewGrid.Columns["Emp_ID"].Caption = "Emp_ID";
                DetailGrid.ViewGrid.Columns["Emp_Name"].Caption = "Emp_Name";
            }
            #endregion
        }
        /// <summary>
        /// Linear, case-insensitive search in which the first match wins, so "emp_id" finds the
        /// Emp_ID entry; with no match it throws GARRERIAException instead of returning null.
        /// </summary>
        private FieldInfo FindFieldInfo(string FieldName)
        {
            int nIndex = 0;
            while (nIndex < ReportFields.Count)
            {
                if (string.Compare(ReportFields[nIndex].FieldName, FieldName, true) == 0) return ReportFields[nIndex];
                nIndex += 1;
            }
            throw new GARRERIAException("Cannot find field '{0}' in the list.", FieldName);
        }

        private void CreateTables()
        {
            SelectedEmployeeTable = new DataTable("mInitGridEmpID");
            DataColumn mDCEmp_ID = SelectedEmployeeTable.Columns.Add("Emp_ID", System.Type.GetType("System.String"));
            DataColumn mDCEmp_Name = SelectedEmployeeTable.Columns.Add("Emp_Name", System.Type.GetType("System.String"));
            // The Emp_ID primary key lets LoadSendList call Rows.Find to skip employees already
            // added; DetailTable has no key, so it can hold repeated IDs.
            SelectedEmployeeTable.PrimaryKey = new DataColumn[]
            {
               SelectedEmployeeTable.Columns["Emp_ID"]
            };

            DetailTable = new DataTable("mInitGridEmpCheck");
            DataColumn mDCColumn1 = DetailTable.Columns.Add("Emp_ID", System.Type.GetType("System.String"));
            DataColumn mDCColumn2 = DetailTable.Columns.Add("Emp_Name", System.Type.GetType("System.String"));
        }

        private void LoadSendList()
        {
            // While this box is checked, only rows whose Count_Free is 0 are copied.
            bool mAll = OptionFourCheck.CheckBox.Checked;
            foreach (DataRow mRow in EmployeeTable.Rows)
            {
                string mEmpID = mRow["Emp_ID"].ToString();
                string mEmpName = mRow["Emp_Name"].ToString();
                string mStatus = mRow["Zalo_Status"].ToString();
                int mCountFree = Convert.ToInt32(mRow["Count_Free"]);
                string mCountNumber = Hr_Salary_Send_Zalo.GetCountNumber(GARRERIAMain, mEmpID, DayStart, DayEnd, TypeData);
                if (mAll)
                {
                    if (mCountFree != 0) continue;
                }

                if (SelectedEmployeeTable.Rows.Find(mEmpID) == null)
                {
                    // The name cell holds name, status and count number joined with no separator,
                    // since the empty strings add nothing; for example "A", "S" and "3" give
                    // "AS3".
                    DataRow mNewRow = SelectedEmployeeTable.Rows.Add(new object[2] { mEmpID, string.Concat(new string[5] { mEmpName, "", mStatus, "", mCountNumber }) });

                    // SpareCountOne counts only newly added rows and is not reset here, so
                    // repeated calls add to the previous total.
                    SpareCountOne += 1;
                }
            }

            ExtraNumericTwo.NumericTextBox.EditValue = SpareCountOne;
            // DoEvents lets the count shown in ExtraNumericTwo repaint before RefreshAmounts runs.
            Application.DoEvents();
            RefreshAmounts();
        }

        private void InitFieldInfos()
        {
            // A fresh list replaces any earlier one, and the order of the adds is the order
            // FindFieldInfo searches.
            ReportFields = new List<FieldInfo>();
            ReportFields.Add(GARRERIAMain.FieldManager.GetFieldInfo("TABLE_NAME", "Emp_ID", DbType.String, false));
            ReportFields.Add(GARRERIAMain.FieldManager.GetFieldInfo("TABLE_NAME", "Emp_Name", DbType.String, false));
        }
    }
}
