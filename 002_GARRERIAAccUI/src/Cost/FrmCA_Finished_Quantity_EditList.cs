/*
 * Lists finished quantities by job and item for a report period in a grid. The four-argument
 * constructor opens a read-only view for a given period, job class and job, fills it at once and
 * hides the bottom panel. The one-argument constructor fills a period combo by month or by
 * quarter, loads the first period and allows rows to be edited. The bottom button reruns FillData.
 * A period change reloads data only when CheckChanged reports no pending changes; otherwise the
 * combo is set back to the loaded period, and ComboFire swallows the event this causes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.AccUI.Systems;
using GARRERIA.AccBusiness.Cost;


namespace GARRERIA.AccUI.Cost
{
    public class FrmCA_Finished_Quantity_EditList : FrmDataEditList
    {
        #region Design

        System.ComponentModel.IContainer components = null;
        protected GARRERIAButton btnOk;
        protected GARRERIASingleComboCom cboDataPeriod;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOk = new GARRERIAButton();
            this.cboDataPeriod = new GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 96);
            this.groupGrid.Size = new System.Drawing.Size(752, 370);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.cboDataPeriod);
            this.groupBox.Controls.Add(this.btnOk);
            this.groupBox.Location = new System.Drawing.Point(0, 466);
            this.groupBox.Size = new System.Drawing.Size(752, 37);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 370);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.HelpText = "";
            this.btnOk.Location = new System.Drawing.Point(648, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(92, 23);
            this.btnOk.TabIndex = 29;
            this.btnOk.Text = "Lấy lại số liệu";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cboDataPeriod
            // 
            this.cboDataPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboDataPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboDataPeriod.HelpText = "";
            this.cboDataPeriod.LabelLength = 60;
            this.cboDataPeriod.LabelText = "Kỳ số liệu";
            this.cboDataPeriod.Location = new System.Drawing.Point(394, 6);
            this.cboDataPeriod.Name = "cboDataPeriod";
            this.cboDataPeriod.Size = new System.Drawing.Size(224, 22);
            this.cboDataPeriod.TabIndex = 63;
            this.cboDataPeriod.Text = "Kỳ số liệu";
            this.cboDataPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboDataPeriod_ComboChange);
            // 
            // FrmCA_Finished_Quantity_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 503);
            this.Name = "FrmCA_Finished_Quantity_EditList";
            this.Text = "FrmCA_Finished_Quantity_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Typed view of DataObject, assigned in LoadData and used by the constructors, BindGrid
        /// and FillData.
        /// </summary>
        CA_Finished_Quantity mCA_Finished_Quantity;
        /// <summary>
        /// Period in use; together with mJobClassId and mJobId it forms the parameters passed to
        /// SetParameter.
        /// </summary>
        ReportPeriod mDataPeriod;
        String mJobClassId;
        String mJobId;

        /// <summary>
        /// While false, the next ComboChange only resets it to true, so a selection made by the
        /// handler itself does not reload data.
        /// </summary>
        bool ComboFire = true;

        public FrmCA_Finished_Quantity_EditList()
        {
            InitializeComponent();
        }

        public FrmCA_Finished_Quantity_EditList(GARRERIAMain ftsmain, ReportPeriod dataperiod, string jobclassid, string jobid)
            : base(ftsmain)
        {
            this.mDataPeriod = dataperiod;
            this.mJobClassId = jobclassid;
            this.mJobId = jobid;
            InitializeComponent();

            this.ShowTextFooter = false;
            this.ConfigGrid();
            this.LoadLayout();

            // Edit flags are set after ConfigGrid and LoadLayout; this view is fully read-only.
            this.AllowEdit = false;
            this.AllowNew = false;
            this.AllowDelete = false;
            this.AllowCopy = false;
            this.FillData();

            // Hiding the panel removes the period combo and refresh button, so the period passed
            // in cannot be changed here.
            this.groupBox.Visible = false;

        }

        public FrmCA_Finished_Quantity_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();

            this.ShowTextFooter = false;
            this.ConfigGrid();
            this.LoadLayout();


            ArrayList dataPeriod;

            // COSTING_BY_MONTH must be stored as a bool; it chooses monthly or quarterly periods
            // for the combo.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("COSTING_BY_MONTH"))
            {
                dataPeriod = ReportPeriod.LoadReportPeriodByMonth(this.GARRERIAMain);
            }
            else
            {
                dataPeriod = ReportPeriod.LoadReportPeriodByQuarter(this.GARRERIAMain);
            }
            this.cboDataPeriod.Set(dataPeriod);
            cboDataPeriod.ComboBox.SelectedIndex = 0;

            // The first period becomes the starting one, so the list must hold at least one entry
            // or this index throws.
            this.mDataPeriod = (GARRERIA.Base.Systems.ReportPeriod)dataPeriod[0];

            // Empty job class and job ids are passed as filters for this view.
            this.mJobClassId = string.Empty;
            this.mJobId = string.Empty;

            AllowEdit = true;
            AllowNew = false;
            AllowDelete = false;
            AllowCopy = false;

            // Only the business object's LoadData runs here, not its FillData; FillData is left to
            // the refresh button.
            mCA_Finished_Quantity.SetParameter(this.mDataPeriod, this.mJobClassId, this.mJobId);
            this.mCA_Finished_Quantity.LoadData();
            groupBox.Visible = true;
        }

        public override void BindGrid()
        {

            int decimalQty = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            this.grid.CreateGrid(this.mCA_Finished_Quantity.DataSet, this.mCA_Finished_Quantity.DataTable, this.mCA_Finished_Quantity.TableName);

            this.grid.SetTextColumn(this.mCA_Finished_Quantity.GetFieldInfo("PR_KEY"), false);

            this.grid.SetDateColumn(this.mCA_Finished_Quantity.GetFieldInfo("DAY_START"));
            this.grid.SetDateColumn(this.mCA_Finished_Quantity.GetFieldInfo("DAY_END"));

            this.grid.SetTextColumn(this.mCA_Finished_Quantity.GetFieldInfo("JOB_ID"), false);
            this.grid.SetTextColumn(this.mCA_Finished_Quantity.GetFieldInfo("JOB_NAME"), false);
            this.grid.SetTextColumn(this.mCA_Finished_Quantity.GetFieldInfo("ITEM_ID"), false);
            this.grid.SetTextColumn(this.mCA_Finished_Quantity.GetFieldInfo("ITEM_NAME"), false);


            this.grid.SetNumberColumn(this.mCA_Finished_Quantity.GetFieldInfo("QUANTITY"), decimalQty);
            this.grid.BindData();
        }

        public override void LoadData()
        {
            this.DataObject = new CA_Finished_Quantity(this.GARRERIAMain);
            this.mCA_Finished_Quantity = (CA_Finished_Quantity)this.DataObject;
        }

        private void FillData()
        {
            // Parameters are pushed into the business object before loading so the load uses them,
            // and its FillData runs after the load.
            this.mCA_Finished_Quantity.SetParameter(this.mDataPeriod, this.mJobClassId, this.mJobId);
            this.mCA_Finished_Quantity.LoadData();
            this.mCA_Finished_Quantity.FillData();  
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDicAcc.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicAcc.GetTypeEditDetail(tablename);
        }
        public override void SetTextFooter()
        {
            string columnName = this.grid.CurrentColumnName.ToUpper();
            string Value = this.grid.CurrentCellValue.ToString();

            // Footer text is always cleared, whatever column or cell is current.
            this.grid.SetTextFooter(string.Empty);
            return;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the refresh goes to the exception manager instead of leaving
                // the handler.
                this.FillData();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void cboDataPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (ComboFire)
                {
                    // Pending edits block the switch: the combo is set back to the item whose
                    // DayStart and DayEnd both equal the business object's current period. If no
                    // item matches, the new selection stays but no data is reloaded.
                    if (CheckChanged() == ChangedStatus.IsChanged)
                    {
                        foreach (ReportPeriod reportPeriod in cboDataPeriod.ComboBox.Properties.Items)
                        {
                            if (reportPeriod.DayStart.CompareTo(this.mCA_Finished_Quantity.DataPeriod.DayStart) == 0 && reportPeriod.DayEnd.CompareTo(this.mCA_Finished_Quantity.DataPeriod.DayEnd) == 0)
                            {
                                // Set before SelectedItem changes, so that the ComboChange
                                // expected from this reselection is ignored.
                                ComboFire = false;
                                cboDataPeriod.ComboBox.SelectedItem = reportPeriod;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // With no pending edits, the selected period becomes both the form's and
                        // the business object's period, and data is reloaded through DataObject
                        // without FillData.
                        ReportPeriod dataperiod = (ReportPeriod)cboDataPeriod.ComboBox.SelectedItem;
                        this.mDataPeriod = dataperiod;
                        this.mCA_Finished_Quantity.DataPeriod = dataperiod;
                        this.DataObject.LoadData();

                    }
                }
                else
                {
                    // Swallows the event from the reselection above and re-arms the flag for the
                    // next user change.
                    ComboFire = true;
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is handled here; the flag is re-armed so that a failure
                // does not leave the next change ignored.
                ComboFire = true;
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
