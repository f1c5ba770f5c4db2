/*
 * Shows one candidate's benefit records in an editable grid, either as a standalone list or
 * embedded as a tab of a larger candidate form. The constructor stores the candidate id and tab
 * mode, calls LoadData to create the Hr_Candidate_Benefit data object, then builds and lays out
 * the grid. BindGrid and LayoutGrid pick the columns shown and lock Description against editing.
 * In tab mode the toolbar loses its close, save, copy and filter buttons, and UpdateRecord saves
 * the data object directly instead of through the base form's save flow.
 */
namespace GARRERIA.HRMUI.Recruitment 
{
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid.Views.Base;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.HRMBusiness.Recruitment;
    using GARRERIA.HRMUI.Systems;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmHr_Candidates_Benefit : FrmDataEditList
    {
        // Fields
        private bool is_IsTab;
        /// <summary>
        /// Holds the same object as base.DataObject, typed so the candidate filter and load calls
        /// can be made on it; null until the first LoadData.
        /// </summary>
        public Hr_Candidate_Benefit hr_Candidate_Benefit;
        private IContainer components;
        /// <summary>
        /// Candidate whose benefits are listed; it is the value of the Candidates_id filter in
        /// LoadData.
        /// </summary>
        private string candidates_IdMain = string.Empty;

        // Methods
        public FrmHr_Candidates_Benefit()
        {
            this.InitializeComponent();
        }

        public FrmHr_Candidates_Benefit(GARRERIAMain ftsmain) : base(ftsmain)
        {
            this.candidates_IdMain = string.Empty;
            this.InitializeComponent();
            base.ShowTextFooter = true;
            base.ConfigGrid();
            base.LoadLayout();
            this.grid.SetIndicatorWidth(base.grid.ViewGrid.RowCount);
        }

        public FrmHr_Candidates_Benefit(GARRERIAMain ftsmain, string mCandidates_Id, bool is_Tab) : base(ftsmain)
        {
            this.candidates_IdMain = string.Empty;
            this.candidates_IdMain = mCandidates_Id;
            // Set before LoadData and the layout calls, so the LoadLayout override below reads the
            // right mode.
            this.is_IsTab = is_Tab;
            this.InitializeComponent();
            base.ShowTextFooter = true;
            base.ShowGroupPanel = true;
            // Runs before ConfigGrid so that base.DataObject exists when the grid is configured
            // and bound.
            this.LoadData();
            base.ConfigGrid();
            base.LoadLayout();
            this.grid.SetIndicatorWidth(base.grid.ViewGrid.RowCount);
        }

        public override void BindGrid()
        {
            this.grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Code"), true, true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Description"), true, true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Benefit_Id"), true, true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Benefit_From"), true, true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Benefit_To"), true, true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Benefit_Form_Id"), true, true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(10931)), true, true);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("Benefit_Amount"), 2);
            this.grid.BindData();
        }

        /// <summary>
        /// EndEdit first commits any cell still being edited, so HasChanged also counts that
        /// pending value.
        /// </summary>
        public bool Check_Edit_HrMain()
        {
            this.EndEdit();
            return base.DataObject.HasChanged();
        }

        /// <summary>
        /// Errors from closing, saving the layout or destroying customization go to the exception
        /// manager and do not reach the caller.
        /// </summary>
        public override void CloseForm()
        {
            try
            {
                base.CloseForm();
                this.SaveLayout(base.GARRERIAMain);
                base.DestroyCustomization();
            }
            catch (Exception exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// The edit-detail form type comes from the HRM lookup, while the list form type below
        /// comes from the shared lookup.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override void LoadData()
        {
            try
            {
                // The first call only creates the data object and does not load rows; only a later
                // call applies the candidate filter and loads.
                if (this.hr_Candidate_Benefit == null)
                {
                    base.DataObject = new Hr_Candidate_Benefit(base.GARRERIAMain);
                    this.hr_Candidate_Benefit = (Hr_Candidate_Benefit) base.DataObject;
                }
                else
                {
                    // Single quotes are doubled before the id goes into the condition, so an id of
                    // O'Neil becomes Candidates_id='O''Neil'; a null id gives Candidates_id=''.
                    this.hr_Candidate_Benefit.Condittion = string.Format("{0}='{1}'", "Candidates_id", (this.candidates_IdMain ?? string.Empty).Replace("'", "''"));
                    this.hr_Candidate_Benefit.Candidates_id = this.candidates_IdMain;
                    this.hr_Candidate_Benefit.LoadData();
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Embedded as a tab, the host form is left to close and save, so these buttons are
            // hidden.
            if (this.is_IsTab)
            {
                base.ToolBar.CloseVisible = BarItemVisibility.Never;
                base.ToolBar.SaveVisible = BarItemVisibility.Never;
                base.ToolBar.SaveCloseVisible = BarItemVisibility.Never;
                base.ToolBar.CopyVisible = BarItemVisibility.Never;
                base.ToolBar.FilterVisible = BarItemVisibility.Never;
            }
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
            base.ClientSize = new Size(0x323, 0x1e8);
            this.Text = "FrmHr_Candidates_Benefit";
            base.Name = "FrmHr_Candidates_Benefit";
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            base.grid.ViewGrid.ColumnPanelRowHeight = 50;
            // Relies on BindGrid having created the Description column.
            base.grid.ViewGrid.Columns["Description"].OptionsColumn.AllowEdit = false;
        }

        public override void UpdateRecord()
        {
            try
            {
                if (!this.is_IsTab)
                {
                    base.UpdateRecord();
                }
                else
                {
                    base.EndEdit();
                    base.CheckGridRequire(base.grid);
                    this.hr_Candidate_Benefit.UpdateData();
                }
            }
            catch (Exception exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }
    }
}
