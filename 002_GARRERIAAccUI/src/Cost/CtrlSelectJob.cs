/*
 * A user control that collects the settings for a cost calculation: a data period, either a job
 * class or a single job, the costing method, and whether products are costed by phase. The
 * constructor builds the controls, fills the period and job lists, then runs the mode handler once
 * so the enabled state matches the default selection. The public properties read the current
 * choices straight from the controls. Whichever of the job class or job is not chosen has its
 * value cleared, so its property returns an empty string.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Systems;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.AccUI.Cost
{
	public class CtrlSelectJob : GARRERIAUserControl
	{
		private IContainer components = null;

		private GARRERIAGroupBox groupMain;

		private GARRERIAShadowPanel groupJob;

		private GARRERIASingleComboCom cboPeriod;

		private GARRERIARadioButton rdoByJobClass;

		private GARRERIAComboCom cboJob_Class_Id;

		private GARRERIARadioButton rdoByJob;

		private GARRERIAComboCom cboJob_Id;

		private GARRERIAGroupBox groupPhase;

		private GARRERIARadioButton rdoByPhase;

		private GARRERIARadioButton rdoNoByPhase;

		private GARRERIAGroupBox groupMethod;

		private GARRERIARadioButton rdoSimpleMethod;

		private GARRERIARadioButton rdoRatioMethod;

		public string Job_Class_Id
		{
			// Returns an empty string when no value is set, and also when the mode handler has
			// cleared the combo to "" because single-job mode is chosen.
			get
			{
				if (cboJob_Class_Id.ComboBox.EditValue != null)
				{
					return cboJob_Class_Id.ComboBox.EditValue.ToString();
				}
				return string.Empty;
			}
		}

		public string Job_Id
		{
			get
			{
				if (cboJob_Id.ComboBox.EditValue != null)
				{
					return cboJob_Id.ComboBox.EditValue.ToString();
				}
				return string.Empty;
			}
		}

		public GARRERIA.AccBusiness.Cost.ProductCostMethod GetProductCostMethod
		{
			// Any state other than the simple option being checked, including neither option
			// checked, yields Ratio.
			get
			{
				if (rdoSimpleMethod.Checked)
				{
					return GARRERIA.AccBusiness.Cost.ProductCostMethod.Simple;
				}
				return GARRERIA.AccBusiness.Cost.ProductCostMethod.Ratio;
			}
		}

		public bool IsByPhase
		{
			get
			{
				return rdoByPhase.Checked;
			}
		}

		public ReportPeriod DataPeriod
		{
			get
			{
				// Casts the selected item from the list that LoadItems fills, where the first
				// period is preselected.
				return (ReportPeriod)cboPeriod.ComboBox.SelectedItem;
			}
		}

		public CtrlSelectJob(GARRERIAMain ftsmain)
			: base(ftsmain)
		{
			InitializeComponent();
			LoadLayout(base.GARRERIAMain);
			LoadItems();
			// Passing nulls runs the handler directly, because the radio button's default check
			// happens before the event is wired.
			rdoByJobClass_CheckedChanged(null, null);
			FlowLayout flowLayout = new FlowLayout();
			flowLayout.ContainerControl = groupMain;
			flowLayout.TopMargin = 40;
			flowLayout.BottomMargin = 3;
			flowLayout.VGap = 20;
			flowLayout.HGap = 20;
			flowLayout.AutoLayout = true;
			flowLayout.Alignment = FlowAlignment.Left;
		}

		public void LoadItems()
		{
			ArrayList items = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriod(base.GARRERIAMain, false);
			cboPeriod.Set(items);
			cboPeriod.ComboBox.SelectedIndex = 0;
			DataSet jobDataSet = new DataSet();
			// Both tables go into one DataSet, and only rows with ACTIVE=1 are loaded.
			base.GARRERIAMain.TableManager.LoadTableByFilter(jobDataSet, "DM_JOB", "ACTIVE=1");
			base.GARRERIAMain.TableManager.LoadTableByFilter(jobDataSet, "DM_JOB_CLASS", "ACTIVE=1");
			cboJob_Id.Set(base.GARRERIAMain, "DM_JOB", jobDataSet, "JOB_ID", "JOB_NAME", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
			cboJob_Class_Id.Set(base.GARRERIAMain, "DM_JOB_CLASS", jobDataSet, "JOB_CLASS_ID", "JOB_CLASS_NAME", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
			// Preselects the first row only when the table has any rows. With no rows, the combo
			// keeps no value and the property returns an empty string.
			if (jobDataSet.Tables["DM_JOB"].Rows.Count > 0)
			{
				cboJob_Id.ComboBox.EditValue = jobDataSet.Tables["DM_JOB"].Rows[0]["JOB_ID"];
			}
			if (jobDataSet.Tables["DM_JOB_CLASS"].Rows.Count > 0)
			{
				cboJob_Class_Id.ComboBox.EditValue = jobDataSet.Tables["DM_JOB_CLASS"].Rows[0]["JOB_CLASS_ID"];
			}
		}

		/// <summary>
		/// This handler also runs on both radio buttons' CheckedChanged and on both combos' Click.
		/// In job-class mode it forces the not-by-phase option and locks the phase choice, so
		/// IsByPhase is then false.
		/// </summary>
		private void rdoByJobClass_CheckedChanged(object sender, EventArgs e)
		{
			if (rdoByJobClass.Checked)
			{
				cboJob_Class_Id.Enabled = true;
				cboJob_Id.Enabled = false;
				cboJob_Id.ComboBox.EditValue = "";
				rdoNoByPhase.Checked = true;
				rdoByPhase.Enabled = false;
				rdoNoByPhase.Enabled = false;
			}
			else
			{
				cboJob_Class_Id.Enabled = false;
				cboJob_Class_Id.ComboBox.EditValue = "";
				cboJob_Id.Enabled = true;
				rdoByPhase.Enabled = true;
				rdoNoByPhase.Enabled = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The designer defaults are job-class mode, the simple method and not by phase.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupMain = new GARRERIA.Base.Controls.GARRERIAGroupBox();
			this.groupJob = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
			this.cboPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
			this.rdoByJobClass = new GARRERIA.Base.Controls.GARRERIARadioButton();
			this.cboJob_Class_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.rdoByJob = new GARRERIA.Base.Controls.GARRERIARadioButton();
			this.cboJob_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.groupMethod = new GARRERIA.Base.Controls.GARRERIAGroupBox();
			this.rdoSimpleMethod = new GARRERIA.Base.Controls.GARRERIARadioButton();
			this.rdoRatioMethod = new GARRERIA.Base.Controls.GARRERIARadioButton();
			this.groupPhase = new GARRERIA.Base.Controls.GARRERIAGroupBox();
			this.rdoByPhase = new GARRERIA.Base.Controls.GARRERIARadioButton();
			this.rdoNoByPhase = new GARRERIA.Base.Controls.GARRERIARadioButton();
			((System.ComponentModel.ISupportInitialize)(this.groupMain)).BeginInit();
			this.groupMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupJob)).BeginInit();
			this.groupJob.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupMethod)).BeginInit();
			this.groupMethod.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupPhase)).BeginInit();
			this.groupPhase.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupMain
			// 
			this.groupMain.Controls.Add(this.groupJob);
			this.groupMain.Controls.Add(this.groupMethod);
			this.groupMain.Controls.Add(this.groupPhase);
			this.groupMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupMain.Location = new System.Drawing.Point(0, 0);
			this.groupMain.Name = "groupMain";
			this.groupMain.Size = new System.Drawing.Size(597, 407);
			this.groupMain.TabIndex = 4;
			this.groupMain.Text = "Chọn công việc để tính giá thành";
			// 
			// groupJob
			// 
			this.groupJob.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.groupJob.Controls.Add(this.cboPeriod);
			this.groupJob.Controls.Add(this.rdoByJobClass);
			this.groupJob.Controls.Add(this.cboJob_Class_Id);
			this.groupJob.Controls.Add(this.rdoByJob);
			this.groupJob.Controls.Add(this.cboJob_Id);
			this.groupJob.Location = new System.Drawing.Point(23, 23);
			this.groupJob.Name = "groupJob";
			this.groupJob.Size = new System.Drawing.Size(439, 158);
			this.groupJob.TabIndex = 11;
			this.groupJob.Text = "groupJob";
			// 
			// cboPeriod
			// 
			this.cboPeriod.BackColor = System.Drawing.Color.Transparent;
			this.cboPeriod.HelpText = "";
			this.cboPeriod.LabelLength = 100;
			this.cboPeriod.LabelText = "Kỳ số liệu:";
			this.cboPeriod.Location = new System.Drawing.Point(17, 30);
			this.cboPeriod.Name = "cboPeriod";
			this.cboPeriod.Size = new System.Drawing.Size(404, 21);
			this.cboPeriod.TabIndex = 15;
			this.cboPeriod.Text = "Kỳ số liệu:";
			// 
			// rdoByJobClass
			// 
			this.rdoByJobClass.AutoSize = true;
			this.rdoByJobClass.Checked = true;
			this.rdoByJobClass.HelpText = "";
			this.rdoByJobClass.Location = new System.Drawing.Point(17, 69);
			this.rdoByJobClass.Name = "rdoByJobClass";
			this.rdoByJobClass.Size = new System.Drawing.Size(103, 17);
			this.rdoByJobClass.TabIndex = 11;
			this.rdoByJobClass.TabStop = true;
			this.rdoByJobClass.Text = "Nhóm công việc";
			this.rdoByJobClass.UseVisualStyleBackColor = true;
			this.rdoByJobClass.CheckedChanged += new System.EventHandler(this.rdoByJobClass_CheckedChanged);
			// 
			// cboJob_Class_Id
			// 
			this.cboJob_Class_Id.BackColor = System.Drawing.Color.Transparent;
			this.cboJob_Class_Id.HelpText = "";
			this.cboJob_Class_Id.LabelLength = 0;
			this.cboJob_Class_Id.LabelText = "";
			this.cboJob_Class_Id.Location = new System.Drawing.Point(121, 67);
			this.cboJob_Class_Id.Name = "cboJob_Class_Id";
			this.cboJob_Class_Id.Size = new System.Drawing.Size(300, 20);
			this.cboJob_Class_Id.TabIndex = 12;
			this.cboJob_Class_Id.Click += new System.EventHandler(this.rdoByJobClass_CheckedChanged);
			// 
			// rdoByJob
			// 
			this.rdoByJob.AutoSize = true;
			this.rdoByJob.HelpText = "";
			this.rdoByJob.Location = new System.Drawing.Point(17, 110);
			this.rdoByJob.Name = "rdoByJob";
			this.rdoByJob.Size = new System.Drawing.Size(73, 17);
			this.rdoByJob.TabIndex = 13;
			this.rdoByJob.Text = "Công việc";
			this.rdoByJob.UseVisualStyleBackColor = true;
			this.rdoByJob.CheckedChanged += new System.EventHandler(this.rdoByJobClass_CheckedChanged);
			// 
			// cboJob_Id
			// 
			this.cboJob_Id.BackColor = System.Drawing.Color.Transparent;
			this.cboJob_Id.HelpText = "";
			this.cboJob_Id.LabelLength = 0;
			this.cboJob_Id.LabelText = "";
			this.cboJob_Id.Location = new System.Drawing.Point(121, 108);
			this.cboJob_Id.Name = "cboJob_Id";
			this.cboJob_Id.Size = new System.Drawing.Size(300, 20);
			this.cboJob_Id.TabIndex = 14;
			this.cboJob_Id.Click += new System.EventHandler(this.rdoByJobClass_CheckedChanged);
			// 
			// groupMethod
			// 
			this.groupMethod.Controls.Add(this.rdoSimpleMethod);
			this.groupMethod.Controls.Add(this.rdoRatioMethod);
			this.groupMethod.Location = new System.Drawing.Point(23, 203);
			this.groupMethod.Name = "groupMethod";
			this.groupMethod.Size = new System.Drawing.Size(439, 51);
			this.groupMethod.TabIndex = 21;
			this.groupMethod.Text = "Phương pháp tính giá thành";
			// 
			// rdoSimpleMethod
			// 
			this.rdoSimpleMethod.AutoSize = true;
			this.rdoSimpleMethod.Checked = true;
			this.rdoSimpleMethod.HelpText = "";
			this.rdoSimpleMethod.Location = new System.Drawing.Point(71, 26);
			this.rdoSimpleMethod.Name = "rdoSimpleMethod";
			this.rdoSimpleMethod.Size = new System.Drawing.Size(116, 17);
			this.rdoSimpleMethod.TabIndex = 2;
			this.rdoSimpleMethod.TabStop = true;
			this.rdoSimpleMethod.Text = "Giá thành giản đơn";
			this.rdoSimpleMethod.UseVisualStyleBackColor = true;
			// 
			// rdoRatioMethod
			// 
			this.rdoRatioMethod.AutoSize = true;
			this.rdoRatioMethod.HelpText = "";
			this.rdoRatioMethod.Location = new System.Drawing.Point(220, 26);
			this.rdoRatioMethod.Name = "rdoRatioMethod";
			this.rdoRatioMethod.Size = new System.Drawing.Size(148, 17);
			this.rdoRatioMethod.TabIndex = 0;
			this.rdoRatioMethod.Text = "Chia theo hệ số sản phẩm";
			this.rdoRatioMethod.UseVisualStyleBackColor = true;
			// 
			// groupPhase
			// 
			this.groupPhase.Controls.Add(this.rdoByPhase);
			this.groupPhase.Controls.Add(this.rdoNoByPhase);
			this.groupPhase.Location = new System.Drawing.Point(23, 260);
			this.groupPhase.Name = "groupPhase";
			this.groupPhase.Size = new System.Drawing.Size(439, 51);
			this.groupPhase.TabIndex = 22;
			this.groupPhase.Text = "Giá thành công đoạn";
			// 
			// rdoByPhase
			// 
			this.rdoByPhase.AutoSize = true;
			this.rdoByPhase.HelpText = "";
			this.rdoByPhase.Location = new System.Drawing.Point(258, 26);
			this.rdoByPhase.Name = "rdoByPhase";
			this.rdoByPhase.Size = new System.Drawing.Size(152, 17);
			this.rdoByPhase.TabIndex = 2;
			this.rdoByPhase.Text = "Sản phẩm theo công đoạn";
			this.rdoByPhase.UseVisualStyleBackColor = true;
			// 
			// rdoNoByPhase
			// 
			this.rdoNoByPhase.AutoSize = true;
			this.rdoNoByPhase.Checked = true;
			this.rdoNoByPhase.HelpText = "";
			this.rdoNoByPhase.Location = new System.Drawing.Point(28, 26);
			this.rdoNoByPhase.Name = "rdoNoByPhase";
			this.rdoNoByPhase.Size = new System.Drawing.Size(185, 17);
			this.rdoNoByPhase.TabIndex = 0;
			this.rdoNoByPhase.TabStop = true;
			this.rdoNoByPhase.Text = "Sản phẩm không theo công đoạn";
			this.rdoNoByPhase.UseVisualStyleBackColor = true;
			// 
			// CtrlSelectJob
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupMain);
			this.Name = "CtrlSelectJob";
			this.Size = new System.Drawing.Size(597, 407);
			((System.ComponentModel.ISupportInitialize)(this.groupMain)).EndInit();
			this.groupMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupJob)).EndInit();
			this.groupJob.ResumeLayout(false);
			this.groupJob.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupMethod)).EndInit();
			this.groupMethod.ResumeLayout(false);
			this.groupMethod.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupPhase)).EndInit();
			this.groupPhase.ResumeLayout(false);
			this.groupPhase.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
