/*
 * Shows item-quantity records for one date period in an editable grid, where the user can edit
 * rows, pick items through a lookup and create the period's rows with a stored procedure. The
 * constructor fills the period combo and then calls LoadData, which creates the Pr_Item_Quantity
 * data object on its first run and later pushes dateStart and dateEnd into it and reloads.
 * Changing the combo keeps the two read-only date boxes, the date fields and the data object on
 * the same period. The create button reads the period back from those date boxes. BindGrid,
 * LoadLayout and the lookup and dictionary methods override FrmDataEditList members.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.HRMUI.Systems;
using System.ComponentModel;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmPr_Item_Quantity_EditList : FrmDataEditList
    {				
		IContainer components = null;
		/// <summary>
		/// Typed view of the same instance as DataObject; it stays null until LoadData first
		/// creates the object, so the handlers below would throw a NullReferenceException if they
		/// ran earlier.
		/// </summary>
		Pr_Item_Quantity oPr_Item_QuantityDrd;
		/// <summary>
		/// Period currently shown, set by the constructor and the combo handler and read by
		/// LoadData on reloads.
		/// </summary>
		private DateTime dateStart;
		private DateTime dateEnd;
        
        /// <summary>
        /// Builds the controls only; no period is set and no data object is created.
        /// </summary>
        public FrmPr_Item_Quantity_EditList()
        {
			InitializeComponent();
		}

        public FrmPr_Item_Quantity_EditList(GARRERIAMain ftsmain, DateTime dayStart, DateTime dayEnd)
            : base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = GlobVar.ShowFooterFormList;
            ConfigGrid();
            LoadLayout();
            // If DataObject is still null here, the LoadData call below creates it without
            // applying these dates.
            dateStart = dayStart;
            dateEnd = dayEnd;
            BindCombobox(dayStart, dayEnd);
            LoadData();
        }

		public override void LoadData()
		{						
			// First call: create the object and keep the typed reference. Later calls: apply the
			// stored period and reload.
			if (DataObject == null )
			{
                DataObject = new Pr_Item_Quantity(GARRERIAMain, false);
                oPr_Item_QuantityDrd = (Pr_Item_Quantity)DataObject;
			}else 
            {
                oPr_Item_QuantityDrd.StartDate = dateStart;
                oPr_Item_QuantityDrd.EndDate = dateEnd;
                oPr_Item_QuantityDrd.LoadData();
            }
		}
		
		public override void BindGrid()
		{
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			grid.SetTextColumn(DataObject.GetFieldInfo("P_QUANTITY_NO"), false, true);
            // A lookup column; its picker is handled in GridTextBoxLookup.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("PR_ITEM_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("F_ITEM_NO"), false, false);

			grid.SetDateColumn(DataObject.GetFieldInfo("F_START_DATE"),"","");
			grid.SetDateColumn(DataObject.GetFieldInfo("F_END_DATE"),"","");
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY"), GARRERIA.Base.Utilities.Constants.FormatNumber);                      
            grid.SetTextColumn(DataObject.GetFieldInfo("NOTE"), false, true);
			grid.SetCheckColumn(DataObject.GetFieldInfo("ISAPPROVENOTE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("APPROVENOTE"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ID"), false, false);
			grid.SetDateColumn(DataObject.GetFieldInfo("CREATEDDATE"),"","");
			grid.SetDateColumn(DataObject.GetFieldInfo("APPROVEDDATE"),"","");
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_ITEM_TAXANDFEE_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_ITEM_BALANCECODE_ID"), false, false);     

			grid.BindData();
            // Attached after BindData so that editing a start date fills the row's end date.
            this.grid.ViewGrid.CellValueChanged += new CellValueChangedEventHandler(view_CellValueChangedQuantity);
		}

        private void view_CellValueChangedQuantity(object sender, CellValueChangedEventArgs e)
        {
            // Sets the end date to one month after the new start; AddMonths clamps the day, so a
            // start on day 31 gives day 30 when the next month has 30 days. A cleared start
            // (DBNull) leaves the end date unchanged.
            if(e.Column.FieldName.Equals("F_START_DATE"))
            {
                if (e.Value is DBNull) return;
                DateTime dtEndDate = Convert.ToDateTime(e.Value).AddMonths(1);
                grid.ViewGrid.SetRowCellValue(e.RowHandle, "F_END_DATE", dtEndDate);
            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout is applied first, so these editability settings override whatever it
            // restores.
            base.LoadLayout(ftsmain);
            this.grid.ViewGrid.Columns["P_QUANTITY_NO"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["F_ITEM_NO"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["F_START_DATE"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["F_END_DATE"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["APPROVENOTE"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["ID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["CREATEDDATE"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["APPROVEDDATE"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["PR_ITEM_TAXANDFEE_ID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["PR_ITEM_BALANCECODE_ID"].OptionsColumn.AllowEdit = false;
        }

		/// <summary>
		/// Resolves the dictionary list form type for a table from the shared UI, while the
		/// edit-detail form type below comes from the HRM resolver.
		/// </summary>
		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}
		
		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
		}

		public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow , GridColumn ncol)
		{                        
			try
			{
				object ovalue = sendgrid.GetValue(nrow, ncol);
                // Only the PR_ITEM_ID column has a picker; it uses the load_PR_ITEM source and
                // passes F_ITEM_NO in both field arrays.
                if (ncol.FieldName.ToUpper() == "PR_ITEM_ID")
                {
                    this.ProcessLookupColumn(sendgrid, textbox, "load_PR_ITEM", "load_PR_ITEM.v_pr_item", nrow, ncol, new string[] { "F_ITEM_NO" }, new string[] { "F_ITEM_NO" });
				}
			}
			catch (GARRERIAException exp)
			{
				GARRERIAMain.ExceptionManager.ProcessException(exp);                
			}
		}

        private void BindCombobox(DateTime dtStart, DateTime dtEnd)
        {
            // Period list for the combo, loaded according to the UseInstallWorkdateMonth setting.
            System.Collections.ArrayList periods = ReportPeriod.LoadReportPeriod(GARRERIAMain, GlobVar.UseInstallWorkdateMonth);

            this.cmbPeriod.Set(periods);

            for (int i = 0; i < this.cmbPeriod.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod period = (ReportPeriod)this.cmbPeriod.ComboBox.Properties.Items[i];
                // A period is selected only if both its start and its end equal the passed dates
                // exactly; with no match the selection is left unchanged, yet the date boxes below
                // still show the passed dates.
                if (period.DayStart == dtStart)
                {
                    if (period.DayEnd == dtEnd)
                    {
                        this.cmbPeriod.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            this.dtStartDate.DateTime.EditValue = dtStart;
            this.dtEndDate.DateTime.EditValue = dtEnd;
        }


        private void cmbPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // The display boxes and the data object get the same period before the reload, so
                // the create button later reads these values back. Only GARRERIAException is
                // handled here, and any other exception propagates.
                ReportPeriod period = (ReportPeriod)this.cmbPeriod.ComboBox.SelectedItem;
                this.dtStartDate.DateTime.EditValue = period.DayStart;
                this.dtEndDate.DateTime.EditValue = period.DayEnd;
                // Stored as well so that a later LoadData call reloads this period and not the
                // constructor's.
                dateStart = period.DayStart;
                dateEnd = period.DayEnd;
                oPr_Item_QuantityDrd.StartDate = period.DayStart;
                oPr_Item_QuantityDrd.EndDate = period.DayEnd;
                oPr_Item_QuantityDrd.LoadData();
            }
            catch (GARRERIAException exp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
        }

        private void btnCreateNewIn_Click(object sender, EventArgs e)
        {
            try
            {
                // The date boxes are disabled in the designer, so they only change through
                // BindCombobox and the combo handler and match the selected period.
                oPr_Item_QuantityDrd.StartDate = Convert.ToDateTime(this.dtStartDate.DateTime.EditValue);
                oPr_Item_QuantityDrd.EndDate = Convert.ToDateTime(this.dtEndDate.DateTime.EditValue);
                string error;
                oPr_Item_QuantityDrd.CreateNewItemQuantityFromPreMonth_SP(out error);
                // A null or empty error string counts as success, and the grid data is reloaded
                // only in that case.
                if (string.IsNullOrEmpty(error))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("Msg.CreateSuccess"));
                    this.oPr_Item_QuantityDrd.LoadData();
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(error);
                }
            }
            catch (GARRERIAException exp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
        }
        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit Dispose call, while the
            // base cleanup always runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: places the period combo, the two disabled date boxes and the create
        /// button in the top group and wires the combo and click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Item_Quantity_EditList));
            this.cmbPeriod = new GARRERIASingleComboCom();
            this.dtStartDate = new GARRERIADateCom();
            this.dtEndDate = new GARRERIADateCom();
            this.btnCreateNewIn = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 4);
            this.groupGrid.Size = new System.Drawing.Size(924, 550);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 967);
            this.groupBox.Size = new System.Drawing.Size(918, 23);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(926, 3);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnCreateNewIn);
            this.groupTop.Controls.Add(this.dtEndDate);
            this.groupTop.Controls.Add(this.dtStartDate);
            this.groupTop.Controls.Add(this.cmbPeriod);
            this.groupTop.Size = new System.Drawing.Size(924, 60);
            // 
            // cmbPeriod
            // 
            this.cmbPeriod.HelpText = "";
            this.cmbPeriod.LabelText = "Chọn kỳ:";
            this.cmbPeriod.Location = new System.Drawing.Point(2, 4);
            this.cmbPeriod.Name = "cmbPeriod";
            this.cmbPeriod.Size = new System.Drawing.Size(440, 20);
            this.cmbPeriod.TabIndex = 0;
            this.cmbPeriod.Text = "Chọn kỳ:";
            this.cmbPeriod.ComboChange += new ComboChangedEventHandler(this.cmbPeriod_ComboChange);
            // 
            // dtStartDate
            // 
            this.dtStartDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtStartDate.Enabled = false;
            this.dtStartDate.HelpText = "";
            this.dtStartDate.IsChanged = false;
            this.dtStartDate.LabelText = "Từ ngày:";
            this.dtStartDate.Location = new System.Drawing.Point(2, 30);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(220, 20);
            this.dtStartDate.TabIndex = 1;
            this.dtStartDate.Text = "Từ ngày:";
            // 
            // dtEndDate
            // 
            this.dtEndDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtEndDate.Enabled = false;
            this.dtEndDate.HelpText = "";
            this.dtEndDate.IsChanged = false;
            this.dtEndDate.LabelText = "Đến ngày:";
            this.dtEndDate.Location = new System.Drawing.Point(2, 36);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(220, 20);
            this.dtEndDate.TabIndex = 2;
            this.dtEndDate.Text = "Đến ngày:";
            // 
            // btnCreateNewIn
            // 
            this.btnCreateNewIn.Appearance.Options.UseTextOptions = true;
            this.btnCreateNewIn.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.btnCreateNewIn.HelpText = "";
            this.btnCreateNewIn.Image = (System.Drawing.Image)resources.GetObject("btnCreateNewIn.Image");
            this.btnCreateNewIn.Location = new System.Drawing.Point(240, 4);
            this.btnCreateNewIn.Name = "btnCreateNewIn";
            this.btnCreateNewIn.Size = new System.Drawing.Size(130, 51);
            this.btnCreateNewIn.TabIndex = 48;
            this.btnCreateNewIn.Text = "Khởi tạo theo tháng";
            this.btnCreateNewIn.Click += new System.EventHandler(this.btnCreateNewIn_Click);
            // 
            // FrmPr_Item_Quantity_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(924, 624);
            this.Name = "FrmPr_Item_Quantity_EditList";
            this.Text = "FrmPr_Item_Quantity_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion
        #region  Designers
        /// <summary>
        /// Controls created in InitializeComponent; the combo holds ReportPeriod items, which the
        /// handlers cast.
        /// </summary>
        private GARRERIASingleComboCom cmbPeriod;        
        private GARRERIAButton btnCreateNewIn;
        private GARRERIADateCom dtEndDate;
        private GARRERIADateCom dtStartDate;
        #endregion
    }
}
