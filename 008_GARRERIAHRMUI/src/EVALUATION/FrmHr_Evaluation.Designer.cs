#region Using Directives

using System;
using System.Data.Common;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.HRMUI.EVALUATION;

#endregion Using Directives

namespace GARRERIA.HRMUI.EVALUATION
{
    partial class FrmHr_Evaluation
    {
        #region Designer generated code - do not modify

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Evaluation));
            this.garreriaEditFormToolbar = new GARRERIA.Base.Forms.GARRERIAEditFormToolbar();
            this.ltcShadowPanel1 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.groupBox2 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.button2 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.button1 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.groupCriteria = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.mskEmployee_ID = new GARRERIA.Base.Controls.GARRERIATextBox();
            this.ltcLabel25 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.mskName = new GARRERIA.Base.Controls.GARRERIATextBox();
            this.lb_name = new GARRERIA.Base.Controls.GARRERIALabel();
            this.mskSec_name = new GARRERIA.Base.Controls.GARRERIATextBox();
            this.lbl_sec_name = new GARRERIA.Base.Controls.GARRERIALabel();
            this.mskDept_name = new GARRERIA.Base.Controls.GARRERIATextBox();
            this.lbl_dept_name = new GARRERIA.Base.Controls.GARRERIALabel();
            this.mskPos_name = new GARRERIA.Base.Controls.GARRERIATextBox();
            this.ltcLabel4 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.groupBox3 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.mskSec_order_name_pre = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaLabel23 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.garreriaLabel22 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.garreriaLabel21 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.garreriaLabel24 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.mskKpi_point_pre = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.mskKpi_total_value = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.mskPlus_total_date = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.mskLate_total_day = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.cmdSave = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdGet = new GARRERIA.Base.Controls.GARRERIAButton();
            this.groupBox1 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.garreriaTextCom1 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaLabel3 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.garreriaLabel2 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.garreriaLabel1 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.garreriaLabel17 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.garreriaNumericCom2 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.garreriaNumericCom1 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.garreriaNumericCom10 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.garreriaNumericCom9 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.groupBox4 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.groupBox6 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.ltcShadowPanel2 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox5 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ltcShadowPanel1)).BeginInit();
            this.ltcShadowPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupCriteria)).BeginInit();
            this.groupCriteria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mskEmployee_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mskName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mskSec_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mskDept_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mskPos_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ltcShadowPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox5)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            resources.ApplyResources(this.groupBox, "groupBox");
            this.groupBox.LookAndFeel.SkinName = "";
            this.groupBox.NoBorderColor = false;
            // 
            // garreriaEditFormToolbar
            // 
            this.garreriaEditFormToolbar.ComboboxEnable = false;
            this.garreriaEditFormToolbar.ConfigEnable = false;
            this.garreriaEditFormToolbar.ConfigVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.garreriaEditFormToolbar.CopyEnable = false;
            this.garreriaEditFormToolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            resources.ApplyResources(this.garreriaEditFormToolbar, "garreriaEditFormToolbar");
            this.garreriaEditFormToolbar.EditEnable = false;
            this.garreriaEditFormToolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.garreriaEditFormToolbar.ExportExcelEnable = false;
            this.garreriaEditFormToolbar.ExportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.garreriaEditFormToolbar.FilterEnable = true;
            this.garreriaEditFormToolbar.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            this.garreriaEditFormToolbar.Name = "garreriaEditFormToolbar";
            this.garreriaEditFormToolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.garreriaEditFormToolbar.RefreshEnable = false;
            this.garreriaEditFormToolbar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.garreriaEditFormToolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.garreriaEditFormToolbar.ShowEditButton = false;
            this.garreriaEditFormToolbar.UndoEnable = false;
            this.garreriaEditFormToolbar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.garreriaEditFormToolbar.ItemClick += new GARRERIA.Base.Controls.ItemClickEventHandler(this.garreriaEditFormToolbar_ItemClick);
            // 
            // ltcShadowPanel1
            // 
            this.ltcShadowPanel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ltcShadowPanel1.Appearance.BackColor")));
            this.ltcShadowPanel1.Appearance.Options.UseBackColor = true;
            this.ltcShadowPanel1.BorderColor = System.Drawing.Color.Empty;
            this.ltcShadowPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ltcShadowPanel1.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.ltcShadowPanel1, "ltcShadowPanel1");
            this.ltcShadowPanel1.Name = "ltcShadowPanel1";
            this.ltcShadowPanel1.NoBorderColor = false;
            this.ltcShadowPanel1.SkinBackColor = System.Drawing.SystemColors.Control;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.groupCriteria);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.cmdSave);
            this.groupBox2.Controls.Add(this.cmdGet);
            this.groupBox2.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            // 
            // button2
            // 
            this.button2.HelpText = "";
            this.button2.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.HelpText = "";
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupCriteria
            // 
            this.groupCriteria.Controls.Add(this.mskEmployee_ID);
            this.groupCriteria.Controls.Add(this.ltcLabel25);
            this.groupCriteria.Controls.Add(this.mskName);
            this.groupCriteria.Controls.Add(this.lb_name);
            this.groupCriteria.Controls.Add(this.mskSec_name);
            this.groupCriteria.Controls.Add(this.lbl_sec_name);
            this.groupCriteria.Controls.Add(this.mskDept_name);
            this.groupCriteria.Controls.Add(this.lbl_dept_name);
            this.groupCriteria.Controls.Add(this.mskPos_name);
            this.groupCriteria.Controls.Add(this.ltcLabel4);
            resources.ApplyResources(this.groupCriteria, "groupCriteria");
            this.groupCriteria.Name = "groupCriteria";
            // 
            // mskEmployee_ID
            // 
            this.mskEmployee_ID.EnterMoveNextControl = true;
            this.mskEmployee_ID.HelpText = "";
            resources.ApplyResources(this.mskEmployee_ID, "mskEmployee_ID");
            this.mskEmployee_ID.Name = "mskEmployee_ID";
            this.mskEmployee_ID.Font = new System.Drawing.Font("", 8.25F);
            this.mskEmployee_ID.ForeColor = System.Drawing.SystemColors.GrayText;
            this.mskEmployee_ID.Text = "";
            // 
            // ltcLabel25
            // 
            resources.ApplyResources(this.ltcLabel25, "ltcLabel25");
            this.ltcLabel25.HelpText = "";
            this.ltcLabel25.Name = "ltcLabel25";
            // 
            // mskName
            // 
            this.mskName.EnterMoveNextControl = true;
            this.mskName.HelpText = "";
            resources.ApplyResources(this.mskName, "mskName");
            this.mskName.Name = "mskName";
            this.mskName.Font = new System.Drawing.Font("", 8.25F);
            this.mskName.ForeColor = System.Drawing.SystemColors.GrayText;
            this.mskName.Text = "";
            // 
            // lb_name
            // 
            resources.ApplyResources(this.lb_name, "lb_name");
            this.lb_name.HelpText = "";
            this.lb_name.Name = "lb_name";
            // 
            // mskSec_name
            // 
            this.mskSec_name.EnterMoveNextControl = true;
            this.mskSec_name.HelpText = "";
            resources.ApplyResources(this.mskSec_name, "mskSec_name");
            this.mskSec_name.Name = "mskSec_name";
            this.mskSec_name.Font = new System.Drawing.Font("", 8.25F);
            this.mskSec_name.ForeColor = System.Drawing.SystemColors.GrayText;
            this.mskSec_name.Text = "";
            // 
            // lbl_sec_name
            // 
            resources.ApplyResources(this.lbl_sec_name, "lbl_sec_name");
            this.lbl_sec_name.HelpText = "";
            this.lbl_sec_name.Name = "lbl_sec_name";
            // 
            // mskDept_name
            // 
            this.mskDept_name.EnterMoveNextControl = true;
            this.mskDept_name.HelpText = "";
            resources.ApplyResources(this.mskDept_name, "mskDept_name");
            this.mskDept_name.Name = "mskDept_name";
            this.mskDept_name.Font = new System.Drawing.Font("", 8.25F);
            this.mskDept_name.ForeColor = System.Drawing.SystemColors.GrayText;
            this.mskDept_name.Text = "";
            // 
            // lbl_dept_name
            // 
            resources.ApplyResources(this.lbl_dept_name, "lbl_dept_name");
            this.lbl_dept_name.HelpText = "";
            this.lbl_dept_name.Name = "lbl_dept_name";
            // 
            // mskPos_name
            // 
            this.mskPos_name.EnterMoveNextControl = true;
            this.mskPos_name.HelpText = "";
            resources.ApplyResources(this.mskPos_name, "mskPos_name");
            this.mskPos_name.Name = "mskPos_name";
            this.mskPos_name.Font = new System.Drawing.Font("", 8.25F);
            this.mskPos_name.ForeColor = System.Drawing.SystemColors.GrayText;
            this.mskPos_name.Text = "";
            // 
            // ltcLabel4
            // 
            resources.ApplyResources(this.ltcLabel4, "ltcLabel4");
            this.ltcLabel4.HelpText = "";
            this.ltcLabel4.Name = "ltcLabel4";
            // 
            // groupBox3
            // 
            this.groupBox3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupBox3.Appearance.BackColor")));
            this.groupBox3.Appearance.Options.UseBackColor = true;
            this.groupBox3.Controls.Add(this.mskSec_order_name_pre);
            this.groupBox3.Controls.Add(this.garreriaLabel23);
            this.groupBox3.Controls.Add(this.garreriaLabel22);
            this.groupBox3.Controls.Add(this.garreriaLabel21);
            this.groupBox3.Controls.Add(this.garreriaLabel24);
            this.groupBox3.Controls.Add(this.mskKpi_point_pre);
            this.groupBox3.Controls.Add(this.mskKpi_total_value);
            this.groupBox3.Controls.Add(this.mskPlus_total_date);
            this.groupBox3.Controls.Add(this.mskLate_total_day);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            // 
            // mskSec_order_name_pre
            // 
            this.mskSec_order_name_pre.BackColor = System.Drawing.Color.Transparent;
            this.mskSec_order_name_pre.CharacterCasing = CharacterCasing.Normal;
            this.mskSec_order_name_pre.ForeColor = System.Drawing.Color.Red;
            this.mskSec_order_name_pre.HelpText = "";
            this.mskSec_order_name_pre.LabelLength = 80;
            this.mskSec_order_name_pre.LabelText = "Hr_Evaluation_label03";
            resources.ApplyResources(this.mskSec_order_name_pre, "mskSec_order_name_pre");
            this.mskSec_order_name_pre.Name = "mskSec_order_name_pre";
            // 
            // garreriaLabel23
            // 
            resources.ApplyResources(this.garreriaLabel23, "garreriaLabel23");
            this.garreriaLabel23.HelpText = "";
            this.garreriaLabel23.Name = "garreriaLabel23";
            // 
            // garreriaLabel22
            // 
            resources.ApplyResources(this.garreriaLabel22, "garreriaLabel22");
            this.garreriaLabel22.HelpText = "";
            this.garreriaLabel22.Name = "garreriaLabel22";
            // 
            // garreriaLabel21
            // 
            resources.ApplyResources(this.garreriaLabel21, "garreriaLabel21");
            this.garreriaLabel21.HelpText = "";
            this.garreriaLabel21.Name = "garreriaLabel21";
            // 
            // garreriaLabel24
            // 
            resources.ApplyResources(this.garreriaLabel24, "garreriaLabel24");
            this.garreriaLabel24.HelpText = "";
            this.garreriaLabel24.Name = "garreriaLabel24";
            // 
            // mskKpi_point_pre
            // 
            this.mskKpi_point_pre.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.mskKpi_point_pre, "mskKpi_point_pre");
            this.mskKpi_point_pre.ForeColor = System.Drawing.Color.Blue;
            this.mskKpi_point_pre.HelpText = "";
            this.mskKpi_point_pre.IsChanged = false;
            this.mskKpi_point_pre.LabelLength = 80;
            this.mskKpi_point_pre.LabelText = "Kpi_value";
            this.mskKpi_point_pre.Max = new decimal(new int[] { 100000, 0, 0, 0 });
            this.mskKpi_point_pre.Min = new decimal(new int[] { 100000, 0, 0, -2147483648 });
            this.mskKpi_point_pre.Name = "mskKpi_point_pre";
            // 
            // mskKpi_total_value
            // 
            this.mskKpi_total_value.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.mskKpi_total_value, "mskKpi_total_value");
            this.mskKpi_total_value.ForeColor = System.Drawing.Color.Blue;
            this.mskKpi_total_value.HelpText = "";
            this.mskKpi_total_value.IsChanged = false;
            this.mskKpi_total_value.LabelLength = 80;
            this.mskKpi_total_value.LabelText = "Total_kpi_value";
            this.mskKpi_total_value.Max = new decimal(new int[] { 100000, 0, 0, 0 });
            this.mskKpi_total_value.Min = new decimal(new int[] { 100000, 0, 0, -2147483648 });
            this.mskKpi_total_value.Name = "mskKpi_total_value";
            // 
            // mskPlus_total_date
            // 
            this.mskPlus_total_date.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.mskPlus_total_date, "mskPlus_total_date");
            this.mskPlus_total_date.ForeColor = System.Drawing.Color.Blue;
            this.mskPlus_total_date.HelpText = "";
            this.mskPlus_total_date.IsChanged = false;
            this.mskPlus_total_date.LabelLength = 80;
            this.mskPlus_total_date.LabelText = "Kpi_value";
            this.mskPlus_total_date.Max = new decimal(new int[] { 100000, 0, 0, 0 });
            this.mskPlus_total_date.Min = new decimal(new int[] { 100000, 0, 0, -2147483648 });
            this.mskPlus_total_date.Name = "mskPlus_total_date";
            // 
            // mskLate_total_day
            // 
            this.mskLate_total_day.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.mskLate_total_day, "mskLate_total_day");
            this.mskLate_total_day.ForeColor = System.Drawing.Color.Blue;
            this.mskLate_total_day.HelpText = "";
            this.mskLate_total_day.IsChanged = false;
            this.mskLate_total_day.LabelLength = 80;
            this.mskLate_total_day.LabelText = "Forget_total_day";
            this.mskLate_total_day.Max = new decimal(new int[] { 100000, 0, 0, 0 });
            this.mskLate_total_day.Min = new decimal(new int[] { 100000, 0, 0, -2147483648 });
            this.mskLate_total_day.Name = "mskLate_total_day";
            // 
            // cmdSave
            // 
            this.cmdSave.HelpText = "";
            this.cmdSave.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image2")));
            resources.ApplyResources(this.cmdSave, "cmdSave");
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdGet
            // 
            this.cmdGet.HelpText = "";
            this.cmdGet.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image3")));
            resources.ApplyResources(this.cmdGet, "cmdGet");
            this.cmdGet.Name = "cmdGet";
            this.cmdGet.Click += new System.EventHandler(this.cmdGet_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupBox1.Appearance.BackColor")));
            this.groupBox1.Appearance.Options.UseBackColor = true;
            this.groupBox1.Controls.Add(this.garreriaTextCom1);
            this.groupBox1.Controls.Add(this.garreriaLabel3);
            this.groupBox1.Controls.Add(this.garreriaLabel2);
            this.groupBox1.Controls.Add(this.garreriaLabel1);
            this.groupBox1.Controls.Add(this.garreriaLabel17);
            this.groupBox1.Controls.Add(this.garreriaNumericCom2);
            this.groupBox1.Controls.Add(this.garreriaNumericCom1);
            this.groupBox1.Controls.Add(this.garreriaNumericCom10);
            this.groupBox1.Controls.Add(this.garreriaNumericCom9);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            // 
            // garreriaTextCom1
            // 
            this.garreriaTextCom1.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom1.CharacterCasing = CharacterCasing.Normal;
            this.garreriaTextCom1.ForeColor = System.Drawing.Color.Red;
            this.garreriaTextCom1.HelpText = "";
            this.garreriaTextCom1.LabelLength = 80;
            this.garreriaTextCom1.LabelText = "NKTS";
            resources.ApplyResources(this.garreriaTextCom1, "garreriaTextCom1");
            this.garreriaTextCom1.Name = "garreriaTextCom1";
            // 
            // garreriaLabel3
            // 
            resources.ApplyResources(this.garreriaLabel3, "garreriaLabel3");
            this.garreriaLabel3.HelpText = "";
            this.garreriaLabel3.Name = "garreriaLabel3";
            // 
            // garreriaLabel2
            // 
            resources.ApplyResources(this.garreriaLabel2, "garreriaLabel2");
            this.garreriaLabel2.HelpText = "";
            this.garreriaLabel2.Name = "garreriaLabel2";
            // 
            // garreriaLabel1
            // 
            resources.ApplyResources(this.garreriaLabel1, "garreriaLabel1");
            this.garreriaLabel1.HelpText = "";
            this.garreriaLabel1.Name = "garreriaLabel1";
            // 
            // garreriaLabel17
            // 
            resources.ApplyResources(this.garreriaLabel17, "garreriaLabel17");
            this.garreriaLabel17.HelpText = "";
            this.garreriaLabel17.Name = "garreriaLabel17";
            // 
            // garreriaNumericCom2
            // 
            this.garreriaNumericCom2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.garreriaNumericCom2, "garreriaNumericCom2");
            this.garreriaNumericCom2.ForeColor = System.Drawing.Color.Red;
            this.garreriaNumericCom2.HelpText = "";
            this.garreriaNumericCom2.IsChanged = false;
            this.garreriaNumericCom2.LabelLength = 80;
            this.garreriaNumericCom2.LabelText = "Hr_Evaluation_label01";
            this.garreriaNumericCom2.Max = new decimal(new int[] { 100000, 0, 0, 0 });
            this.garreriaNumericCom2.Min = new decimal(new int[] { 100000, 0, 0, -2147483648 });
            this.garreriaNumericCom2.Name = "garreriaNumericCom2";
            // 
            // garreriaNumericCom1
            // 
            this.garreriaNumericCom1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.garreriaNumericCom1, "garreriaNumericCom1");
            this.garreriaNumericCom1.ForeColor = System.Drawing.Color.Red;
            this.garreriaNumericCom1.HelpText = "";
            this.garreriaNumericCom1.IsChanged = false;
            this.garreriaNumericCom1.LabelLength = 80;
            this.garreriaNumericCom1.LabelText = "Hr_Evaluation_label01";
            this.garreriaNumericCom1.Max = new decimal(new int[] { 100000, 0, 0, 0 });
            this.garreriaNumericCom1.Min = new decimal(new int[] { 100000, 0, 0, -2147483648 });
            this.garreriaNumericCom1.Name = "garreriaNumericCom1";
            // 
            // garreriaNumericCom10
            // 
            this.garreriaNumericCom10.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.garreriaNumericCom10, "garreriaNumericCom10");
            this.garreriaNumericCom10.ForeColor = System.Drawing.Color.Red;
            this.garreriaNumericCom10.HelpText = "";
            this.garreriaNumericCom10.IsChanged = false;
            this.garreriaNumericCom10.LabelLength = 80;
            this.garreriaNumericCom10.LabelText = "Hr_Evaluation_label01";
            this.garreriaNumericCom10.Max = new decimal(new int[] { 100000, 0, 0, 0 });
            this.garreriaNumericCom10.Min = new decimal(new int[] { 100000, 0, 0, -2147483648 });
            this.garreriaNumericCom10.Name = "garreriaNumericCom10";
            // 
            // garreriaNumericCom9
            // 
            this.garreriaNumericCom9.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.garreriaNumericCom9, "garreriaNumericCom9");
            this.garreriaNumericCom9.ForeColor = System.Drawing.Color.Red;
            this.garreriaNumericCom9.HelpText = "";
            this.garreriaNumericCom9.IsChanged = false;
            this.garreriaNumericCom9.LabelLength = 80;
            this.garreriaNumericCom9.LabelText = "Hr_Evaluation_label01";
            this.garreriaNumericCom9.Max = new decimal(new int[] { 100000, 0, 0, 0 });
            this.garreriaNumericCom9.Min = new decimal(new int[] { 100000, 0, 0, -2147483648 });
            this.garreriaNumericCom9.Name = "garreriaNumericCom9";
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.FireScrollEventOnMouseWheel = false;
            this.groupBox4.Name = "groupBox4";
            // 
            // groupBox6
            // 
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.FireScrollEventOnMouseWheel = false;
            this.groupBox6.Name = "groupBox6";
            // 
            // ltcShadowPanel2
            // 
            this.ltcShadowPanel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.ltcShadowPanel2, "ltcShadowPanel2");
            this.ltcShadowPanel2.FireScrollEventOnMouseWheel = false;
            this.ltcShadowPanel2.Name = "ltcShadowPanel2";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox6);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.groupBox4);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.groupBox5);
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.FireScrollEventOnMouseWheel = false;
            this.groupBox5.Name = "groupBox5";
            // 
            // FrmHr_Evaluation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.ltcShadowPanel2);
            this.Controls.Add(this.ltcShadowPanel1);
            this.Controls.Add(this.garreriaEditFormToolbar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IsMdiContainer = false;
            this.Name = "FrmHr_Evaluation";
            this.Controls.SetChildIndex(this.garreriaEditFormToolbar, 0);
            this.Controls.SetChildIndex(this.ltcShadowPanel1, 0);
            this.Controls.SetChildIndex(this.ltcShadowPanel2, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ltcShadowPanel1)).EndInit();
            this.ltcShadowPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupCriteria)).EndInit();
            this.groupCriteria.ResumeLayout(false);
            this.groupCriteria.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mskEmployee_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mskName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mskSec_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mskDept_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mskPos_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ltcShadowPanel2)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox5)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #endregion Designer generated code

        private GARRERIA.Base.Forms.GARRERIAEditFormToolbar garreriaEditFormToolbar;
        private GARRERIAShadowPanel ltcShadowPanel1;
        private GARRERIAGroupBox groupBox2;
        private GARRERIATextBox mskEmployee_ID;
        private GARRERIALabel ltcLabel25;
        private GARRERIATextBox mskName;
        private GARRERIALabel lb_name;
        private GARRERIATextBox mskSec_name;
        private GARRERIALabel lbl_sec_name;
        private GARRERIATextBox mskDept_name;
        private GARRERIALabel lbl_dept_name;
        private GARRERIATextBox mskPos_name;
        private GARRERIALabel ltcLabel4;
        private GARRERIATextCom mskSec_order_name_pre;
        private GARRERIALabel garreriaLabel23;
        private GARRERIALabel garreriaLabel22;
        private GARRERIALabel garreriaLabel21;
        private GARRERIALabel garreriaLabel24;
        private GARRERIANumericCom mskKpi_point_pre;
        private GARRERIANumericCom mskKpi_total_value;
        private GARRERIANumericCom mskPlus_total_date;
        private GARRERIANumericCom mskLate_total_day;
        private GARRERIAGroupBox groupBox1;
        private GARRERIATextCom garreriaTextCom1;
        private GARRERIALabel garreriaLabel3;
        private GARRERIALabel garreriaLabel2;
        private GARRERIALabel garreriaLabel1;
        private GARRERIALabel garreriaLabel17;
        private GARRERIANumericCom garreriaNumericCom2;
        private GARRERIANumericCom garreriaNumericCom1;
        private GARRERIANumericCom garreriaNumericCom10;
        private GARRERIANumericCom garreriaNumericCom9;
        private GARRERIAGroupBox groupBox3;
        private GARRERIAButton cmdSave;
        private GARRERIAButton cmdGet;
        private GARRERIAGroupBox ltcShadowPanel2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private GARRERIAGroupBox groupCriteria;
        private GARRERIAButton button2;
        private GARRERIAButton button1;
        private GARRERIAGroupBox groupBox4;
        private GARRERIAGroupBox groupBox5;
        private GARRERIAGroupBox groupBox6;
    }
}
