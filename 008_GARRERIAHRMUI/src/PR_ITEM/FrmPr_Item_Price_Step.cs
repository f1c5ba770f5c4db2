/*
 * A data-entry form for per-item price steps within a report period, kept in a Pr_Item_Price_Step
 * data object. The constructor fills the period combo, picks a default item, loads the data object
 * and builds the grid. After that, changing the period or the item, or pressing Add, writes the
 * current period and item ID into the data object and reloads it. Every reload path must set these
 * filters before calling LoadData. Copy asks for another period and copies that period's data for
 * the current item.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.ShareUI.Common;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR_ITEM
{
	public class FrmPr_Item_Price_Step : FrmDataEditList
	{
		#region Declarations
		/// <summary>
		/// Shared data object behind the grid. The period and item handlers push their filters into
		/// it before each reload.
		/// </summary>
		private Pr_Item_Price_Step mPr_Item_Price_Step;
		private System.ComponentModel.IContainer components;
		private GARRERIAComboCom badItems;
		private GARRERIAButton ftsbtnCopy;
		private GARRERIAButton ftsbtnAdd;
		private GARRERIASingleComboCom badmintonMonth;
		/// <summary>
		/// Start of the current period. It stays at today until the constructor or a period change
		/// sets it.
		/// </summary>
		private DateTime reportOptionTwo = DateTime.Today;
		/// <summary>
		/// End of the current period, kept in step with reportOptionTwo.
		/// </summary>
		private DateTime reportPeriodDate = DateTime.Today;
		/// <summary>
		/// ID of the current item. It is empty until the item combo gets a value.
		/// </summary>
		private string itemID = string.Empty;
		#endregion
		
		#region Constructor
		public FrmPr_Item_Price_Step()
			: base()
        {
			InitializeComponent();
		}

        /// <summary>
        /// The period fields are assigned before InitializeComponent, so any code that runs during
        /// setup already sees the requested bounds.
        /// </summary>
        public FrmPr_Item_Price_Step(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
			: base(ftsmain)
        {
            reportOptionTwo = day_start;
            reportPeriodDate = day_end;
			InitializeComponent();

            InitReportPeriod(day_start, day_end);
            GetItem();
            
            LoadData();
			BindGrid();
			ConfigGrid();
			LoadLayout();
		}
        #endregion

        #region Methods
        /// <summary>
        /// Builds the grid from the data object's dataset and table, then formats each column. The
        /// ID, name, department and area text columns cannot be sorted or grouped. BindData runs
        /// last so the column settings are in place when the data appears.
        /// </summary>
        public void BindGrid()
		{
			grid.CreateGrid(mPr_Item_Price_Step.DataSet, mPr_Item_Price_Step.DataTable, mPr_Item_Price_Step.TableName);
			grid.SetNumberColumn(mPr_Item_Price_Step.GetFieldInfo(ShareConstantsHRM.ESIPRItem.Price), Numeric.INTEGER_COLUMN_WIDTH);
			grid.SetDateColumn(mPr_Item_Price_Step.GetFieldInfo(ShareConstantsHRM.ESIPRItem.Update_Date), "", "");
            grid.SetDateColumn(mPr_Item_Price_Step.GetFieldInfo(ShareConstantsHRM.ESIPRItem.Approve_Date), "", "");
            grid.SetTextColumn(mPr_Item_Price_Step.GetFieldInfo(ShareConstantsHRM.EHR_TC_Item.Item_ID), GridHelper.CAN_NOT_SORT, GridHelper.CAN_NOT_GROUP);
            grid.SetTextColumn(mPr_Item_Price_Step.GetFieldInfo(ShareConstantsHRM.EHR_TC_Item.Item_Name), GridHelper.CAN_NOT_SORT, GridHelper.CAN_NOT_GROUP);
            grid.SetTextColumn(mPr_Item_Price_Step.GetFieldInfo(ShareConstantsHRM.ESIPRItem.Dept_Code_X), GridHelper.CAN_NOT_SORT, GridHelper.CAN_NOT_GROUP);
            grid.SetTextColumn(mPr_Item_Price_Step.GetFieldInfo(ShareConstantsHRM.EHR_DM_Area.Area_Code), GridHelper.CAN_NOT_SORT, GridHelper.CAN_NOT_GROUP);
            grid.SetTextColumn(mPr_Item_Price_Step.GetFieldInfo(ShareConstantsHRM.EHR_DM_Area.Area_Name), GridHelper.CAN_NOT_SORT, GridHelper.CAN_NOT_GROUP);
            grid.SetNumberColumn(mPr_Item_Price_Step.GetFieldInfo(ShareConstantsHRM.ESIPRItem.Price_Transport), Numeric.INTEGER_COLUMN_WIDTH);
            grid.SetPercentColumn(mPr_Item_Price_Step.GetFieldInfo(ShareConstantsHRM.ESIPRItem.Transport_Percent), Numeric.INTEGER_COLUMN_WIDTH);

            grid.SetNumberColumn(mPr_Item_Price_Step.GetFieldInfo(ShareConstantsHRM.ESIPRItem.Total_Price_Transport), Numeric.INTEGER_COLUMN_WIDTH);
            grid.SetNumberColumn(mPr_Item_Price_Step.GetFieldInfo(ShareConstantsHRM.ESIPRItem.Total_Amount), Numeric.INTEGER_COLUMN_WIDTH);

            grid.BindData();
		}

        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                string fieldname = ncol.FieldName.ToUpper();
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

		/// <summary>
		/// The first call creates the data object for the current period and stores it as both
		/// DataObject and mPr_Item_Price_Step. Later calls only reload the existing object.
		/// </summary>
		public override void LoadData()
		{
			if (mPr_Item_Price_Step == null)
			{
				this.DataObject = new Pr_Item_Price_Step(this.GARRERIAMain, reportOptionTwo, reportPeriodDate);
				mPr_Item_Price_Step = (Pr_Item_Price_Step)this.DataObject;
			}
			else
			{
				mPr_Item_Price_Step.LoadData();
			}
		}
        #endregion

        #region Init Control and Event
        /// <summary>
        /// Selects index 0 first, then looks for an entry whose start and end both match. For
        /// example, if only the third entry matches both, index 2 is chosen and the loop returns.
        /// An entry that matches only the start is skipped. With no match, the first period stays
        /// selected.
        /// </summary>
        private void InitReportPeriod(DateTime day_start, DateTime day_end)
        {
            //Init ReportPeriod
            ArrayList periods = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
            badmintonMonth.Set(periods);
            badmintonMonth.ComboBox.SelectedIndex = 0;
            for (int i = 0; i < badmintonMonth.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod report_period = ((ReportPeriod)badmintonMonth.ComboBox.Properties.Items[i]);
                if (report_period.DayStart == day_start)
                {
                    if (report_period.DayEnd == day_end)
                    {
                        badmintonMonth.ComboBox.SelectedIndex = i; return;
                    }
                }
            }
        }

        /// <summary>
        /// Binds the item combo to the item table in the data object's dataset, so the data object
        /// must already exist. If the table has rows, the first row's Item_ID is selected and
        /// passed to the data object. If it is empty, itemID and the object's Item_ID keep their
        /// old values.
        /// </summary>
        private void GetItem()
        {
            badItems.Set(this.GARRERIAMain, TableName.EHR_Item_tablename, mPr_Item_Price_Step.DataSet, ShareConstantsHRM.EHR_TC_Item.Item_ID, ShareConstantsHRM.EHR_TC_Item.Item_Name, IsValueChanged:false);
            if (mPr_Item_Price_Step.DataSet.Tables[TableName.EHR_Item_tablename].Rows.Count > 0)
            {
                badItems.SetValue(mPr_Item_Price_Step.DataSet.Tables[TableName.EHR_Item_tablename].Rows[0][ShareConstantsHRM.EHR_TC_Item.Item_ID]);
                itemID = badItems.ComboBox.EditValue.ToString();
                mPr_Item_Price_Step.Item_ID = itemID;
            }
        }

        /// <summary>
        /// Fires on the item combo's ComboChange. The current rows are cleared before the reload
        /// for the newly chosen item.
        /// </summary>
        private void Item_ComboBox_EditValueChanged(object sender, EventArgs e)
        {
            if (badItems.ComboBox.EditValue != null)
            {
                this.itemID = badItems.ComboBox.EditValue.ToString();
                if (mPr_Item_Price_Step.DataTable != null)
                {
                    mPr_Item_Price_Step.DataTable.Clear();
                }
                FormatNumberPrice();
            }
        }
        
        /// <summary>
        /// Copies the period and item into the data object before LoadData so the load uses them.
        /// UpdateData then follows. If the combo is empty, the previous itemID is reused.
        /// </summary>
        private void FormatNumberPrice()
        {
            if (badItems.ComboBox.EditValue != null)
            {
                this.itemID = badItems.ComboBox.EditValue.ToString();
            }
            mPr_Item_Price_Step.Day_Start = reportOptionTwo;
            mPr_Item_Price_Step.Day_End = reportPeriodDate;
            mPr_Item_Price_Step.Item_ID = itemID;
            mPr_Item_Price_Step.LoadData();
            mPr_Item_Price_Step.UpdateData();
        }

        /// <summary>
        /// Maps a table name to its dictionary list form type through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Maps a table name to its edit-detail form type through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Add reloads through FormatNumberPrice. Any exception is shown as its full text in an
        /// error box.
        /// </summary>
        private void ftsbtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                FormatNumberPrice();
            }
            catch (Exception exe)
            {
                GARRERIAMessageBox.ShowErrorMessage(exe.ToString());
            }
        }

        /// <summary>
        /// The copy runs only if the dialog returns OK and the chosen period's start and end both
        /// differ from the current ones. Otherwise a localized error message is shown. The source
        /// is the chosen period, and the current itemID is passed along.
        /// </summary>
        private void ftsbtnCopy_Click(object sender, EventArgs e)
        {
            FrmGetPeriod frm = new FrmGetPeriod(GARRERIAMain);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.Period.DayStart != reportOptionTwo && frm.Period.DayEnd != reportPeriodDate)
                {
                    mPr_Item_Price_Step.CopyData(frm.Period.DayStart, frm.Period.DayEnd, itemID);
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(ShareMsgID.MSG_EHR_COPY_PROGRAM_ITEM));
                    return;
                }
            }
        }

        /// <summary>
        /// Takes the new bounds from the selected ReportPeriod. If the data object exists, it sets
        /// them, calls LoadOtherDm, rebinds the item combo through GetItem and clears the table.
        /// The data then reloads only if an item is selected. Only GARRERIAException is routed to
        /// the exception manager.
        /// </summary>
        private void badmintonMonth_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod report_period = (ReportPeriod)badmintonMonth.ComboBox.SelectedItem;
                reportOptionTwo = report_period.DayStart;
                reportPeriodDate = report_period.DayEnd;

                if (mPr_Item_Price_Step != null)
                {
                    mPr_Item_Price_Step.Day_Start = reportOptionTwo;
                    mPr_Item_Price_Step.Day_End = reportPeriodDate;
                    mPr_Item_Price_Step.LoadOtherDm();
                    GetItem();
                    if (mPr_Item_Price_Step.DataTable != null)
                    {
                        mPr_Item_Price_Step.DataTable.Clear();
                    }
                    if (badItems.ComboBox.EditValue != null)
                    {
                        itemID = badItems.ComboBox.EditValue.ToString();
                        mPr_Item_Price_Step.Item_ID = itemID;
                        mPr_Item_Price_Step.LoadData();
                        mPr_Item_Price_Step.UpdateData();
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region Pr_Item_Price_Step
        /// <summary>
        /// Frees the designer container, then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the period combo, item combo, Add and Copy buttons and places them in groupTop.
        /// It wires badmintonMonth.ComboChange to badmintonMonth_ComboChange, badItems.ComboChange
        /// to Item_ComboBox_EditValueChanged, and the button Click events to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Item_Price_Step));
            this.badItems = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ftsbtnCopy = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ftsbtnAdd = new GARRERIA.Base.Controls.GARRERIAButton();
            this.badmintonMonth = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 72);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupGrid.Size = new System.Drawing.Size(1000, 478);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox.Location = new System.Drawing.Point(0, 550);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox.Size = new System.Drawing.Size(1000, 50);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.split.Size = new System.Drawing.Size(1000, 5);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.ftsbtnCopy);
            this.groupTop.Controls.Add(this.ftsbtnAdd);
            this.groupTop.Controls.Add(this.badItems);
            this.groupTop.Controls.Add(this.badmintonMonth);
            this.groupTop.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupTop.Size = new System.Drawing.Size(1000, 72);
            // 
            // badItems
            // 
            this.badItems.BackColor = System.Drawing.Color.Transparent;
            this.badItems.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.badItems.HelpText = "";
            this.badItems.IsChanged = false;
            this.badItems.LabelLength = 100;
            this.badItems.LabelText = "Item";
            this.badItems.Location = new System.Drawing.Point(12, 40);
            this.badItems.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.badItems.Name = "badItems";
            this.badItems.Size = new System.Drawing.Size(400, 24);
            this.badItems.TabIndex = 1;
            this.badItems.Text = "Item";
            this.badItems.ComboChange += new System.EventHandler(this.Item_ComboBox_EditValueChanged);
            // 
            // ftsbtnCopy
            // 
            this.ftsbtnCopy.HelpText = "";
            this.ftsbtnCopy.Image = ((System.Drawing.Image)(resources.GetObject("ftsbtnCopy.Image")));
            this.ftsbtnCopy.Location = new System.Drawing.Point(540, 38);
            this.ftsbtnCopy.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ftsbtnCopy.Name = "ftsbtnCopy";
            this.ftsbtnCopy.Size = new System.Drawing.Size(100, 28);
            this.ftsbtnCopy.TabIndex = 3;
            this.ftsbtnCopy.Text = "Copy";
            this.ftsbtnCopy.Click += new System.EventHandler(this.ftsbtnCopy_Click);
            // 
            // ftsbtnAdd
            // 
            this.ftsbtnAdd.HelpText = "";
            this.ftsbtnAdd.Image = ((System.Drawing.Image)(resources.GetObject("ftsbtnAdd.Image")));
            this.ftsbtnAdd.Location = new System.Drawing.Point(430, 38);
            this.ftsbtnAdd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ftsbtnAdd.Name = "ftsbtnAdd";
            this.ftsbtnAdd.Size = new System.Drawing.Size(100, 28);
            this.ftsbtnAdd.TabIndex = 2;
            this.ftsbtnAdd.Text = "Add";
            this.ftsbtnAdd.Click += new System.EventHandler(this.ftsbtnAdd_Click);
            // 
            // badmintonMonth
            // 
            this.badmintonMonth.BackColor = System.Drawing.Color.Transparent;
            this.badmintonMonth.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.badmintonMonth.HelpText = "";
            this.badmintonMonth.LabelLength = 100;
            this.badmintonMonth.LabelText = "Period";
            this.badmintonMonth.Location = new System.Drawing.Point(12, 8);
            this.badmintonMonth.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.badmintonMonth.Name = "badmintonMonth";
            this.badmintonMonth.Size = new System.Drawing.Size(400, 24);
            this.badmintonMonth.TabIndex = 0;
            this.badmintonMonth.Text = "Period";
            this.badmintonMonth.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.badmintonMonth_ComboChange);
            // 
            // FrmPr_Item_Price_Step
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmPr_Item_Price_Step";
            this.Text = "FrmPr_Item_Price_Step";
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
