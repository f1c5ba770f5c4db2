/*
 * A WinForms editable grid form that shows one salary-evaluation configuration business object,
 * chosen by a form name and a start date. The main constructor stores both values, runs designer
 * setup, then calls the base form's ConfigGrid and LoadLayout, and finally LoadData. LoadData
 * creates the business object on first use and reloads it afterwards. BindGrid maps its fields to
 * typed grid columns and shows the color field as a color picker. The LoadLayout override hides
 * most toolbar buttons and locks descriptive columns against editing.
 */
using System.Windows.Forms;
using System;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMUI.PR
{
    public class FrmPr_Employee_Salary_Eva_Config_EditList : Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Typed alias of DataObject; null until the first LoadData, which uses that null to choose
        /// between creating and reloading.
        /// </summary>
        public HRMBusiness.PR.Pr_Employee_Salary_Eva_Config mPr_Employee_Salary_Eva_Config;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Backing store for Day_Start, defaulting to today; it is copied into the business object
        /// on every reload.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today;
        /// <summary>
        /// Form name given to the business object's constructor and reassigned to it on each
        /// reload.
        /// </summary>
        private string fname = string.Empty;

        /// <summary>
        /// Runs designer setup only: fname stays empty, and no grid is configured or data loaded.
        /// </summary>
        public FrmPr_Employee_Salary_Eva_Config_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The name and date are stored before LoadData runs, so the first load sees the caller's
        /// form name.
        /// </summary>
        public FrmPr_Employee_Salary_Eva_Config_EditList(GARRERIAMain ftsmain, string form_name, DateTime Day_Start)
            : base(ftsmain, true)
        {
            fname = form_name;
            reportOptionTwo = Day_Start;
            InitializeComponent();

            this.ShowTextFooter = false;

            ConfigGrid();
            LoadLayout();

            LoadData();
        }

        /// <summary>
        /// Setting this does not reload; the new date takes effect at the next LoadData.
        /// </summary>
        public DateTime Day_Start
        {
            get { return reportOptionTwo; }
            set { reportOptionTwo = value; }
        }


        /// <summary>
        /// On first creation only GARRERIAMain and fname go to the constructor; Day_Start reaches
        /// the object on later reloads.
        /// </summary>
        public override void LoadData()
        {
            if (mPr_Employee_Salary_Eva_Config == null)
            {
                // The new object also becomes the base DataObject, which BindGrid reads; the cast
                // keeps a typed reference to the same instance.
                DataObject = new HRMBusiness.PR.Pr_Employee_Salary_Eva_Config(GARRERIAMain, fname);
                mPr_Employee_Salary_Eva_Config = (HRMBusiness.PR.Pr_Employee_Salary_Eva_Config)DataObject;
            }
            else
            {
                // Date and name are copied before the object's own LoadData so that load uses the
                // current values.
                mPr_Employee_Salary_Eva_Config.Day_Start = reportOptionTwo;
                mPr_Employee_Salary_Eva_Config.FormName = fname;
                mPr_Employee_Salary_Eva_Config.LoadData();
            }
        }

        /// <summary>
        /// Builds the grid from DataObject's DataSet, DataTable and TableName, then registers each
        /// field with an editor matching its kind. Some field keys come from Pr_Employee_Salary_Eva
        /// rather than the config type, yet all are resolved through DataObject.GetFieldInfo.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetNumberColumn(DataObject.GetFieldInfo(HRMBusiness.PR.Pr_Employee_Salary_Eva_Config.Fields.Pr_Order), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.PR.Pr_Employee_Salary_Eva_Config.Fields.Pr_Employee_Salary_Eva_Name), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.PR.Pr_Employee_Salary_Eva.Fields.Pr_Employee_Salary_Eva_Code), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.PR.Pr_Employee_Salary_Eva.Fields.Pr_Pay_Title_Name), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.PR.Pr_Employee_Salary_Eva.Fields.Pr_Pay_Title_Code), true, true);
            grid.SetCheckColumn(DataObject.GetFieldInfo(HRMBusiness.PR.Pr_Employee_Salary_Eva_Config.Fields.Pr_CheckDay));
            grid.SetCheckColumn(DataObject.GetFieldInfo(HRMBusiness.PR.Pr_Employee_Salary_Eva_Config.Fields.IsShow));
            grid.SetNumberColumn(DataObject.GetFieldInfo(HRMBusiness.PR.Pr_Employee_Salary_Eva.Fields.Pr_Number_Date), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(HRMBusiness.PR.Pr_Employee_Salary_Eva.Fields.Pr_Number_Hour), 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo(HRMBusiness.PR.Pr_Employee_Salary_Eva_Config.Fields.Pr_CheckDay1));
            grid.SetCheckColumn(DataObject.GetFieldInfo(HRMBusiness.PR.Pr_Employee_Salary_Eva_Config.Fields.Pr_CheckDay2));
            grid.SetCheckColumn(DataObject.GetFieldInfo(HRMBusiness.PR.Pr_Employee_Salary_Eva_Config.Fields.Pr_CheckDay3));
            grid.SetCheckColumn(DataObject.GetFieldInfo(HRMBusiness.PR.Pr_Employee_Salary_Eva_Config.Fields.Pr_CheckDay4));
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.PR.Pr_Employee_Salary_Eva_Config.Fields.Pr_Default_Day), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.PR.Pr_Employee_Salary_Eva_Config.Fields.Pr_Default_Day2), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.PR.Pr_Employee_Salary_Eva_Config.Fields.Pr_Current_Color), false, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo(HRMBusiness.PR.Pr_Employee_Salary_Eva_Config.Fields.Pr_Sum_Type), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.PR.Pr_Employee_Salary_Eva_Config.Fields.Pr_Sum_Type_Name), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.PR.Pr_Employee_Salary_Eva_Config.Fields.Pr_Sum_Type_Code), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(HRMBusiness.PR.Pr_Employee_Salary_Eva_Config.Fields.Pr_CheckHour));
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.PR.Pr_Employee_Salary_Eva_Config.Fields.Pr_Cal_Type), false, false);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(HRMBusiness.PR.Pr_Employee_Salary_Eva_Config.Fields.Date_Apply));

            // Setting VisibleIndex to the column count puts the color column after all others;
            // with 22 columns it gets index 22, the last slot.
            GridColumn col10 = grid.ViewGrid.Columns[HRMBusiness.PR.Pr_Employee_Salary_Eva_Config.Fields.Pr_Current_Color.ToString()];
            col10.VisibleIndex = grid.ViewGrid.Columns.Count;
            // Bound keeps the column reading and writing its data field rather than computing
            // values.
            col10.UnboundType = DevExpress.Data.UnboundColumnType.Bound;

            // StoreColorAsInteger makes the picker write the chosen color as an integer into the
            // field; ShowCustomColors false limits the choice to the predefined palettes.
            DevExpress.XtraEditors.Repository.RepositoryItemColorEdit code123 = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            code123.ShowCustomColors = false;
            code123.StoreColorAsInteger = true;
            col10.ColumnEdit = code123;


            // Runs last, after every column and editor has been set up.
            grid.BindData();
        }
        /// <summary>
        /// Calls the base layout first, then hides the copy, navigation, refresh, help, new,
        /// save-new and delete buttons.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;


            // Order, evaluation name and code, pay title name, calculation type and apply date
            // become read-only. The flags, numbers, defaults and color stay editable.
            grid.ViewGrid.Columns[HRMBusiness.PR.Pr_Employee_Salary_Eva_Config.Fields.Pr_Order.ToString()].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HRMBusiness.PR.Pr_Employee_Salary_Eva_Config.Fields.Pr_Employee_Salary_Eva_Name.ToString()].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HRMBusiness.PR.Pr_Employee_Salary_Eva.Fields.Pr_Employee_Salary_Eva_Code.ToString()].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HRMBusiness.PR.Pr_Employee_Salary_Eva.Fields.Pr_Pay_Title_Name.ToString()].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HRMBusiness.PR.Pr_Employee_Salary_Eva_Config.Fields.Pr_Cal_Type.ToString()].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HRMBusiness.PR.Pr_Employee_Salary_Eva_Config.Fields.Date_Apply.ToString()].OptionsColumn.AllowEdit = false;
        }
        /// <summary>
        /// Resolves the list form type for a dictionary table by delegating to the shared
        /// GetTypeDic lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Resolves the detail-edit form type for a dictionary table through the same shared
        /// lookup.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Releases designer components only when disposing explicitly, then always defers to the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: the 784x511 grid group sits in a 784x561 client area, leaving 50 pixels
        /// of height for other controls.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(784, 511);
            // 
            // FrmPr_Employee_Salary_Eva_Config_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Name = "FrmPr_Employee_Salary_Eva_Config_EditList";
            this.Text = "FrmPr_Employee_Salary_Eva_Config_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
