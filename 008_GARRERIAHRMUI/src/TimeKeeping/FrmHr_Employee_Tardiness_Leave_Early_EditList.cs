/*
 * Shows employee tardiness and leave-early records for a date range in a grid, next to a tree of
 * organisation units. The constructor builds the controls, sets up the grid and tree, applies the
 * layout and picks a default report period before loading. The data object is held in two fields
 * at once: the base DataObject and the typed mHr_Employee_Tardiness_Leave_Early. Every reload
 * copies the two date editors into the typed object's Start_Date and End_Date, then calls
 * DataObject.LoadData. Reloads come from LoadData, the View button and the period combo.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMUI.TimeKeeping
{
	public class FrmHr_Employee_Tardiness_Leave_Early_EditList : FrmDataEditList
	{
		#region Form Khai báo control
		/// <summary>
		/// The same instance as DataObject, kept with its concrete type so the date range can be
		/// set on it; it is assigned only when LoadData creates the data object.
		/// </summary>
		private Hr_Employee_Tardiness_Leave_Early mHr_Employee_Tardiness_Leave_Early;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Drop-down of report periods; picking one overwrites both date editors and reloads.
		/// </summary>
		private GARRERIASingleComboCom mC_ReportPeriod;
		private GARRERIAButton btn_view;
		private GARRERIADateCom mC_DTCalendarEnd;
		private GARRERIADateCom mC_DTCalendarStart;
        #endregion

        /// <summary>
        /// The order matters: InitializeComponent creates the filter controls that SetReportPeriod
        /// fills, and SetReportPeriod runs before LoadData so the date editors already hold a range
        /// when they are read.
        /// </summary>
        public FrmHr_Employee_Tardiness_Leave_Early_EditList(GARRERIAMain ftsmain) : base(ftsmain)
		{
            InitializeComponent();
            // Tree nodes and grid rows are linked through Org_Unit_ID, and Org_Unit_Parent_ID
            // gives the tree its hierarchy.
            RelTreeListIdField = "Org_Unit_ID";
            RelGridIdField = "Org_Unit_ID";
            ParentRelGridIdField = "Org_Unit_Parent_ID";
            ShowTextFooter = false;
			ShowTreeList = true;
            ConfigGrid();
            BindTreeList();
            ConfigTreeList();
            LoadLayout();
            SetReportPeriod();
            LoadData();
		}
		#region override
		public override void BindTreeList()
		{
			// The hierarchy comes from the Hr_Org_Unit table of the data object's DataSet, using
			// the ID and parent-ID columns.
			treeList.CreateTreeList(DataObject.DataSet.Tables["Hr_Org_Unit"],"Org_Unit_ID","Org_Unit_Parent_ID");
			treeList.SetTextColumn(DataObject.GetFieldInfo("Org_Unit_ID"), true);
			// The parent-ID column is passed false, unlike the ID and name columns.
			treeList.SetTextColumn(DataObject.GetFieldInfo("Org_Unit_Parent_ID"), false);
			treeList.SetTextColumn(DataObject.GetFieldInfo("Org_Unit_Name"), true);
            treeList.BindData();
        }
        /// <summary>
        /// Defaults the filter to the current calendar month, or to the matching report period if
        /// one exists.
        /// </summary>
        private void SetReportPeriod()
        {
            // Uses the server's clock, so the default month does not depend on the client
            // machine's date.
            DateTime currdate = Functions.GetDateTimeServer(GARRERIAMain);
            DateTime Start_Date = new DateTime(currdate.Year, currdate.Month, 1);
            // Adding a month and stepping back one day gives the last day of the month: for day 17
            // of a 31-day month, the range is day 1 to day 31.
            DateTime End_Date = Start_Date.AddMonths(1).AddDays(-1);
            ArrayList reportperioad = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);
            mC_ReportPeriod.Set(reportperioad);
            // Index 1 is the fallback selection when no period below equals the current month.
            mC_ReportPeriod.ComboBox.SelectedIndex = 1;
            for (int i = 0; i < mC_ReportPeriod.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod reportPeriod = (ReportPeriod)mC_ReportPeriod.ComboBox.Properties.Items[i];
                // The comparison is exact DateTime equality, so a period matches only if its
                // bounds carry the same time of day as these midnight values.
                if (reportPeriod.DayStart == Start_Date && reportPeriod.DayEnd == End_Date)
                {
                    mC_ReportPeriod.ComboBox.SelectedIndex = i;
                    Start_Date = reportPeriod.DayStart;
                    End_Date = reportPeriod.DayEnd;
                    break;
                }
            }
            mC_DTCalendarStart.DateTime.EditValue = Start_Date;
            mC_DTCalendarEnd.DateTime.EditValue = End_Date;
        }
        /// <summary>
        /// Opens the employee lookup form for three grid columns, choosing the field array by
        /// column name; other columns get no lookup, and errors go to the exception manager.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
		{
			try 
			{	
				string columnname = ncol.FieldName;
				switch (columnname)
				{
					case "Employee_ID":
						ProcessLookupColumn(sendgrid, textbox,"frmHr_Employee_Lookup","",nrow,ncol, new string[]{"Org_Unit_List_ID"},new string[]{"DM_Employee_List"});
						break;
					case "Employee_Name":
						ProcessLookupColumn(sendgrid, textbox,"frmHr_Employee_Lookup","",nrow,ncol, new string[]{"Evaluation_decription"},new string[]{"DM_Employee_List"});
						break;
					case "Org_Unit_Name":
						ProcessLookupColumn(sendgrid, textbox,"frmHr_Employee_Lookup","",nrow,ncol, new string[]{"CreatedUserID"},new string[]{"DM_Employee_List"});
						break;
				}
			} 
			catch (Exception ex) 
			{	
				GARRERIAMain.ExceptionManager.ProcessException(ex); 
			}
		}
		/// <summary>
		/// Works in two modes: with no data object yet, it only creates one and returns without
		/// loading rows; after that, it copies the date range and loads.
		/// </summary>
		public override void LoadData()
		{
			if(DataObject==null)
			{
				DataObject = new Hr_Employee_Tardiness_Leave_Early(GARRERIAMain, false);
                this.mHr_Employee_Tardiness_Leave_Early = (Hr_Employee_Tardiness_Leave_Early)DataObject;
                return;
         
            }
            // Convert.ToDateTime turns a null EditValue into DateTime.MinValue instead of
            // throwing.
            mHr_Employee_Tardiness_Leave_Early.Start_Date = Convert.ToDateTime(mC_DTCalendarStart.DateTime.EditValue);
            mHr_Employee_Tardiness_Leave_Early.End_Date = Convert.ToDateTime(mC_DTCalendarEnd.DateTime.EditValue);
            DataObject.LoadData();
		}

		/// <summary>
		/// Chooses an editor type for each column of the data object's table before binding the
		/// grid.
		/// </summary>
		public override void BindGrid()
		{
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_ID"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Name"), true, true);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("Employee_ID"), true);
			// The combo stores Tardiness_Leave_Early_Type_ID but shows only the type name.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("DicTardiness_Leave_Early_Type"),Tardiness_Leave_Early_Type.Dm_Type(GARRERIAMain),"Tardiness_Leave_Early_Type_ID","Tardiness_Leave_Early_Type_Name",ComboComType.NameOnly, true);
            grid.SetDateColumn(DataObject.GetFieldInfo("Infringement_Date"), "", "");
            grid.SetNumberColumn(DataObject.GetFieldInfo("B"), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Attachment_pro"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Reason_Id"), true, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Job_Tran_Status_Text"), Job_Tran_Status.LoadStatus3(GARRERIAMain), "Job_Tran_Status", "Job_Tran_Status_Text", ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("decription"), true, true);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("Employee_Name"), true);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("Org_Unit_Name"), true);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Ord"), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Max_Process_1"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ID_Begin_Process"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ID_Process_Last_"), true, true);
            // Shows audit timestamps as day/month/year with 24-hour time.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("CreatedDate"), "dd/MM/yyyy HH:mm");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("UpdatedDate"), "dd/MM/yyyy HH:mm");
            grid.SetTextColumn(DataObject.GetFieldInfo("Org_Unit_List_ID"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Evaluation"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Evaluation_decription"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("CreatedUserID"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("UpdatedUserID"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Org_Unit_ID"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Org_Unit_Parent_ID"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Org_Unit_Name"), true, true);
            grid.BindData();
		}
		/// <summary>
		/// Calls the base layout load first, then makes the listed columns read-only so a restored
		/// layout cannot re-enable editing. Each named column must exist in the view.
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
            base.LoadLayout(ftsmain);
            grid.ViewGrid.Columns["ID_Process_Last_"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["CreatedDate"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Employee_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Employee_Name"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["decription"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Org_Unit_List_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Evaluation"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Evaluation_decription"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["CreatedUserID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["UpdatedUserID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Org_Unit_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Org_Unit_Parent_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Org_Unit_Name"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["ID_Begin_Process"].OptionsColumn.AllowEdit = false;
        }
		/// <summary>
		/// Resolves the dictionary list form for a table name through the shared helper.
		/// </summary>
		public override Type GetFrmDicList(String tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}
		/// <summary>
		/// Resolves the dictionary detail form through the HRM-specific helper instead.
		/// </summary>
		public override Type GetFrmDicEditDetail(String tablename)
		{
			return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion
        #region Even
        /// <summary>
        /// Reloads with whatever the date editors hold now, which may have been edited by hand
        /// after a period was chosen.
        /// </summary>
        private void btn_view_Click(object sender, EventArgs e)
        {
            try
            {
                mHr_Employee_Tardiness_Leave_Early.Start_Date = Convert.ToDateTime(mC_DTCalendarStart.DateTime.EditValue);
                mHr_Employee_Tardiness_Leave_Early.End_Date= Convert.ToDateTime(mC_DTCalendarEnd.DateTime.EditValue);
                DataObject.LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Copies the chosen period into the editors, then reads the editors back into the data
        /// object, so the screen and the query use the same range.
        /// </summary>
        private void mC_ReportPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod reportPeriod = (ReportPeriod)mC_ReportPeriod.ComboBox.SelectedItem;
                mC_DTCalendarStart.DateTime.EditValue = reportPeriod.DayStart;
                mC_DTCalendarEnd.DateTime.EditValue = reportPeriod.DayEnd;
                mHr_Employee_Tardiness_Leave_Early.Start_Date = Convert.ToDateTime(mC_DTCalendarStart.DateTime.EditValue);
                mHr_Employee_Tardiness_Leave_Early.End_Date = Convert.ToDateTime(mC_DTCalendarEnd.DateTime.EditValue);
                DataObject.LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Disposes the designer component container before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Puts the period combo on the first row of the top panel and the two date editors and the
        /// View button on the second, then hooks up the ComboChange and Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Tardiness_Leave_Early_EditList));
            this.mC_ReportPeriod = new GARRERIASingleComboCom();
            this.mC_DTCalendarStart = new GARRERIADateCom();
            this.mC_DTCalendarEnd = new GARRERIADateCom();
            this.btn_view = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 70);
            this.groupGrid.Size = new System.Drawing.Size(1000, 500);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(0, 70);
            this.groupBox.Size = new System.Drawing.Size(1000, 500);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 500);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btn_view);
            this.groupTop.Controls.Add(this.mC_DTCalendarEnd);
            this.groupTop.Controls.Add(this.mC_DTCalendarStart);
            this.groupTop.Controls.Add(this.mC_ReportPeriod);
            this.groupTop.Size = new System.Drawing.Size(1000, 70);
            // 
            // mC_ReportPeriod
            // 
            this.mC_ReportPeriod.HelpText = "";
            this.mC_ReportPeriod.LabelText = "Report period";
            this.mC_ReportPeriod.Location = new System.Drawing.Point(5, 8);
            this.mC_ReportPeriod.Name = "mC_ReportPeriod";
            this.mC_ReportPeriod.Size = new System.Drawing.Size(300, 21);
            this.mC_ReportPeriod.TabIndex = 0;
            this.mC_ReportPeriod.Text = "Report period";
            this.mC_ReportPeriod.ComboChange += new ComboChangedEventHandler(this.mC_ReportPeriod_ComboChange);
            // 
            // mC_DTCalendarStart
            // 
            this.mC_DTCalendarStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.mC_DTCalendarStart.HelpText = "";
            this.mC_DTCalendarStart.IsChanged = false;
            this.mC_DTCalendarStart.LabelText = "From date";
            this.mC_DTCalendarStart.Location = new System.Drawing.Point(5, 35);
            this.mC_DTCalendarStart.Name = "mC_DTCalendarStart";
            this.mC_DTCalendarStart.Size = new System.Drawing.Size(200, 21);
            this.mC_DTCalendarStart.TabIndex = 1;
            this.mC_DTCalendarStart.Text = "From date";
            // 
            // mC_DTCalendarEnd
            // 
            this.mC_DTCalendarEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.mC_DTCalendarEnd.HelpText = "";
            this.mC_DTCalendarEnd.IsChanged = false;
            this.mC_DTCalendarEnd.LabelText = "To date";
            this.mC_DTCalendarEnd.Location = new System.Drawing.Point(210, 35);
            this.mC_DTCalendarEnd.Name = "mC_DTCalendarEnd";
            this.mC_DTCalendarEnd.Size = new System.Drawing.Size(200, 21);
            this.mC_DTCalendarEnd.TabIndex = 2;
            this.mC_DTCalendarEnd.Text = "To date";
            // 
            // btn_view
            // 
            this.btn_view.Appearance.Options.UseTextOptions = true;
            this.btn_view.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_view.HelpText = "";
            this.btn_view.Image = ((System.Drawing.Image)(resources.GetObject("btn_view.Image")));
            this.btn_view.Location = new System.Drawing.Point(420, 33);
            this.btn_view.Name = "btn_view";
            this.btn_view.Size = new System.Drawing.Size(80, 25);
            this.btn_view.TabIndex = 3;
            this.btn_view.Text = "View";
            this.btn_view.Click += new System.EventHandler(this.btn_view_Click);
            // 
            // FrmHr_Employee_Tardiness_Leave_Early_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 570);
            this.Name = "FrmHr_Employee_Tardiness_Leave_Early_EditList";
            this.Text = "FrmHr_Employee_Tardiness_Leave_Early_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
