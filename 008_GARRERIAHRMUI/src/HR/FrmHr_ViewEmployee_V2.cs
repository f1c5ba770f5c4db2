/*
 * Builds and configures a list form that shows employees in a grid, filtered by a department tree,
 * for viewing and choosing records. The constructor works in a fixed order: it shows a wait
 * dialog, reads system settings, sets relation field names, loads and binds data, applies filters,
 * then adjusts numeric column formats and sort order. The LoadLayout override sets up grid
 * selection, panel docking, toolbar buttons and the tooltip on top of the base layout. The form's
 * Name, changed by the constructor arguments, is the key used to look up per-form calculation
 * settings.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Printing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Band;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport;
using GARRERIA.HRMReport.HR.ReportRunning.EmployeeList;
using GARRERIA.HRMReport.HR.ReportStatic.EmployeeList;
using GARRERIA.HRMReport.HR.ReportStatic.EmployeeList.Child;
using GARRERIA.HRMReport.HR.ReportStatic.EmployeeList.Sample;
using GARRERIA.HRMReport.HR.ReportStatic.Sample.EmployeeList;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_ViewEmployee_V2 : FrmDataList
    {
        /// <summary>
        /// Its DataTable is passed to CheckSysFormCalculation, and its row count decides whether
        /// per-column decimal formats are applied.
        /// </summary>
        private GARRERIA.HRMBusiness.HR.Hr_Employee_View_Quick employeeViewQuick = new GARRERIA.HRMBusiness.HR.Hr_Employee_View_Quick();
        /// <summary>
        /// Created first in the constructor; it is hidden once filters are applied, or in the outer
        /// catch before the exception is rethrown.
        /// </summary>
        private DevExpress.Utils.WaitDialogForm waitDialog;       
        private DateTime parsedDate;
        private DateTime dateTo;
        private ToolTipController toolTip;
        private int hintTicks;
        /// <summary>
        /// Filled from the server's short date during construction, then copied into dateEdit.
        /// </summary>
        private DateTime reportDate;
        private string filterText1;
        private string comboValue;
        private string filterText3;
        private string filterText4;
        private string currentRowCode;
        /// <summary>
        /// Set from the constructor argument; when true the form's Name also gains a "_TMP" suffix.
        /// </summary>
        public bool IsTmp;
        /// <summary>
        /// The four day counts are parsed with Convert.ToInt32, so a system value that is not an
        /// integer throws a FormatException, which the outer catch rethrows after hiding the wait
        /// dialog.
        /// </summary>
        private int sysVarOne;
        private int sysVarTwo;
        private int sysVarThree;
        private int sysVarFour;
        private int parsedInt;
        private Int16 parsedInt16;
        private Decimal decimalValue;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem menuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuItem3;
        private System.Windows.Forms.ToolStripMenuItem menuItem4;
        private System.Windows.Forms.ToolStripMenuItem menuItem5;
        private System.Windows.Forms.ToolStripMenuItem menuItem6;
        private System.Windows.Forms.ToolStripMenuItem menuItem7;
        private System.Windows.Forms.ToolStripMenuItem menuItem8;
        private System.Windows.Forms.ToolStripMenuItem menuItem9;
        private System.Windows.Forms.ToolStripMenuItem menuItem10;
        private System.Windows.Forms.ToolStripSeparator separator1;
        private System.Windows.Forms.ToolStripSeparator separator2;
        private System.Windows.Forms.ToolStripSeparator separator3;
        private System.Windows.Forms.ToolStripSeparator separator4;
        private System.Windows.Forms.ToolStripMenuItem menuItem11;
        private GARRERIAPictureEdit photoEdit;
        private ToolStripMenuItem menuItem12;
        private ToolStripMenuItem menuItem13;
        private ToolStripMenuItem menuItem14;
        private GARRERIAGroupBox groupBox;
        private GARRERIAButton buttonOne;
        private GARRERIAButton buttonTwo;
        private ToolStripSeparator separator5;
        private ToolStripMenuItem menuItem15;
        private GARRERIAButton buttonThree;
        private GARRERIADateCom dateEdit;
        private ToolStripMenuItem menuItem16;        
        private GARRERIAButton buttonFour;
        private GARRERIAComboCom importTypeCombo;
        private ToolStripMenuItem menuItem17;
        private GARRERIAButton buttonFive;
        private GARRERIAButton buttonSix;
        private ToolStripMenuItem firstMenuItem;
        private ToolStripMenuItem menuItem19;
        private ToolStripMenuItem menuItem20;
        private GARRERIAButton buttonSeven;
        private ToolStripMenuItem menuItem21;
        private ToolStripMenuItem menuItem22;
        private GARRERIAButton buttonEight;
        private GARRERIAButton buttonNine;
        private GARRERIAButton buttonTen;
        private GARRERIAButton buttonEleven;
        private GARRERIAButton buttonTwelve;
        private GARRERIAButton buttonThirteen;
        private ToolStripMenuItem fourthMenuItem;
        private GARRERIALabel label;
        private ToolStripMenuItem menuItem24;
        private GARRERIAButton buttonFourteen;
        private ToolStripMenuItem menuItem25;
        private ToolStripMenuItem menuItem26;
        private GARRERIAButton buttonFifteen;
        private GARRERIAButton buttonSixteen;
        private GARRERIAComboCom comboTwo;
        private GARRERIADateCom dateEdit2;
        private GARRERIADateCom dateEdit3;
        private GARRERIASingleComboCom reportPeriodCombo;
        private ToolStripMenuItem menuItem27;
        private ToolStripMenuItem menuItem28;
        private ToolStripMenuItem menuItem29;
        private ToolStripSeparator separator6;
        private GARRERIAButton buttonSeventeen;
        private GARRERIAButton buttonEighteen;
        private ToolStripMenuItem menuItem30;
        private ToolStripSeparator separator7;
        private ToolStripMenuItem menuItem31;
        private ToolStripMenuItem menuItem32;
        private ToolStripMenuItem menuItem33;
        private ToolStripMenuItem menuItem34;
        private ToolStripMenuItem menuItem35;
        private ToolStripMenuItem menuItem36;
        private GARRERIAButton buttonNineteen;
        private ToolStripMenuItem menuItem37;
        private ToolStripMenuItem menuItem38;
        private System.Windows.Forms.ToolStripMenuItem menuItem39;
        private System.Windows.Forms.ToolStripMenuItem menuItem40;
        private System.Windows.Forms.ToolStripMenuItem menuItem41;
        private System.Windows.Forms.ToolStripMenuItem menuItem42;
        private System.Windows.Forms.ToolStripMenuItem menuItem43;
        private GARRERIAButton buttonTwenty;
        private GARRERIAButton buttonTwentyOne;
        private GARRERIAButton buttonTwentyTwo;
        private GARRERIAButton buttonTwentyThree;

        /// <summary>
        /// Builds the form in one guarded block; any failure outside the two inner catches hides
        /// the wait dialog and is rethrown to the caller.
        /// </summary>
        public FrmHr_ViewEmployee_V2(GARRERIAMain ftsmain, string form_type, bool isTmp = false)
            : base(ftsmain, GlobVars.MST_HR_EMPLOYEE)
        {
            try
            {
                // Made before InitializeComponent, so the outer catch can hide it even if later
                // setup fails; if this call itself throws, the field stays null and the catch
                // skips it.
                this.waitDialog = new WaitDialogForm(NameForm.FrmImportResource, ftsmain.ResourceManager.GetString(ResHRM.FrmHr_Employee_Import), new Size(400, 60));
                InitializeComponent();
                // The suffixes change the Name that keys the calculation lookups below. For
                // example, Name N with form_type "A" and isTmp true becomes "N_A_TMP". A null
                // form_type is not equal to String.Empty, so it still adds a bare "_".
                if (form_type != String.Empty)
                {
                    this.Name = this.Name + "_" + form_type;
                }
                if (isTmp)
                {
                    this.Name = this.Name + "_" + "TMP";
                }
                sysVarOne = Convert.ToInt32((ftsmain.SystemVars[GlobSysVars.TransferWorkDays]).ToString());// transfer working days
                sysVarTwo = Convert.ToInt32((ftsmain.SystemVars[GlobSysVars.LeaveWorkDays]).ToString());// leave working days
                sysVarThree = Convert.ToInt32((ftsmain.SystemVars[GlobSysVars.RetireWorkDays]).ToString());// retire working days
                sysVarFour = Convert.ToInt32((ftsmain.SystemVars[GlobSysVars.WithDrawWorkDays]).ToString());// withdraw working days

                this.IsTmp = isTmp;
                // The relation fields are set before LoadData and the bind calls so the tree and
                // grid link on department and section ids.
                this.RelTreeListIdField = "hr_department_id";
                this.RelGridIdField = "hr_department_id";
                this.ParentRelGridIdField = "hr_section_id";
                this.Mode = ListMode.SELECT;
                this.LoadData();
                this.ShowTreeList = true;
                this.BindTreeList();
                this.grid.ContextMenuStrip = this.gridContextMenu;
                this.BindGrid();
                this.ConfigGrid();
                this.ConfigTreeList();
                // The first node is focused only when the tree has nodes, so an empty tree is not
                // indexed.
                if (this.treeList.Nodes.Count > 0)
                {
                    int focusedNodeIndex = this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
                }
                LoadReportPeriods();
                LoadStatusItems();
                ApplyEmployeeFilter();
                this.waitDialog.Hide();
                // The report date comes from the server rather than the local clock.
                reportDate = Functions.GetShortDateTimeServer(GARRERIAMain);
                dateEdit.DateTime.EditValue = this.reportDate;
                String msg = String.Empty;
                bool bError = Functions.CheckSysFormCalculation(GARRERIAMain, this.Name, null, employeeViewQuick.DataTable, false, this.Mode == ListMode.SELECT ? true : false, out msg);
                try
                {
                    // Decimal formats are set only when the employee table has rows; an empty
                    // table keeps the designer formats.
                    if (employeeViewQuick.DataTable.Rows.Count > 0)
                    {
                        DataTable dtSysFormCalDecimal = Functions.GetSysFormCalculationDecimal(GARRERIAMain, this.Name);
                        if (dtSysFormCalDecimal.Rows.Count > 0)
                        {
                            GridColumn grdColumn = null;
                            foreach (DataRow r in dtSysFormCalDecimal.Rows)
                            {
                                // A column named in the settings but absent from the grid gives
                                // null and is skipped.
                                grdColumn = grid.ViewGrid.Columns[r["columnname"].ToString()];
                                if (grdColumn != null)
                                {
                                    // Only columns whose editor shows numbers are changed. A
                                    // column without an editor throws here, and the inner catch
                                    // shows the message and construction goes on.
                                    if (grdColumn.ColumnEdit.DisplayFormat.FormatType == DevExpress.Utils.FormatType.Numeric)
                                    {
                                        Int16 iDecimalPlace = 0;
                                        // A positive calc_valuemember v gives v - 1 decimals; for
                                        // example 3 yields "n2" and 1 yields "n0". Zero or a
                                        // negative value keeps 0 decimals.
                                        if (Convert.ToInt16(r["calc_valuemember"]) > 0)
                                        {
                                            iDecimalPlace = Convert.ToInt16(r["calc_valuemember"]);
                                            if (iDecimalPlace >= 1)
                                            {
                                                iDecimalPlace = Convert.ToInt16(iDecimalPlace - 1);
                                            }
                                        }
                                        // An editor that is not a text edit throws
                                        // InvalidCastException, which the inner catch reports.
                                        RepositoryItemTextEdit ril = (RepositoryItemTextEdit)grdColumn.ColumnEdit;
                                        // BeginInit and EndInit group the display, edit and mask
                                        // changes into one update.
                                        ril.BeginInit();
                                        ril.DisplayFormat.FormatString = "n" + iDecimalPlace.ToString();
                                        ril.EditFormat.FormatString = "n" + iDecimalPlace.ToString();
                                        ril.Mask.EditMask = "n" + iDecimalPlace.ToString();
                                        ril.EndInit();
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                }
                // Sort orders are applied after the saved layout loads, so they are set on top of
                // whatever it restores.
                base.LoadLayout();
                // The system value is a text boolean; when true, department sequence and employee
                // code both sort descending.
                if (Convert.ToBoolean(GARRERIAMain.SystemVars[GlobSysVars.SortAfterRowsDesc].ToString()))
                {
                    grid.ViewGrid.Columns["Dept_Seq"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                    grid.ViewGrid.Columns["emp_code"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                }
                else
                {
                    // The value is a semicolon list of column names, for example "Dept_Seq;
                    // emp_code" sorts both ascending. Blank entries are skipped. An unknown name
                    // yields a null column and throws, and each entry has its own catch, so the
                    // message shows and the remaining names still apply.
                    String s = GARRERIAMain.SystemVars[GlobSysVars.SortAfterRows].ToString().Trim();
                    if (!String.IsNullOrEmpty(s))
                    {
                        String[] sArray = s.Split(';');
                        for (int i = 0; i < sArray.Length;i++ )
                        {
                            if (!String.IsNullOrEmpty(sArray[i].Trim()))
                            {
                                try
                                {
                                    grid.ViewGrid.Columns[sArray[i].Trim()].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                                }
                                catch (Exception ex)
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no sort setting, employee code ascending is the fallback.
                        grid.ViewGrid.Columns["emp_code"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                    }
                }                
            }
            catch (Exception ex)
            {
                // The dialog may not have been hidden yet, so it is closed here before rethrowing.
                if (this.waitDialog != null)
                    this.waitDialog.Hide();
                throw ex;
            }
        }

        /// <summary>
        /// Runs the base layout first, then overrides grid, panel, toolbar and tooltip settings.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Extra header height leaves room for column captions.
            grid.ViewGrid.ColumnPanelRowHeight = 40;

            // Whole rows can be multi-selected, and copies to the clipboard include column
            // headers.
            grid.ViewGrid.OptionsSelection.MultiSelect = true;
            grid.ViewGrid.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            grid.ViewGrid.OptionsBehavior.CopyToClipboardWithColumnHeaders = true;

            // Fills the import type combo with the list from Hr_List_Import.
            importTypeCombo.Set(Hr_List_Import.GetListImport(GARRERIAMain));            

            // WinForms docks controls from the back of the z-order forward, so bringing palMain to
            // the front last lets its Fill dock take the space left after the top group box and
            // bottom panel.
            groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            palMain.Dock = System.Windows.Forms.DockStyle.Fill;
            palBottom.BringToFront();
            palMain.BringToFront();

            // New, edit-list and delete buttons are hidden; only edit and choice stay visible,
            // matching the select mode.
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            toolbar.ChoiceVisible = DevExpress.XtraBars.BarItemVisibility.Always;

            // The photo is shown read-only in this list.
            photoEdit.Properties.ReadOnly = true;

            // The right panel is hidden and the form opens maximized.
            palRight.Visible = false;
            this.WindowState = FormWindowState.Maximized;
            // Tooltip style is set here, and the grid is registered with empty text.
            toolTip.Rounded = true;
            toolTip.ShowBeak = true;
            toolTip.ToolTipType = DevExpress.Utils.ToolTipType.Default;
            toolTip.SetToolTip(this.grid, "");
        }

      
    }
}
