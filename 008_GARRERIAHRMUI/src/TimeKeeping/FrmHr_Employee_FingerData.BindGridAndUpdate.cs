/*
 * Sets up and binds the employee finger data grid, gates saving behind an editing flag, and
 * supplies small helpers for the form. BindGrid builds the grid from employeeFingerData's DataSet
 * and table, sets an editor for each column, and calls BindData last, so every column is
 * configured before data appears. UpdateRecord hands off to the base save only while allowEditing
 * is set, and shows a generic error for any exception. CheckChanged always reports no change, and
 * GetCheckedItems collects text from the checked rows of employeeListView.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Wizard;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using System.IO.Ports;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Employee_FingerData : GARRERIA.Base.Forms.FrmDataEditList
    {
        public override void BindGrid()
        {
            // CreateGrid must run first, because the Set*Column calls below configure columns of
            // the grid it builds. Several lookup lists come from other tables in this same
            // DataSet.
            this.grid.CreateGrid(employeeFingerData.DataSet, employeeFingerData.DataTable,
                               employeeFingerData.TableName);
            this.grid.SetTextColumn(employeeFingerData.GetFieldInfo("FingerData1"), true == true, false == true);
            // These three columns read their field info from DataObject, while the other columns
            // use employeeFingerData.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("TEnroll"), true == true, false == true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("TOutRange"), true == true, false == true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("TVerifystate"), true == true, false == true);
            this.grid.SetTextColumn(employeeFingerData.GetFieldInfo("TId"), true == true, false == true);
            this.grid.SetDateColumn(employeeFingerData.GetFieldInfo("CurrentDate"), "", "");
            this.grid.SetComboMultiColumn(
                employeeFingerData.GetFieldInfo("Sex"),
                ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(this.GARRERIAMain));
            this.grid.SetDateColumn(employeeFingerData.GetFieldInfo("IssueDate"), "", "");
            // The Nation, IssuePlace and Privilege combos each show a name column from a lookup
            // table in the DataSet, found by table name. The DataSet indexer returns null when no
            // table has that name.
            this.grid.SetComboMultiColumn(employeeFingerData.GetFieldInfo("Nation"),
                                          employeeFingerData.DataSet.Tables["Hr_AdmN_Nation"],
                                          "HRAN_FullName",
                                          "Nation",
                                          Base.Controls.ComboComType.NameOnly, false == true);
            this.grid.SetTextColumn(employeeFingerData.GetFieldInfo("HRAN_FullName"), true == true,
                                    false == true);
            this.grid.SetComboMultiColumn(employeeFingerData.GetFieldInfo("IssuePlace"),
                                          employeeFingerData.DataSet.Tables["Hr_Admn_Province"],
                                          "HRAP_FullName",
                                          "IssuePlace",
                                          Base.Controls.ComboComType.NameOnly, false == true);
            this.grid.SetComboMultiColumn(employeeFingerData.GetFieldInfo("Privilege"),
                                          employeeFingerData.DataSet.Tables["IClock_Privilege"],
                                          "Description",
                                          "Privilege",
                                          Base.Controls.ComboComType.NameOnly, false == true);
            this.grid.SetCheckColumn(employeeFingerData.GetFieldInfo("IsSelect"));
            this.grid.SetTextColumn(employeeFingerData.GetFieldInfo("EmployeeNum"), true == true,
                                    false == true);
            this.grid.SetNumberColumn(employeeFingerData.GetFieldInfo("FPId"), 0);
            this.grid.SetTextColumn(employeeFingerData.GetFieldInfo("FPStatus"), true == true, false == true);
            this.grid.SetNumberColumn(employeeFingerData.GetFieldInfo("FPMachineId"), 0);
            this.grid.SetTextColumn(employeeFingerData.GetFieldInfo("FPEnrollNumber"), true == true,
                                    false == true);
            this.grid.SetNumberColumn(employeeFingerData.GetFieldInfo("FPFingerIndex"), 0);
            this.grid.SetTextColumn(employeeFingerData.GetFieldInfo("FPBackupNumber"), true == true,
                                    false == true);
            this.grid.SetCheckColumn(employeeFingerData.GetFieldInfo("FPIsConfirm"));
            this.grid.SetTextColumn(employeeFingerData.GetFieldInfo("NOTE"), true == true, false == true);
            this.grid.SetTextColumn(employeeFingerData.GetFieldInfo("Unit"), true == true, false == true);
            this.grid.SetTextColumn(employeeFingerData.GetFieldInfo("Position"), true == true, false == true);
            this.grid.SetTextColumn(employeeFingerData.GetFieldInfo("HRME_IDNo"), true == true, false == true);
            // MachineChoose uses SetCheckHeaderColumn, unlike IsSelect and FPIsConfirm, which use
            // plain SetCheckColumn.
            this.grid.SetCheckHeaderColumn(employeeFingerData.GetFieldInfo("MachineChoose"));
            this.grid.SetTextColumn(employeeFingerData.GetFieldInfo("EmpPhone"), true == true, false == true);
            this.grid.SetDateColumn(employeeFingerData.GetFieldInfo("JoiningDate"), "", "");
            // Binding comes after all column setup, so the data is shown with the configured
            // editors.
            this.grid.BindData();
        }

        #region OuterFunction
        public override void UpdateRecord()
        {
            try
            {
                // When allowEditing is false, nothing is saved and only the message key is shown.
                if (allowEditing)
                {
                    base.UpdateRecord();
                }
                else
                    GARRERIAMessageBox.ShowErrorMessage("_msgNoCreateTable");
            }
            catch (Exception)
            {
                // Any exception from the base save stops here and is shown as a generic system
                // error. The exception itself is discarded.
                GARRERIAMessageBox.ShowErrorMessage("_Msg_Sys_Error");
            }

        }
        #endregion
        #region "Function Support"
        protected override Base.Forms.ChangedStatus CheckChanged()
        {
            // Always returns None, so this check never reports pending edits to the base form.
            return Base.Forms.ChangedStatus.None;
        }

        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {

            // Only events that carry a column get word wrap. Events with a null Column keep their
            // default appearance.
            if (e.Column != null)
            {
                e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            }
        }

        private ArrayList GetCheckedItems()
        {
            ArrayList lstFinger = new ArrayList();
            // Scans items in list view order, so the result keeps that order. If the list is empty
            // or nothing is checked, the result is an empty ArrayList.
            for (int nvcIndex = 0; nvcIndex < employeeListView.Items.Count; nvcIndex++)
            {
                if (employeeListView.Items[nvcIndex].Checked == true)
                {
                    // Each checked item must have at least three sub-items, because the text comes
                    // from the one at index 2.
                    string strRecord = employeeListView.Items[nvcIndex].SubItems[2].Text;
                    lstFinger.Add(strRecord);
                }
            }
            return lstFinger;
        }
        #endregion
    }
}
