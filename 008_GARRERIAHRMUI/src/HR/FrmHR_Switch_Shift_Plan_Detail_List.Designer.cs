namespace GARRERIA.HRMUI.HR 
{
	public class FrmHr_Switch_Shift_Plan_Detail_List : GARRERIA.Base.Forms.FrmDataList
	{
		private GARRERIA.HRMBusiness.TimeKeeping.Hr_Switch_Shift_Plan_Detail hr_Switch_Shift_Plan_Detail=null;
		private System.ComponentModel.IContainer components = null;
		private GARRERIA.Base.Controls.GARRERIAButton btnComplete;
		private GARRERIA.Base.Controls.GARRERIADateCom dtToDate_GARRERIADateCom;
		private GARRERIA.Base.Controls.GARRERIADateCom dtFromDate_GARRERIADateCom;
		private GARRERIA.Base.Controls.GARRERIASingleComboCom cboPeriod_GARRERIASingleComboCom;
		private System.DateTime reportOptionTwo = System.DateTime.Today;
        private System.DateTime reportPeriodDate = System.DateTime.Today;
        private string strId = string.Empty;
		#region -- PUBLIC --
		public FrmHr_Switch_Shift_Plan_Detail_List()
		{
			InitializeComponent();
		}
		public FrmHr_Switch_Shift_Plan_Detail_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Phân ca theo ngày")
		{
			InitializeComponent( );
			BindGrid( );
			LoadPeriod(this.reportOptionTwo, this.reportPeriodDate);
			LoadData( );
			ConfigGrid( );
			LoadLayout( );
		}
		public FrmHr_Switch_Shift_Plan_Detail_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain,string id)
            : base(ftsmain, "Phân ca theo ngày")
		{
            this.strId = id;
			InitializeComponent();
			this.Name = this.Name + "(Chi tiết)";
			BindGrid();
            LoadData();
			ConfigGrid();
			LoadLayout();
		}
		#endregion
		#region -- LOAD DATA --
		public override void LoadData()
		{
			if (this.hr_Switch_Shift_Plan_Detail == null)
			{
                this.DataObject = new GARRERIA.HRMBusiness.TimeKeeping.Hr_Switch_Shift_Plan_Detail(base.GARRERIAMain, GARRERIA.Base.Forms.FrmDataList.IsClient);
				this.hr_Switch_Shift_Plan_Detail = (GARRERIA.HRMBusiness.TimeKeeping.Hr_Switch_Shift_Plan_Detail)this.DataObject;
			}
			else
			{
				this.hr_Switch_Shift_Plan_Detail.Day_Start = System.Convert.ToDateTime(this.reportOptionTwo);
				this.hr_Switch_Shift_Plan_Detail.Day_End = System.Convert.ToDateTime(this.reportPeriodDate);
                if (!string.IsNullOrEmpty(this.strId))
                {
                    this.hr_Switch_Shift_Plan_Detail.Fr_Key = this.strId;
                }
				this.hr_Switch_Shift_Plan_Detail.LoadData();
			}
		}
		#endregion
		#region -- BIND GRID --
		public override void BindGrid()
		{
			this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Key"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Emp_Id"), true, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Emp_Name"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("CodeDivision"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Division_Name"), false, false);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Plan_Date"), "", "");
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Title_Id"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Title_Name"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("CodeExtraShift_From"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("FrShiftName"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("CodeExtraShift_To"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ToShiftName"), false, false);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Fr_Time_Int1"), "", "");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Fr_Time_Int1_End"), "", "");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Fr_Time_Int2"), "", "");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Fr_Time_Int2_End"), "", "");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Fr_Start_Day"), "", "");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Fr_End_Day"), "", "");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Fr_Time_Out1"), "", "");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Fr_Time_Out1_End"), "", "");
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("WDName"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Remark"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Fr_Time_Int1_Duration"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Fr_Time_Int1_End_Duration"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Fr_Time_Int2_Duration"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Fr_Time_Int2_End_Duration"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Fr_Start_Day_Duration"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Fr_End_Day_Duration"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Fr_Time_Out1_Duration"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Fr_Time_Out1_End_Duration"), false, false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Hrs_Perday_Fr"), false, false);
			this.grid.BindData();
		}
		#endregion
		#region -- OTHER FUNCTION --
		private void LoadPeriod(System.DateTime fromDate,System.DateTime toDate)
		{
			System.Collections.ArrayList periodArray = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriod(base.GARRERIAMain, false);
			this.cboPeriod_GARRERIASingleComboCom.Set(periodArray);
            this.cboPeriod_GARRERIASingleComboCom.ComboBox.SelectedIndex=0;
			for (int i = 0; i < this.cboPeriod_GARRERIASingleComboCom.ComboBox.Properties.Items.Count; i++)
			{
				GARRERIA.Base.Systems.ReportPeriod period = (GARRERIA.Base.Systems.ReportPeriod)this.cboPeriod_GARRERIASingleComboCom.ComboBox.Properties.Items[i];
				if (period.DayStart==fromDate)
				{
					if(period.DayEnd==toDate)
                    {
                        this.cboPeriod_GARRERIASingleComboCom.ComboBox.SelectedIndex=i;
                        break;
                    }                    
				}					
			}
            this.dtFromDate_GARRERIADateCom.DateTime.EditValue = System.Convert.ToDateTime(fromDate);
            this.dtToDate_GARRERIADateCom.DateTime.EditValue = System.Convert.ToDateTime(toDate);
		}
		private void cboPeriod_GARRERIASingleComboCom_ComboChange(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs comboChangedEventArgs)
		{
			try
			{
                GARRERIA.Base.Systems.ReportPeriod period = (GARRERIA.Base.Systems.ReportPeriod)this.cboPeriod_GARRERIASingleComboCom.ComboBox.SelectedItem;
                this.reportOptionTwo = period.DayStart;
                this.reportPeriodDate = period.DayEnd;
				this.dtFromDate_GARRERIADateCom.DateTime.EditValue = System.Convert.ToDateTime(this.reportOptionTwo);
				this.dtToDate_GARRERIADateCom.DateTime.EditValue = System.Convert.ToDateTime(this.reportPeriodDate);
			}
			catch (GARRERIA.Base.Systems.GARRERIAException exception)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(exception);
			}
		}
		private void DataAction()
		{
			try
			{
				this.hr_Switch_Shift_Plan_Detail.Day_Start = System.Convert.ToDateTime(this.dtFromDate_GARRERIADateCom.DateTime.EditValue);
				this.hr_Switch_Shift_Plan_Detail.Day_End = System.Convert.ToDateTime(this.dtToDate_GARRERIADateCom.DateTime.EditValue);
				this.hr_Switch_Shift_Plan_Detail.LoadData();					
			}
			catch (System.Exception exception)
			{
				base.GARRERIAMain.ExceptionManager.BackgroundProcessException(exception);
			}
		}
		private void btnComplete_Click(object sender, System.EventArgs e)
		{
			this.reportOptionTwo = System.Convert.ToDateTime(this.dtFromDate_GARRERIADateCom.DateTime.EditValue);
			this.reportPeriodDate= System.Convert.ToDateTime(this.dtToDate_GARRERIADateCom.DateTime.EditValue);
			DataAction();
		}
		#endregion
		#region -- Clean up any resources being used. --
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region -- Component Designer generated code --
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Switch_Shift_Plan_Detail_List));
            this.btnComplete = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dtToDate_GARRERIADateCom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dtFromDate_GARRERIADateCom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboPeriod_GARRERIASingleComboCom = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1010, 39);            
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(0, 100);
            this.palMain.Size = new System.Drawing.Size(1010, 385);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1010, 5);            
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Controls.Add(this.btnComplete);
            this.palBottom.Controls.Add(this.dtToDate_GARRERIADateCom);
            this.palBottom.Controls.Add(this.dtFromDate_GARRERIADateCom);
            this.palBottom.Controls.Add(this.cboPeriod_GARRERIASingleComboCom);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.palBottom.Location = new System.Drawing.Point(0, 39);
            this.palBottom.Size = new System.Drawing.Size(1010, 61);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(1012, 39);
            this.palRight.Size = new System.Drawing.Size(10, 446);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(1002, 39);
            this.splitRight.Size = new System.Drawing.Size(10, 446);
            // 
            // btnComplete
            // 
            this.btnComplete.HelpText = "";
            this.btnComplete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ABC_16x16")));
            this.btnComplete.Location = new System.Drawing.Point(591, 31);
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new System.Drawing.Size(170, 25);
            this.btnComplete.TabIndex = 128;
            this.btnComplete.Text = "Thực hiện";
            this.btnComplete.Click += new System.EventHandler(btnComplete_Click);
            // 
            // dtToDate_GARRERIADateCom
            // 
            this.dtToDate_GARRERIADateCom.BackColor = System.Drawing.Color.Transparent;
            this.dtToDate_GARRERIADateCom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtToDate_GARRERIADateCom.HelpText = "";
            this.dtToDate_GARRERIADateCom.IsChanged = false;
            this.dtToDate_GARRERIADateCom.LabelLength = 60;
            this.dtToDate_GARRERIADateCom.LabelText = "Đến ngày";
            this.dtToDate_GARRERIADateCom.Location = new System.Drawing.Point(396, 32);
            this.dtToDate_GARRERIADateCom.Name = "dtToDate_GARRERIADateCom";
            this.dtToDate_GARRERIADateCom.Size = new System.Drawing.Size(165, 19);
            this.dtToDate_GARRERIADateCom.TabIndex = 131;
            this.dtToDate_GARRERIADateCom.Text = "Đến ngày";
            // 
            // dtFromDate_GARRERIADateCom
            // 
            this.dtFromDate_GARRERIADateCom.BackColor = System.Drawing.Color.Transparent;
            this.dtFromDate_GARRERIADateCom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtFromDate_GARRERIADateCom.HelpText = "";
            this.dtFromDate_GARRERIADateCom.IsChanged = false;
            this.dtFromDate_GARRERIADateCom.LabelLength = 60;
            this.dtFromDate_GARRERIADateCom.LabelText = "Từ ngày";
            this.dtFromDate_GARRERIADateCom.Location = new System.Drawing.Point(248, 32);
            this.dtFromDate_GARRERIADateCom.Name = "dtFromDate_GARRERIADateCom";
            this.dtFromDate_GARRERIADateCom.Size = new System.Drawing.Size(145, 19);
            this.dtFromDate_GARRERIADateCom.TabIndex = 130;
            this.dtFromDate_GARRERIADateCom.Text = "Từ ngày";
            // 
            // cboPeriod_GARRERIASingleComboCom
            // 
            this.cboPeriod_GARRERIASingleComboCom.BackColor = System.Drawing.Color.Transparent;
            this.cboPeriod_GARRERIASingleComboCom.Font = new System.Drawing.Font("Times New Roman", 10.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPeriod_GARRERIASingleComboCom.HelpText = "";
            this.cboPeriod_GARRERIASingleComboCom.LabelLength = 55;
            this.cboPeriod_GARRERIASingleComboCom.LabelText = "Kỳ";
            this.cboPeriod_GARRERIASingleComboCom.Location = new System.Drawing.Point(8, 32);
            this.cboPeriod_GARRERIASingleComboCom.Name = "cboPeriod_GARRERIASingleComboCom";
            this.cboPeriod_GARRERIASingleComboCom.Size = new System.Drawing.Size(195, 23);
            this.cboPeriod_GARRERIASingleComboCom.TabIndex = 129;
            this.cboPeriod_GARRERIASingleComboCom.Text = "Kỳ";
            this.cboPeriod_GARRERIASingleComboCom.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboPeriod_GARRERIASingleComboCom_ComboChange);
            // 
            // FrmHr_Switch_Shift_Plan_Detail_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1010, 501);
            this.Name = "FrmHr_Switch_Shift_Plan_Detail_List";
            this.Text = "Phân ca theo ngày";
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
