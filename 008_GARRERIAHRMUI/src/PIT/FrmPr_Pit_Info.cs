/*
 * Shows one year's employee rows from a Pr_Pit_Info data object built from the employee table
 * passed in, for review and editing in a grid. The main constructor loads the data, binds and
 * configures the grid, restores the saved layout and hides most toolbar buttons. Printing collects
 * the employee IDs of rows whose select cell is 1 into one condition string and opens
 * FrmPr_Pit_Print with it. Closing commits pending edits, checks required cells, writes changes
 * through the data object and returns OK.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.PIT;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PIT
{
    public class FrmPr_Pit_Info : FrmDataEditList
    {
        /// <summary>
        /// Refers to the same object as DataObject after the first LoadData call; BindGrid,
        /// PrintRecord and CloseForm all go through it.
        /// </summary>
        public Pr_Pit_Info mPrPitInfo;
        private short year;
        private string pitrules = string.Empty;
        private DataTable tblEmployee;
        /// <summary>
        /// Builds only the designer layout, so mPrPitInfo stays null and no data is loaded.
        /// </summary>
        public FrmPr_Pit_Info()
        {
            InitializeComponent();
        }

        public FrmPr_Pit_Info(GARRERIAMain ftsmain, DataTable tbl, short yeardata) : base(ftsmain, false)
        {
            // Both values are stored before LoadData runs, because LoadData hands them to the data
            // object.
            tblEmployee = tbl;
            year = yeardata;
            InitializeComponent();
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            EventUIAction();
            this.ToolBar.NewVisible = BarItemVisibility.Never;
            this.ToolBar.SaveNewVisible = BarItemVisibility.Never;
            this.ToolBar.SaveCloseVisible = BarItemVisibility.Never;
            this.ToolBar.CopyVisible = BarItemVisibility.Never;
            this.ToolBar.PrintVisible = BarItemVisibility.Never;
            this.ToolBar.DeleteVisible = BarItemVisibility.Never;
            this.ToolBar.RefreshVisible = BarItemVisibility.Never;
            this.ToolBar.ImportExcelVisible = BarItemVisibility.Never;
            this.ToolBar.UndoVisible = BarItemVisibility.Never;
            this.grid.ViewGrid.OptionsView.ShowGroupPanel = false;
        }
        public override void LoadData()
        {
            // The first call creates the data object; later calls reuse it, pushing in the current
            // year and table before reloading.
            if (mPrPitInfo == null)
            {
                DataObject = new Pr_Pit_Info(GARRERIAMain, tblEmployee, year);
                mPrPitInfo = (Pr_Pit_Info)DataObject;
            }
            else
            {
                mPrPitInfo.YearData = year;
                mPrPitInfo.TblEmployee = tblEmployee;
                mPrPitInfo.LoadData();
            }
        }
        private void EventUIAction()
        {
        }
        public override void PrintRecord()
        {
            try
            {
                string str = string.Empty;
                // Each row of the view is checked, and only rows whose select cell converts to 1
                // add their employee ID.
                for (int i = 0; i < this.grid.ViewGrid.RowCount; i++)
                {
                    if (Convert.ToInt16(grid.ViewGrid.GetRowCellValue(i, Pr_Pit_Info.PIT_SELECT)) == 1)
                    {
                        // The first selected ID starts the condition and each later one is
                        // appended to it. For example, if rows with IDs A and B are checked, A
                        // goes through BuildConditionIn and B through BuildConditionInNext.
                        if (str.Length == 0)
                        {
                            str = PublicFunc.BuildConditionIn(Pr_Pit_Info.PIT_EMPLOYEEID,
                                grid.ViewGrid.GetRowCellValue(i, Pr_Pit_Info.PIT_EMPLOYEEID).ToString());
                        }
                        else
                        {
                            str = PublicFunc.BuildConditionInNext(str, Pr_Pit_Info.PIT_EMPLOYEEID,
                                grid.ViewGrid.GetRowCellValue(i, Pr_Pit_Info.PIT_EMPLOYEEID).ToString());
                        }
                    }
                }
                // An empty condition means no row was checked, so a localized message is shown
                // instead of the print form.
                if (str.Length > 0)
                {
                    FrmPr_Pit_Print frmPrint = new FrmPr_Pit_Print(GARRERIAMain, Pr_Pit_Print.TABLENAME, str, year);
                    DialogResult res = frmPrint.ShowDialog();
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("thongbao_cannhan_tontai"));
                }
            }
            catch (Exception ex)
            {
                // Any exception during collection or printing goes to the shared exception
                // manager, and the form stays open.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        public override void CloseForm()
        {
            // Pending cell edits are ended first so they reach the DataTable before the
            // required-field check and the update run.
            EndEdit();
            CheckGridRequire(grid);
            mPrPitInfo.UpdateData();
            DialogResult = DialogResult.OK;
        }


        public void BindGrid()
        {
            // Read from system settings, this value sets the format length of the two number
            // columns below.
            int lengthdigi = GARRERIAConvert.ToInt32(GARRERIAMain.SystemVars[HRMVar.THOUSAND_SEPARATER_CODE]);
            int lengthcurrency = GARRERIAConvert.ToInt32(GARRERIAMain.SystemVars[HRMVar.CURRENCY_CODE]);
            // The grid is built over the data object's own DataSet and table, so grid edits are
            // what UpdateData later saves.
            grid.CreateGrid(mPrPitInfo.DataSet, mPrPitInfo.DataTable, mPrPitInfo.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Pit_Info.PIT_EMPLOYEEID), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Pit_Info.PIT_NAME), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Pit_Info.PIT_DEPARTMENTID), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Pit_Info.PIT_JOBTITLEID), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Pit_Info.PIT_DATEPIT), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Pit_Info.PIT_DATEASSIGNPIT), "", "");
            // Checking a row here is what marks it for PrintRecord.
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(Pr_Pit_Info.PIT_SELECT));
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(Pr_Pit_Info.PIT_ISNOTPIT));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Info.PIT_UNPIT), lengthdigi);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Pit_Info.PIT_PIT), lengthdigi);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Pit_Info.PIT_NOTE), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Pit_Info.PIT_REASON), true, true);
            // Data is bound only after every column has been set up.
            grid.BindData();
        }
        /// <summary>
        /// Resolves the list form type for a table name through the shared dictionary lookup;
        /// GetFrmDicEditDetail below does the same for the detail form.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Disposes the designer components before the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private IContainer components = null;
        private void InitializeComponent()
        {
            ((ISupportInitialize)this.groupGrid).BeginInit();
            this.groupGrid.SuspendLayout();
            ((ISupportInitialize)this.groupBox).BeginInit();
            ((ISupportInitialize)this.groupTop).BeginInit();
            this.SuspendLayout();
            this.groupGrid.Location = new System.Drawing.Point(2, 112);
            this.groupGrid.Size = new System.Drawing.Size(677, 270);
            this.split.Size = new System.Drawing.Size(677, 257);
            this.groupTop.Size = new System.Drawing.Size(677, 407);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(683, 456);
            this.Name = "FrmE_HIS_Dic_ICD";
            this.Text = "Form chứa thông tin cơ bản của một đối tượng dùng để tìm kiếm";
            ((ISupportInitialize)this.groupGrid).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((ISupportInitialize)this.groupBox).EndInit();
            ((ISupportInitialize)this.groupTop).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
