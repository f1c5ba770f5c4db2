/*
 * Lists insurance periods in a grid and filters them by a date range. The constructor stores the
 * range it is given, then fills the period combo, loads the data object, builds the grid columns
 * and applies the layout, in that order. Picking a period in the combo copies its start and end
 * days into the two date editors. Pressing View reads those editors back into the data object and
 * reloads it. A new record is only opened when the data object's closed-period check passes;
 * editing opens a separate detail form.
 */
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.SI;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BS = GARRERIA.Base;
using BB = GARRERIA.Base.Business;
using BS_U = GARRERIA.Base.Utilities;
using BS_C = GARRERIA.Base.Controls;
using BS_Sys = GARRERIA.Base.Systems;
using BS_St = GARRERIA.Base.Structures;

namespace GARRERIA.HRMUI.SI
{
	public class  FrmHrm_Si_Ins_Period_List:FrmDataList
	{
	
		#region Khai báo biến
		/// <summary>
		/// Created by the first LoadData call and shared as DataObject, so later calls reload the
		/// same instance instead of replacing it.
		/// </summary>
		Si_Ins_Period  dsi_ins_period = null;
		private IContainer components;
		GARRERIASingleComboCom cbo_period;
		GARRERIADateCom dea_day_start;
		GARRERIADateCom dea_day_end;
		GARRERIAButton ftsb_view=null;
		/// <summary>
		/// Start and end of the current range, set from the constructor arguments and again
		/// whenever a combo period is chosen.
		/// </summary>
		DateTime reportOptionTwo=DateTime.Today;
		DateTime reportPeriodDate=DateTime.Today;
		#endregion

		#region Hàm tạo
		public FrmHrm_Si_Ins_Period_List()
		{
			InitializeComponent();
		}
        /// <summary>
        /// Hàm tạo form
        /// </summary>
        /// <param name="ftsmain">Dữ liệu ftsmain truyền vào</param>
        public FrmHrm_Si_Ins_Period_List(BS_Sys.GARRERIAMain ftsmain,DateTime day_start, DateTime day_end)
			:base(ftsmain,"Cate_Loan_List")
		{
            reportOptionTwo = day_start;
            reportPeriodDate = day_end;
            InitializeComponent();
            // The combo is filled before LoadData, and LoadData must run before BindGrid because
            // BindGrid reads DataObject's DataSet and tables.
            LoadReportPeriod(day_start, day_end);
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();
		}
		#endregion

		#region Các hàm khởi tạo
		public override void LoadData()
        {
            // First call only creates the data object and does not assign Day_Start or Day_End
            // here. Every later call pushes the two stored range fields into it and reloads.
            if (dsi_ins_period==null)
            {
                DataObject = new Si_Ins_Period(GARRERIAMain, true);
                dsi_ins_period = (Si_Ins_Period)DataObject;
            }
            else
            {

                dsi_ins_period.Day_Start = reportOptionTwo;
                dsi_ins_period.Day_End = reportPeriodDate;
                dsi_ins_period.LoadData();
            }
        }

