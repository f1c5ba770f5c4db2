/*
 * Shows and edits Hr_Sg_Inyear records in a grid, filtered by a date range that is either picked
 * from a report-period combo or typed into two date controls. The range is held in two fields:
 * reportOptionTwo is the start and reportPeriodDate is the end. The combo handler, the View button
 * and the date controls keep these fields in step. The first LoadData call only creates the
 * business object, while later calls and ReloadData push the range into it and reload. BindGrid
 * turns the object's tables into grid columns, and the save overrides copy its IsUpdate flag out
 * to callers.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Tools;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using System.Data;
using System.Resources;
using GARRERIA.HRMUI.Systems;
using Resources;
namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmHr_Sg_Inyear_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Same instance as DataObject, cast to its concrete type. It is null until the first
        /// LoadData call, and ReloadData, UpdateRecord and UpdateAndClose all dereference it.
        /// </summary>
        GARRERIA.HRMBusiness.TimeKeeping.Hr_Sg_Inyear objUpdate = null;
        /// <summary>
        /// Copied from objUpdate.IsUpdate after each save override, so the code that opened the
        /// form can read it.
        /// </summary>
        public bool IsUpdate;
        public FrmHr_Sg_Inyear_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Starts with today as both ends of the range. Unlike the ranged constructor, it writes no
        /// dates into the controls and calls no LoadData itself.
        /// </summary>
        public FrmHr_Sg_Inyear_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            reportOptionTwo = DateTime.Today;
            reportPeriodDate=DateTime.Today;
            this.InitializeComponent();
            this.ShowTextFooter = IntConstants.ReadInt(241952) != 0;
            DataCbo(reportOptionTwo,reportPeriodDate);
            this.ConfigGrid();
            this.LoadLayout();
        }
        public FrmHr_Sg_Inyear_EditList(GARRERIAMain ftsmain, DateTime dayStart, DateTime dayEnd)
            : base(ftsmain)
        {
            reportOptionTwo = DateTime.Today;
            reportPeriodDate=DateTime.Today;
            reportOptionTwo= dayStart;
            reportPeriodDate=dayEnd;
            this.InitializeComponent();
            this.DataCbo(reportOptionTwo,reportPeriodDate);
            // cboPeriodReport_ComboChange overwrites both fields, so they are set again after
            // DataCbo. This keeps the caller's range should selecting the combo item have raised
            // that handler.
            reportOptionTwo = dayStart;
            reportPeriodDate = dayEnd;
            txtdate1.DateTime.EditValue = reportOptionTwo;
            txtdate2.DateTime.EditValue = reportPeriodDate;
            this.ShowTextFooter = IntConstants.ReadInt(241956) != 0;
            this.ConfigGrid();
            this.LoadLayout();
            // Runs after ConfigGrid and LoadLayout. What it does depends on whether objUpdate
            // already exists, as described in LoadData.
            LoadData();
        }
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable,
                    DataObject.TableName);


            // The acc_id and employ_id cells store ids but display acc_name and employ_fullname,
            // looked up in tables carried by the same DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("acc_id"),
                DataObject.DataSet.Tables["tblHr_Sg_Year_Acc_Type"],
                "acc_name", "acc_id", ComboComType.NameOnly, IntConstants.ReadInt(241724) != 0);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo("employ_id"),
                DataObject.DataSet.Tables["tblHr_Employee_Info"],
                "employ_fullname", "employ_id", ComboComType.NameOnly, IntConstants.ReadInt(241732) != 0);

            grid.SetTextColumn(DataObject.GetFieldInfo("Year_number"), IntConstants.ReadInt(241736) != 0, IntConstants.ReadInt(241740) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("Recruitment_date"), "", "");
            grid.SetCheckColumn(DataObject.GetFieldInfo("inyear_type"));

            grid.BindData();
        }

        public override void LoadData()
        {
            // On the first call this only creates the business object and links objUpdate to it,
            // without setting dates or loading. Later calls send the stored range, reload, and
            // show that range in the date controls.
            if (objUpdate == null)
            {
                DataObject = new HRMBusiness.TimeKeeping.Hr_Sg_Inyear(GARRERIAMain);
                objUpdate = (GARRERIA.HRMBusiness.TimeKeeping.Hr_Sg_Inyear)DataObject;
            }
            else
            {
                objUpdate.Start_day = System.Convert.ToDateTime(reportOptionTwo);
                objUpdate.End_day = System.Convert.ToDateTime(reportPeriodDate);
                objUpdate.LoadData();
                txtdate1.DateTime.EditValue = reportOptionTwo;
                txtdate2.DateTime.EditValue = reportPeriodDate;
            }
        }
        private void DataCbo(DateTime _DateStart, DateTime _DateEnd)
        {
            ArrayList arrReportPeriod = ReportPeriod.LoadReportPeriod(GARRERIAMain);
            cboPeriodReport.Set(arrReportPeriod);
            // The selected index comes from a configured constant, not from the dates passed in.
            this.cboPeriodReport.ComboBox.SelectedIndex = IntConstants.ReadInt(241744);
        }
        /// <summary>
        /// Copies the chosen period's DayStart and DayEnd into the range fields and date controls
        /// but loads nothing, so the grid only changes when View is clicked. Only GARRERIAException
        /// is routed to the exception manager here.
        /// </summary>
        private void cboPeriodReport_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod DateGARRERIA = (ReportPeriod)cboPeriodReport.ComboBox.SelectedItem;
                reportOptionTwo = DateGARRERIA.DayStart;
                reportPeriodDate = DateGARRERIA.DayEnd;
                txtdate1.DateTime.EditValue = reportOptionTwo;
                txtdate2.DateTime.EditValue = reportPeriodDate;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void ReloadData()
        {
            try
            {
                // Reads the date controls rather than the fields, so a hand-edited date is used.
                // Any exception is reported as a background exception instead of being rethrown.
                objUpdate.Start_day = System.Convert.ToDateTime(txtdate1.DateTime.EditValue);
                objUpdate.End_day = System.Convert.ToDateTime(txtdate2.DateTime.EditValue);
                objUpdate.LoadData();
                this.grid.BindData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
        /// <summary>
        /// Tra ve frm danh muc
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Tra ve form nhap danh muc
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Cap nhat mot record dang hien tai
        /// </summary>
        public override void UpdateRecord()
        {
            // IsUpdate is read after base.UpdateRecord so that it reflects the save just run.
            base.UpdateRecord();
            IsUpdate = objUpdate.IsUpdate;
        }
        /// <summary>
        /// Cap nhat du lieu
        /// </summary>
        public override void UpdateAndClose()
        {
            base.UpdateAndClose();
            IsUpdate = objUpdate.IsUpdate;
        }
        private void IbtnView_Click(object sender, EventArgs e)
        {
            // Syncing the fields first means a later LoadData call reloads the same range that
            // ReloadData uses here.
            reportOptionTwo = System.Convert.ToDateTime(txtdate1.DateTime.EditValue);
            reportPeriodDate = System.Convert.ToDateTime(txtdate2.DateTime.EditValue);
            ReloadData();
        }


        #region Designer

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
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// End of the date range; reportOptionTwo below holds the start.
        /// </summary>
        private DateTime reportPeriodDate = DateTime.Today;

        private DateTime reportOptionTwo = DateTime.Today;
        private GARRERIAButton IbtnView;
        private GARRERIADateCom txtdate2;

        private GARRERIADateCom txtdate1;
        private GARRERIASingleComboCom cboPeriodReport;

        #region Windows Form Designer generated code
        /// <summary>
        /// The period combo, both date controls and the View button sit in groupTop above the grid.
        /// The combo and the button are wired to the two event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Sg_Inyear_EditList));
            this.IbtnView = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtdate2 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtdate1 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboPeriodReport = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 38);
            this.groupGrid.Size = new System.Drawing.Size(843, 391);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(7, 223);
            this.groupBox.Size = new System.Drawing.Size(454, 173);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(843, 10);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.IbtnView);
            this.groupTop.Controls.Add(this.txtdate2);
            this.groupTop.Controls.Add(this.txtdate1);
            this.groupTop.Controls.Add(this.cboPeriodReport);
            this.groupTop.Size = new System.Drawing.Size(843, 40);
            // 
            // IbtnView
            // 
            this.IbtnView.HelpText = "";
            this.IbtnView.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("IbtnView.ImageOptions.Image")));
            this.IbtnView.Location = new System.Drawing.Point(790, 5);
            this.IbtnView.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(241804));
            this.IbtnView.Name = "IbtnView";
            this.IbtnView.Size = new System.Drawing.Size(35, 26);
            this.IbtnView.TabIndex = 3;
            this.IbtnView.Text = "Xem";
            this.IbtnView.Click += new System.EventHandler(this.IbtnView_Click);
            // 
            // txtdate2
            // 
            this.txtdate2.BackColor = System.Drawing.Color.Transparent;
            this.txtdate2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtdate2.HelpText = "";
            this.txtdate2.IsChanged = false;
            this.txtdate2.LabelText = "Đến:";
            this.txtdate2.Location = new System.Drawing.Point(417, 5);
            this.txtdate2.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(241832));
            this.txtdate2.Name = "txtdate2";
            this.txtdate2.Size = new System.Drawing.Size(135, 26);
            this.txtdate2.TabIndex = 2;
            this.txtdate2.Text = "Đến:";
            // 
            // txtdate1
            // 
            this.txtdate1.BackColor = System.Drawing.Color.Transparent;
            this.txtdate1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtdate1.HelpText = "";
            this.txtdate1.IsChanged = false;
            this.txtdate1.LabelText = "Từ:";
            this.txtdate1.Location = new System.Drawing.Point(281, 5);
            this.txtdate1.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(241860));
            this.txtdate1.Name = "txtdate1";
            this.txtdate1.Size = new System.Drawing.Size(135, 26);
            this.txtdate1.TabIndex = 1;
            this.txtdate1.Text = "Từ:";
            // 
            // cboPeriodReport
            // 
            this.cboPeriodReport.BackColor = System.Drawing.Color.Transparent;
            this.cboPeriodReport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPeriodReport.HelpText = "";
            this.cboPeriodReport.LabelLength = 101;
            this.cboPeriodReport.LabelText = "Kỳ";
            this.cboPeriodReport.Location = new System.Drawing.Point(38, 6);
            this.cboPeriodReport.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(241904));
            this.cboPeriodReport.Name = "cboPeriodReport";
            this.cboPeriodReport.Size = new System.Drawing.Size(238, 24);
            this.cboPeriodReport.TabIndex = 0;
            this.cboPeriodReport.Text = "Kỳ";
            this.cboPeriodReport.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboPeriodReport_ComboChange);
            // 
            // FrmHr_Sg_Inyear_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 461);
            this.Name = "FrmHr_Sg_Inyear_EditList";
            this.Text = "TKeeping  ";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        #endregion
    }


}
