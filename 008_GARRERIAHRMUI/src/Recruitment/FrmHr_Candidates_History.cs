/*
 * Lists one candidate's work history (company, dates, title, department and salary figures) in an
 * editable grid, either as a dialog or embedded in another form. The constructor stores the
 * candidate id and dialog flag, hides most toolbar buttons and disables save when not a dialog,
 * then configures the grid and loads the history rows. LoadData only creates the
 * Hr_Candidates_History object for the candidate, and the constructor does the actual load.
 * UpdateRecord uses the base save flow for a dialog, but when embedded it commits edits, checks
 * required columns and saves the data object directly.
 */
namespace GARRERIA.HRMUI.Recruitment 
{
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid.Views.Base;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.HRMBusiness.Recruitment;
    using GARRERIA.Tools;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmHr_Candidates_History : FrmDataEditList
    {
        // Fields
        public Hr_Candidates_History pCandidates_History;
        /// <summary>
        /// Chooses between the base save flow (dialog) and the direct save (embedded) in
        /// UpdateRecord.
        /// </summary>
        private bool isDialog;
        private IContainer components;
        private string pCandidates_IDMain = string.Empty;

        // Methods
        public FrmHr_Candidates_History()
        {
            this.InitializeComponent();
        }

        public FrmHr_Candidates_History(GARRERIAMain ftsmain, string candidates_id, bool isshowtoolbar, bool isdlg) : base(ftsmain, isdlg)
        {
            this.pCandidates_IDMain = string.Empty;
            this.pCandidates_IDMain = candidates_id;
            this.isDialog = isdlg;
            this.InitializeComponent();
            base.ShowTextFooter = true;
            base.ShowGroupPanel = true;
            // Embedded, the host form owns navigation and saving, so these buttons are hidden and
            // save is disabled.
            if (!isdlg)
            {
                base.ToolBar.CloseVisible = BarItemVisibility.Never;
                base.ToolBar.CopyVisible = BarItemVisibility.Never;
                base.ToolBar.SaveCloseVisible = BarItemVisibility.Never;
                base.ToolBar.SaveVisible = BarItemVisibility.Never;
                base.ToolBar.SaveNewVisible = BarItemVisibility.Never;
                base.ToolBar.SaveEnable = false;
                base.ToolBar.FilterVisible = BarItemVisibility.Never;
                base.ToolBar.PreviousVisible = BarItemVisibility.Never;
                base.ToolBar.NextVisible = BarItemVisibility.Never;
                base.ToolBar.RefreshVisible = BarItemVisibility.Never;
                base.ToolBar.UndoVisible = BarItemVisibility.Never;
                base.ToolBar.HelpVisible = BarItemVisibility.Never;
            }
            base.ConfigGrid();
            base.LoadLayout();
            // Requires pCandidates_History to have been set by LoadData before this line, because
            // the constructor itself never assigns it; the id is set again on the object before
            // the rows are loaded.
            this.pCandidates_History.pCandidates_ID = this.pCandidates_IDMain;
            this.pCandidates_History.LoadData();
        }

        public override void BindGrid()
        {
            this.grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("Code"), 2);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Description"), true, true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Com_Name"), true, true);
            // Dates are shown day-first, for example 05/03/2021 for 5 March 2021.
            this.grid.SetDateTimeColumn(base.DataObject.GetFieldInfo("Begin_Date"), "dd/MM/yyyy");
            this.grid.SetDateTimeColumn(base.DataObject.GetFieldInfo("End_Date"), "dd/MM/yyyy");
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Title_Name"), true, true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Department_Name"), true, true);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("Basic_Salary"), 2);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("Gross_Salary"), 2);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("Insurance_Salary"), 2);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("Currency_Totals"), 2);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("Notice_Period"), 2);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Work_At"), true, true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Reason_py_Id"), true, true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Due_Date"), true, true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Interview_Date"), true, true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Notice_Work_At"), true, true);
            this.grid.BindData();
        }

        /// <summary>
        /// DeleteAll only marks the rows; UpdateData afterwards writes the deletion, and without it
        /// nothing would be removed from storage.
        /// </summary>
        public void DeleteAllRecord()
        {
            this.pCandidates_History.DeleteAll();
            this.pCandidates_History.UpdateData();
        }

        /// <summary>
        /// Each call replaces the data object with a new one for the current candidate id but does
        /// not load rows; loading happens through pCandidates_History.LoadData.
        /// </summary>
        public override void LoadData()
        {
            base.DataObject = new Hr_Candidates_History(base.GARRERIAMain, this.pCandidates_IDMain);
            this.pCandidates_History = (Hr_Candidates_History) base.DataObject;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            base.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "FrmHr_Candidates_History";
            base.Name = "FrmHr_Candidates_History";
        }

        public override void UpdateRecord()
        {
            try
            {
                if (this.isDialog)
                {
                    base.UpdateRecord();
                }
                else
                {
                    base.EndEdit();
                    base.CheckGridRequire(base.grid);
                    this.pCandidates_History.UpdateData();
                }
            }
            catch (Exception exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }
    }
}