         public void BindGrid()
        {
            // The grid is created from the data object's own DataSet before any column is set up.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("ins_period_name"),IsReadOnly:false,IsFixed:true);
            grid.SetTextColumn(DataObject.GetFieldInfo("note"), IsReadOnly: false, IsFixed:false);
            grid.SetTextColumn(DataObject.GetFieldInfo("create_user_name"), IsReadOnly: false, IsFixed: false);
            grid.SetDateColumn(DataObject.GetFieldInfo("period_start_date"));
            grid.SetDateColumn(DataObject.GetFieldInfo("period_end_date"));
            grid.SetDateColumn(DataObject.GetFieldInfo("payment_date"));
            grid.SetTextColumn(DataObject.GetFieldInfo("period_type_name"), IsReadOnly: false, IsFixed: false);
            grid.SetTextColumn(DataObject.GetFieldInfo("item_no"), IsReadOnly: false, IsFixed: false);
            grid.SetTextColumn(DataObject.GetFieldInfo("do_name"), IsReadOnly: false, IsFixed: false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("is_closed"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("employee_count"), 0);
            // The lookup for do_id comes from the "do_id" table in the same DataSet, shows do_name
            // only and is marked required.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("do_id"), DataObject.DataSet.Tables["do_id"],"do_id","do_name",ComboComType.NameOnly,IsRequired:true);
                     
            // Columns are configured first and data is bound last.
            grid.BindData();
        }

         public override void NewRecord()
        {
            string Message = string.Empty;
            // The base new-record flow runs only when this check returns true. When it returns
            // false, the message it filled in is shown instead.
            if (dsi_ins_period.Check_Ins_Period_Is_Closed(out Message))
            {
                base.NewRecord();
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(Message);
            }

        }

         public override void LoadLayout(BS_Sys.GARRERIAMain ftsmain)
         {
             base.LoadLayout(ftsmain);
             // After the base layout loads, the edit-list toolbar item is always hidden.
             toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
         }
         public override void GetfrmDataEditDetail(bool isnew, object id)
         {
             //frm Panel detail
             frmDataEditDetail = new FrmHrm_Si_Ins_Period_Detail(GARRERIAMain, this, isnew, false, id, this.Condition);
         }

		#endregion

         #region Event


         /// <summary>
         ///  Nạp danh sách kỳ báo cáo vào combo kỳ và chọn kỳ cuối cùng
         /// </summary>
         private void LoadReportPeriod(DateTime day_start, DateTime day_end)
         {
             ArrayList al = BS_Sys.ReportPeriod.LoadReportPeriod(GARRERIAMain);
             cbo_period.Set(al);
             // Selects the last period in the list.
             cbo_period.ComboBox.SelectedIndex = al.Count - 1;
            
         }

         /// <summary>
         /// Xử lý nút tìm kiếm
         /// </summary>
         private void ftsbView_Click(object sender, EventArgs e)
         {
             try
             {
                 // Uses the values shown in the editors, not the stored range fields, so dates
                 // typed by hand take effect. Convert.ToDateTime turns a null value into
                 // DateTime.MinValue.
                 dsi_ins_period.Day_Start = Convert.ToDateTime(dea_day_start.DateTime.EditValue);
                 dsi_ins_period.Day_End = Convert.ToDateTime(dea_day_end.DateTime.EditValue);
                 dsi_ins_period.LoadData();
                
             }
             catch (BS_Sys.GARRERIAException fe)
             {
                 GARRERIAMain.ExceptionManager.ProcessException(fe);
             }

         }
         /// <summary>
         /// Xử lý combo
         /// </summary>
         private void cbo_period_ComboChange(object sender, ComboChangedEventArgs e)
         {
             try
             {
                 // Items in the combo are the ReportPeriod objects loaded by LoadReportPeriod.
                 BS_Sys.ReportPeriod rp = (BS_Sys.ReportPeriod)cbo_period.ComboBox.SelectedItem;

                 reportOptionTwo = rp.DayStart;
                 reportPeriodDate = rp.DayEnd;
                 // Only the editors and the stored range change here. The grid is not reloaded
                 // until View is pressed.
                 dea_day_start.DateTime.EditValue = reportOptionTwo;
                 dea_day_end.DateTime.EditValue = reportPeriodDate;
                
             }
             catch (BS_Sys.GARRERIAException fe)
             {

                 GARRERIAMain.ExceptionManager.ProcessException(fe);
             }

         }

         #endregion
         #region Hàm chạy khi kết thúc form
         /// <summary> 
         /// Clean up any resources being used.
         /// </summary>
         protected override void Dispose( bool disposing )
         {
             // Container components are released only on an explicit dispose; the base class
             // always runs afterwards.
             if( disposing )
             {
                 if(components != null)
                 {
                     components.Dispose();
                 }
             }
             base.Dispose( disposing );
         }
         #endregion
         #region Component designer generated code
         /// <summary>
         /// Required method for Designer support - do not modify
         /// the contents of this method with the code editor.
         /// </summary>
         private void InitializeComponent()
         {
             System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHrm_Si_Ins_Period_List));
             this.cbo_period = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
             this.dea_day_start = new GARRERIA.Base.Controls.GARRERIADateCom();
             this.dea_day_end = new GARRERIA.Base.Controls.GARRERIADateCom();
             this.ftsb_view = new GARRERIA.Base.Controls.GARRERIAButton();
             ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
             this.palMain.SuspendLayout();
             ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
             this.palBottom.SuspendLayout();
             ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
             this.SuspendLayout();
             // 
             // toolbar
             // 
             this.toolbar.Size = new System.Drawing.Size(875, 31);
             // 
             // palMain
             // 
             this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
             this.palMain.Appearance.Options.UseBackColor = true;
             this.palMain.Location = new System.Drawing.Point(0, 159);
             this.palMain.Size = new System.Drawing.Size(875, 108);
             // 
             // split
             // 
             this.split.Size = new System.Drawing.Size(875, 7);
             // 
             // palBottom
             // 
             this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
             this.palBottom.Appearance.Options.UseBackColor = true;
             this.palBottom.Controls.Add(this.cbo_period);
             this.palBottom.Controls.Add(this.dea_day_start);
             this.palBottom.Controls.Add(this.dea_day_end);
             this.palBottom.Controls.Add(this.ftsb_view);
             this.palBottom.Dock = System.Windows.Forms.DockStyle.Top;
             this.palBottom.Location = new System.Drawing.Point(0, 31);
             this.palBottom.Size = new System.Drawing.Size(875, 128);
             // 
             // palRight
             // 
             this.palRight.Location = new System.Drawing.Point(875, 159);
             this.palRight.Size = new System.Drawing.Size(0, 108);
             // 
             // splitRight
             // 
             this.splitRight.Location = new System.Drawing.Point(875, 159);
             this.splitRight.Size = new System.Drawing.Size(8, 108);
             // 
             // cbo_period
             // 
             this.cbo_period.BackColor = System.Drawing.Color.Transparent;
             this.cbo_period.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
             this.cbo_period.HelpText = "";
             this.cbo_period.LabelText = "Kỳ";
             this.cbo_period.Location = new System.Drawing.Point(12, 4);
             this.cbo_period.Name = "cbo_period";
             this.cbo_period.Size = new System.Drawing.Size(324, 21);
             this.cbo_period.TabIndex = 9;
             this.cbo_period.Text = "Kỳ";
             this.cbo_period.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cbo_period_ComboChange);
             // 
             // dea_day_start
             // 
             this.dea_day_start.BackColor = System.Drawing.Color.Transparent;
             this.dea_day_start.HelpText = "";
             this.dea_day_start.IsChanged = false;
             this.dea_day_start.LabelLength = 84;
             this.dea_day_start.LabelText = "Trong khoảng:";
             this.dea_day_start.Location = new System.Drawing.Point(12, 27);
             this.dea_day_start.Name = "dea_day_start";
             this.dea_day_start.Size = new System.Drawing.Size(175, 21);
             this.dea_day_start.TabIndex = 11;
             this.dea_day_start.Text = "Trong khoảng:";
             // 
             // dea_day_end
             // 
             this.dea_day_end.BackColor = System.Drawing.Color.Transparent;
             this.dea_day_end.HelpText = "";
             this.dea_day_end.IsChanged = false;
             this.dea_day_end.LabelLength = 12;
             this.dea_day_end.LabelText = "-";
             this.dea_day_end.Location = new System.Drawing.Point(193, 27);
             this.dea_day_end.Name = "dea_day_end";
             this.dea_day_end.Size = new System.Drawing.Size(112, 21);
             this.dea_day_end.TabIndex = 12;
             this.dea_day_end.Text = "-";
             // 
             // ftsb_view
             // 
             this.ftsb_view.HelpText = "";
             ((DevExpress.XtraEditors.SimpleButton)(this.ftsb_view)).Image = ((System.Drawing.Image)(resources.GetObject("ftsb_view.Image")));
             this.ftsb_view.Location = new System.Drawing.Point(10, 54);
             this.ftsb_view.Name = "ftsb_view";
             this.ftsb_view.Size = new System.Drawing.Size(130, 25);
             this.ftsb_view.TabIndex = 14;
             this.ftsb_view.Text = "Xem";
             ((DevExpress.XtraEditors.BaseControl)(this.ftsb_view)).ToolTip = "Xem";
             this.ftsb_view.Click += new System.EventHandler(this.ftsbView_Click);
             // 
             // FrmHrm_Si_Ins_Period_List
             // 
             this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
             this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
             this.ClientSize = new System.Drawing.Size(875, 267);
             this.Name = "FrmHrm_Si_Ins_Period_List";
             this.Text = "Danh sách kỳ bảo hiểm";
             ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
             this.palMain.ResumeLayout(false);
             ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
             this.palBottom.ResumeLayout(false);
             ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
             this.ResumeLayout(false);

		}
		#endregion

    }
}
