/*
 * Presents a fixed dialog that collects how a batch edit of timekeeping records should run: which
 * time column to change, the new hour and minute, the nearest shift, four minute offsets, whose
 * records to update, and optionally a date range for pulling machine data by month. The full
 * constructor takes a data table and a report period. SetControl builds the column list from that
 * table's columns and fills the shift list and minute boxes from system variables. When OK passes
 * its date check, btnOK_Click copies the choices into public fields and properties for the caller
 * to read after the dialog closes, and writes the four minute values back to the same system
 * variables. Two check boxes toggle each other and switch the date panel on or off.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmEditDataComponent : GARRERIAForm
    {
        private GARRERIAMain mGARRERIAMain;
        private DataSet mDS = new DataSet();
        private DataTable mTable = new DataTable();
        /// <summary>
        /// Only its date part survives btnOK_Click, because the hour and minute come from cboTime,
        /// so the caller sets ValueDateTime first to choose the day.
        /// </summary>
        private DateTime mValueDateTime = DateTime.Now;
        private string mFieldName = string.Empty;
        private string mValueText = string.Empty;
        private DateTime DATE_GETdata = DateTime.Today;
        private string SHIFT_NoNO = string.Empty;
        private string mValueTextIn = string.Empty;
        private string INOUT_CHECK = string.Empty;
        private bool B9944 = false;
        /// <summary>
        /// Read by the caller after OK. Only the TIMEIN_REAL and OTOUT_REAL choices overwrite
        /// these; for other columns mMinute_add stays 15 and mMinute_sub stays 0 unless an earlier
        /// OK changed them.
        /// </summary>
        public int mMinute_add = 15;
        public int mMinute_sub;
        public bool GetAllCompany = false;
        public bool GetOrganization = false;
        public bool GetEmployee = false;
        /// <summary>
        /// Filled from the date pickers on every OK, even when month mode is off, but checked
        /// against each other and today only in month mode.
        /// </summary>
        public DateTime Start_day = DateTime.Today;
        public DateTime End_day = DateTime.Today;
        public bool IsGetDataByMonth = false;

        /// <summary>
        /// Supplies the default start and end days when month mode is turned on; only the
        /// three-argument constructor sets it.
        /// </summary>
        private ReportPeriod mPeriod;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only; no main object, table or period is set, so SetControl would
        /// have no main object to load the shift list from.
        /// </summary>
        public FrmEditDataComponent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the main object and table must be stored before SetControl reads them.
        /// The last two lines go through the check box handlers, so the form opens with customer
        /// mode on and the date panel disabled.
        /// </summary>
        public FrmEditDataComponent(GARRERIAMain ftsmain, DataTable tbl,ReportPeriod mperiod)
        {
            InitializeComponent();
            mGARRERIAMain = ftsmain;
            mTable = tbl;
            this.mPeriod = mperiod;
            LoadLayout(mGARRERIAMain);
            SetControl();
            // Replaces the designer's date-only mask so the editor shows and accepts hour and
            // minute, which btnOK_Click takes from it.
            cboTime.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            cboTime.Properties.Mask.UseMaskAsDisplayFormat = true;
            cboTime.EditValue = DateTime.Now;
            cboColumns.ComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            cbGetMonth.CheckBox.Checked = false;
            cbCheckCustomer.CheckBox.Checked = true;
            
        }

        /// <summary>
        /// Leaves mTable as the empty table from its initializer, so the column list comes out
        /// empty, and mPeriod stays unset.
        /// </summary>
        public FrmEditDataComponent(GARRERIAMain ftsmain)
        {
            InitializeComponent();
            mGARRERIAMain = ftsmain;
            LoadLayout(mGARRERIAMain);
            SetControl();
        }

        public bool CalcTemp
        {
            get
            {
                return B9944;
            }
            set
            {
                B9944 = value;
            }
        }

        public string InOut_Check
        {
            get
            {
                return INOUT_CHECK;
            }
            set
            {
                INOUT_CHECK = value;
            }
        }

        /// <summary>
        /// Holds the shift chosen in cboShift_No once OK succeeds.
        /// </summary>
        public string SHIFT_NO
        {
            get
            {
                return SHIFT_NoNO;
            }
            set
            {
                SHIFT_NoNO = value;
            }
        }

        public DateTime DATE_GETDATA
        {
            get
            {
                return DATE_GETdata;
            }
            set
            {
                DATE_GETdata = value;
            }
        }

        public string FieldName
        {
            get
            {
                return mFieldName;
            }
            set
            {
                mFieldName = value;
            }
        }

        /// <summary>
        /// Set before showing to choose the day; after OK it carries that day with the chosen hour
        /// and minute and zero seconds.
        /// </summary>
        public DateTime ValueDateTime
        {
            get
            {
                return mValueDateTime;
            }
            set
            {
                mValueDateTime = value;
            }
        }

        /// <summary>
        /// This fills the field list from the columns in mTable, so only the time columns the table
        /// has are offered. The display names come from the grid column info of vwDataGridview. It
        /// also loads the shift list and the four saved minute settings. It needs mGARRERIAMain and
        /// mTable to be set first.
        /// </summary>
        public void SetControl()
        {
            // Only four column names are recognized, and they are added in the order mTable lists
            // its columns; a table with none of them yields an empty list.
            List<ItemCombobox> lstItemFieldName = new List<ItemCombobox>();
            foreach (DataColumn column in mTable.Columns)
            {
                if (column.ColumnName.Equals("TIMEIN_REAL"))
                {
                    // The item key stays the raw column name, which btnOK_Click compares against,
                    // while the text shown is the display name saved for that column in the grid
                    // layout.
                    GARRERIAGridColumnInfo gridInfoItem = mGARRERIAMain.GridManager.LoadColumnInfo("grdVwDataGridview", "vwDataGridview", column.ColumnName);

                    lstItemFieldName.Add(new ItemCombobox("TIMEIN_REAL", gridInfoItem.DisplayName));
                }

                if (column.ColumnName.Equals("TIMEOUT_REAL"))
                {
                    GARRERIAGridColumnInfo gridInfoItem = mGARRERIAMain.GridManager.LoadColumnInfo("grdVwDataGridview", "vwDataGridview", column.ColumnName);

                    lstItemFieldName.Add(new ItemCombobox("TIMEOUT_REAL", gridInfoItem.DisplayName));
                }

                if (column.ColumnName.Equals("OTIN_REAL"))
                {
                    GARRERIAGridColumnInfo gridInfoItem = mGARRERIAMain.GridManager.LoadColumnInfo("grdVwDataGridview", "vwDataGridview", column.ColumnName);

                    lstItemFieldName.Add(new ItemCombobox("TIMEIN_REAL", gridInfoItem.DisplayName));
                }

                if (column.ColumnName.Equals("OTOUT_REAL"))
                {
                    GARRERIAGridColumnInfo gridInfoItem = mGARRERIAMain.GridManager.LoadColumnInfo("grdVwDataGridview", "vwDataGridview", column.ColumnName);

                    lstItemFieldName.Add(new ItemCombobox("OTOUT_REAL", gridInfoItem.DisplayName));
                }
            }

            cboColumns.Set(lstItemFieldName);
            //Set Control Shift_NoR
            DataTable tblShift = mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("HRM_SHIFT", "HRM_SHIFT_Sp_InBinCbo", DBConnect.AppDBConnect);
            tblShift.TableName = "HRM_SHIFT";
            cboShift_No.Set(mGARRERIAMain, tblShift, "SHIFT_NO", "NAME", ComboComType.NameOnly, false);
            // Each of the four boxes is filled from the same system variable that btnOK_Click
            // later writes it to, so the last confirmed values reappear the next time the dialog
            // opens.
            txtAddMIN.NumericTextBox.EditValue = mGARRERIAMain.SystemVars.GetSystemVar("MIN_COMPENSATORYMACHINE");
            txtSubMIN.NumericTextBox.EditValue =mGARRERIAMain.SystemVars.GetSystemVar("SUbTRACTIONTIMESIN");
            txtMinPre2.NumericTextBox.EditValue = mGARRERIAMain.SystemVars.GetSystemVar("MINUTES_BEFORE_FROM");
            txtMinPre1.NumericTextBox.EditValue = mGARRERIAMain.SystemVars.GetSystemVar("MINUTES_BEFORE_TO");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the modal dialog without touching the public fields or the saved minute
            // settings.
            DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Dates are read before the check, so the caller gets them even in customer mode.
            Start_day = Convert.ToDateTime(ctlStartDa.DateTime.EditValue);
            End_day = Convert.ToDateTime(ctlEndDate.DateTime.EditValue);
            IsGetDataByMonth = cbGetMonth.CheckBox.Checked;

            // In month mode the range must run forward and end no later than today. Otherwise a
            // message shows and the method returns without setting DialogResult, so the dialog
            // stays open. Equal start and end dates pass.
            if  (IsGetDataByMonth && (Start_day.CompareTo(End_day) > 0 || End_day.CompareTo(DateTime.Today) > 0))
            {
                GARRERIAMessageBox.ShowInfoMessage(mGARRERIAMain.MsgManager.Localize("MSG_INVALID_DATE"));
                return;
            }

            // Both combos need a selection here, since their EditValue is converted with ToString
            // directly.
            mFieldName = cboColumns.ComboBox.EditValue.ToString();
            DateTime dateT = Convert.ToDateTime(cboTime.EditValue);
            // Keeps the day from mValueDateTime and takes only the hour and minute from cboTime.
            // For example, with cboTime at 07:45 the result is that same day at 07:45:00, whatever
            // date cboTime shows.
            mValueDateTime = new DateTime(mValueDateTime.Year, mValueDateTime.Month, mValueDateTime.Day, dateT.Hour, dateT.Minute, 0);
            SHIFT_NoNO = cboShift_No.ComboBox.EditValue.ToString();
            GetAllCompany = rbGetAllCompany.Checked;
            GetOrganization = rbGetOrganization.Checked;
            GetEmployee = rbGetEmployee.Checked;

            // TIMEIN_REAL pairs txtAddMIN with txtMinPre2, and OTOUT_REAL pairs txtSubMIN with
            // txtMinPre1; any other choice leaves both minute fields as they were.
            if (cboColumns.ComboBox.EditValue.ToString().Equals("TIMEIN_REAL"))
            {
                mMinute_add = Convert.ToInt32(txtAddMIN.NumericTextBox.EditValue);
                mMinute_sub = Convert.ToInt32(txtMinPre2.NumericTextBox.EditValue);
            }

            if (cboColumns.ComboBox.EditValue.ToString().Equals("OTOUT_REAL"))
            {
                mMinute_add = Convert.ToInt32(txtSubMIN.NumericTextBox.EditValue);
                mMinute_sub = Convert.ToInt32(txtMinPre1.NumericTextBox.EditValue);
            }

            // All four values are saved on every OK, whichever column was picked.
            mGARRERIAMain.SystemVars.SetSystemVarInt("MIN_COMPENSATORYMACHINE", Convert.ToInt32(txtAddMIN.NumericTextBox.EditValue));
            mGARRERIAMain.SystemVars.SetSystemVarInt("SUbTRACTIONTIMESIN", Convert.ToInt32(txtSubMIN.NumericTextBox.EditValue));
            mGARRERIAMain.SystemVars.SetSystemVarInt("MINUTES_BEFORE_FROM", Convert.ToInt32(txtMinPre2.NumericTextBox.EditValue));
            mGARRERIAMain.SystemVars.SetSystemVarInt("MINUTES_BEFORE_TO", Convert.ToInt32(txtMinPre1.NumericTextBox.EditValue));

            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            DialogResult = DialogResult.OK;
            
        }

        /// <summary>
        /// Keeps the two check boxes opposite and enables panel1 only in month mode.
        /// </summary>
        private void cbGetMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (cbGetMonth.CheckBox.Checked)
            {
                cbCheckCustomer.CheckBox.Checked = false;
                panel1.Enabled = true ;
                // Start defaults to the period's first day.
                ctlStartDa.DateTime.EditValue = mPeriod.DayStart;
                DateTime mDateViewEnd = Convert.ToDateTime(ctlEndDate.DateTime.EditValue);
                DateTime DayEnd_new = mPeriod.DayEnd;
                // The period's end is used only if it is not after today, so the default range
                // already passes the check in btnOK_Click; for a period ending after today, the
                // end date becomes today.
                if (DayEnd_new.CompareTo(DateTime.Today) <= 0)
                {
                    ctlEndDate.DateTime.EditValue = mPeriod.DayEnd;
                }
                else
                {
                    ctlEndDate.DateTime.EditValue = DateTime.Today;
                }
               
            }
            else
            {
                cbCheckCustomer.CheckBox.Checked = true;
                panel1.Enabled = false;
            }
        }

        /// <summary>
        /// Mirror of cbGetMonth_CheckedChanged: checking this box turns month mode off and disables
        /// the date panel, and unchecking it does the reverse.
        /// </summary>
        private void cbCheckCustomer_CheckedChanged(object sender, EventArgs e)
        {
            if (cbCheckCustomer.CheckBox.Checked)
            {
                cbGetMonth.CheckBox.Checked = false;
                panel1.Enabled = false;
            }
            else
            {
                cbGetMonth.CheckBox.Checked = true;
                panel1.Enabled = true;
            }
        }

        private void ctlShortcut1_ShortcutClickHandler(object sender, EventArgs e)
        {
            // Opens the form customization for this dialog at a fixed point.
            this.FormCustomization(new System.Drawing.Point(265, 465), mGARRERIAMain);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose call, not from a
            // finalizer; the base form is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditDataComponent));
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaGroupBox3 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.garreriaGroupBox2 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.txtMinPre2 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtMinPre1 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtSubMIN = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtAddMIN = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.cboShift_No = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.garreriaLabel5 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.cboTime = new GARRERIA.Base.Controls.GARRERIADateEdit();
            this.cboColumns = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.garreriaGroupBox1 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.groupApply = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.garreriaButton1 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaGroupBox4 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.rbGetEmployee = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.garreriaTextCom2 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.rbGetOrganization = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.rbGetAllCompany = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.panel1 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.ctlEndDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ctlStartDa = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.groupBox2 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cbCheckCustomer = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cbGetMonth = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox3)).BeginInit();
            this.garreriaGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox2)).BeginInit();
            this.garreriaGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupApply)).BeginInit();
            this.groupApply.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox4)).BeginInit();
            this.garreriaGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(108, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Đóng";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.HelpText = "";
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(12, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 32);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Đồng ý";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // garreriaGroupBox3
            // 
            this.garreriaGroupBox3.Controls.Add(this.garreriaGroupBox2);
            this.garreriaGroupBox3.Controls.Add(this.cboShift_No);
            this.garreriaGroupBox3.Controls.Add(this.garreriaLabel5);
            this.garreriaGroupBox3.Controls.Add(this.cboTime);
            this.garreriaGroupBox3.Controls.Add(this.cboColumns);
            this.garreriaGroupBox3.Location = new System.Drawing.Point(1, 2);
            this.garreriaGroupBox3.Name = "garreriaGroupBox3";
            this.garreriaGroupBox3.Size = new System.Drawing.Size(266, 354);
            this.garreriaGroupBox3.TabIndex = 20;
            this.garreriaGroupBox3.Text = "Dữ liệu thao tác";
            // 
            // garreriaGroupBox2
            // 
            this.garreriaGroupBox2.Controls.Add(this.txtAddMIN);
            this.garreriaGroupBox2.Controls.Add(this.txtMinPre2);
            this.garreriaGroupBox2.Controls.Add(this.txtSubMIN);
            this.garreriaGroupBox2.Controls.Add(this.txtMinPre1);
            this.garreriaGroupBox2.Location = new System.Drawing.Point(7, 159);
            this.garreriaGroupBox2.Name = "garreriaGroupBox2";
            this.garreriaGroupBox2.Size = new System.Drawing.Size(254, 82);
            this.garreriaGroupBox2.TabIndex = 11;
            this.garreriaGroupBox2.Text = "Thời gian phút nhân bù";
            // 
            // txtMinPre2
            // 
            this.txtMinPre2.BackColor = System.Drawing.Color.Transparent;
            this.txtMinPre2.HelpText = "";
            this.txtMinPre2.IsChanged = false;
            this.txtMinPre2.LabelLength = 84;
            this.txtMinPre2.LabelText = "Phút đến từ ca   ";
            this.txtMinPre2.Location = new System.Drawing.Point(3, 56);
            this.txtMinPre2.Max = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.txtMinPre2.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMinPre2.Name = "txtMinPre2";
            this.txtMinPre2.Size = new System.Drawing.Size(246, 24);
            this.txtMinPre2.TabIndex = 7;
            this.txtMinPre2.Text = "Phút đến từ ca   ";
            // 
            // txtMinPre1
            // 
            this.txtMinPre1.BackColor = System.Drawing.Color.Transparent;
            this.txtMinPre1.HelpText = "";
            this.txtMinPre1.IsChanged = false;
            this.txtMinPre1.LabelLength = 84;
            this.txtMinPre1.LabelText = "Phút đến tối đa";
            this.txtMinPre1.Location = new System.Drawing.Point(3, 20);
            this.txtMinPre1.Max = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.txtMinPre1.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMinPre1.Name = "txtMinPre1";
            this.txtMinPre1.Size = new System.Drawing.Size(246, 24);
            this.txtMinPre1.TabIndex = 6;
            this.txtMinPre1.Text = "Phút đến tối đa";
            // 
            // txtSubMIN
            // 
            this.txtSubMIN.BackColor = System.Drawing.Color.Transparent;
            this.txtSubMIN.HelpText = "";
            this.txtSubMIN.IsChanged = false;
            this.txtSubMIN.LabelLength = 84;
            this.txtSubMIN.LabelText = "Trừ Phút đến";
            this.txtSubMIN.Location = new System.Drawing.Point(3, 56);
            this.txtSubMIN.Max = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.txtSubMIN.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSubMIN.Name = "txtSubMIN";
            this.txtSubMIN.Size = new System.Drawing.Size(246, 24);
            this.txtSubMIN.TabIndex = 5;
            this.txtSubMIN.Text = "Trừ Phút đến";
            // 
            // txtAddMIN
            // 
            this.txtAddMIN.BackColor = System.Drawing.Color.Transparent;
            this.txtAddMIN.HelpText = "";
            this.txtAddMIN.IsChanged = false;
            this.txtAddMIN.LabelLength = 84;
            this.txtAddMIN.LabelText = "Cộng Phút đến";
            this.txtAddMIN.Location = new System.Drawing.Point(3, 20);
            this.txtAddMIN.Max = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.txtAddMIN.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAddMIN.Name = "txtAddMIN";
            this.txtAddMIN.Size = new System.Drawing.Size(246, 24);
            this.txtAddMIN.TabIndex = 4;
            this.txtAddMIN.Text = "Cộng Phút đến";
            // 
            // cboShift_No
            // 
            this.cboShift_No.BackColor = System.Drawing.Color.Transparent;
            this.cboShift_No.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboShift_No.HelpText = "";
            this.cboShift_No.IsChanged = false;
            this.cboShift_No.LabelLength = 85;
            this.cboShift_No.LabelText = "Ca Gần Nhất";
            this.cboShift_No.Location = new System.Drawing.Point(7, 130);
            this.cboShift_No.Name = "cboShift_No";
            this.cboShift_No.Size = new System.Drawing.Size(254, 24);
            this.cboShift_No.TabIndex = 10;
            this.cboShift_No.Text = "Ca Gần Nhất";
            // 
            // garreriaLabel5
            // 
            this.garreriaLabel5.AutoSize = false;
            this.garreriaLabel5.HelpText = "";
            this.garreriaLabel5.Location = new System.Drawing.Point(7, 24);
            this.garreriaLabel5.Name = "garreriaLabel5";
            this.garreriaLabel5.Size = new System.Drawing.Size(100, 16);
            this.garreriaLabel5.TabIndex = 1;
            this.garreriaLabel5.Text = "Thay đổi dữ liệu";
            // 
            // cboTime
            // 
            this.cboTime.EditValue = new System.DateTime(2010, 2, 14, 0, 0, 0, 0);
            this.cboTime.EnterMoveNextControl = true;
            this.cboTime.HelpText = "";
            this.cboTime.Location = new System.Drawing.Point(7, 77);
            this.cboTime.Name = "cboTime";
            this.cboTime.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboTime.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cboTime.Text = "";
            this.cboTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTime.Properties.Mask.EditMask = "dd/MMMM/yyyy";
            this.cboTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cboTime.Size = new System.Drawing.Size(254, 24);
            this.cboTime.TabIndex = 9;
            // 
            // cboColumns
            // 
            this.cboColumns.BackColor = System.Drawing.Color.Transparent;
            this.cboColumns.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboColumns.HelpText = "";
            this.cboColumns.IsChanged = false;
            this.cboColumns.LabelLength = 85;
            this.cboColumns.LabelText = "Loại Thay đổi";
            this.cboColumns.Location = new System.Drawing.Point(7, 45);
            this.cboColumns.Name = "cboColumns";
            this.cboColumns.Size = new System.Drawing.Size(254, 24);
            this.cboColumns.TabIndex = 8;
            this.cboColumns.Text = "Loại Thay đổi";
            // 
            // garreriaGroupBox1
            // 
            this.garreriaGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.garreriaGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.garreriaGroupBox1.Name = "garreriaGroupBox1";
            this.garreriaGroupBox1.Size = new System.Drawing.Size(272, 357);
            this.garreriaGroupBox1.TabIndex = 21;
            // 
            // groupApply
            // 
            this.groupApply.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupApply.Appearance.Options.UseBackColor = true;
            this.groupApply.BorderColor = System.Drawing.Color.Empty;
            this.groupApply.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupApply.Controls.Add(this.garreriaButton1);
            this.groupApply.Controls.Add(this.btnCancel);
            this.groupApply.Controls.Add(this.btnOK);
            this.groupApply.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupApply.Location = new System.Drawing.Point(0, 556);
            this.groupApply.Name = "groupApply";
            this.groupApply.NoBorderColor = false;
            this.groupApply.ShowCaption = false;
            this.groupApply.Size = new System.Drawing.Size(273, 44);
            this.groupApply.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupApply.TabIndex = 24;
            // 
            // garreriaButton1
            // 
            this.garreriaButton1.HelpText = "";
            this.garreriaButton1.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton1.Image")));
            this.garreriaButton1.Location = new System.Drawing.Point(201, 6);
            this.garreriaButton1.Name = "garreriaButton1";
            this.garreriaButton1.Size = new System.Drawing.Size(65, 32);
            this.garreriaButton1.TabIndex = 0;
            this.garreriaButton1.ToolTip = "Hỗ trợ";
            this.garreriaButton1.Click += new System.EventHandler(this.ctlShortcut1_ShortcutClickHandler);
            // 
            // garreriaGroupBox4
            // 
            this.garreriaGroupBox4.Controls.Add(this.rbGetEmployee);
            this.garreriaGroupBox4.Controls.Add(this.garreriaTextCom2);
            this.garreriaGroupBox4.Controls.Add(this.rbGetOrganization);
            this.garreriaGroupBox4.Controls.Add(this.rbGetAllCompany);
            this.garreriaGroupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.garreriaGroupBox4.Location = new System.Drawing.Point(0, 357);
            this.garreriaGroupBox4.Name = "garreriaGroupBox4";
            this.garreriaGroupBox4.Size = new System.Drawing.Size(272, 88);
            this.garreriaGroupBox4.TabIndex = 25;
            this.garreriaGroupBox4.Text = "Cập Nhật cho";
            // 
            // rbGetEmployee
            // 
            this.rbGetEmployee.AutoSize = true;
            this.rbGetEmployee.HelpText = "";
            this.rbGetEmployee.Location = new System.Drawing.Point(12, 64);
            this.rbGetEmployee.Name = "rbGetEmployee";
            this.rbGetEmployee.Size = new System.Drawing.Size(213, 17);
            this.rbGetEmployee.TabIndex = 3;
            this.rbGetEmployee.Text = "Người Nhận Hồ sơ đương nhiệm";
            this.rbGetEmployee.UseVisualStyleBackColor = true;
            // 
            // garreriaTextCom2
            // 
            this.garreriaTextCom2.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom2.CharacterCasing = CharacterCasing.Normal;
            this.garreriaTextCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom2.HelpText = "";
            this.garreriaTextCom2.LabelLength = 95;
            this.garreriaTextCom2.LabelText = "Đối tượng Cập Nhật";
            this.garreriaTextCom2.Location = new System.Drawing.Point(5, 16);
            this.garreriaTextCom2.Name = "garreriaTextCom2";
            this.garreriaTextCom2.Size = new System.Drawing.Size(262, 24);
            this.garreriaTextCom2.TabIndex = 2;
            this.garreriaTextCom2.Text = "Đối tượng Cập Nhật";
            // 
            // rbGetOrganization
            // 
            this.rbGetOrganization.AutoSize = true;
            this.rbGetOrganization.HelpText = "";
            this.rbGetOrganization.Location = new System.Drawing.Point(12, 45);
            this.rbGetOrganization.Name = "rbGetOrganization";
            this.rbGetOrganization.Size = new System.Drawing.Size(168, 17);
            this.rbGetOrganization.TabIndex = 1;
            this.rbGetOrganization.Text = "Tổ đương nhiệm- Bộ phận";
            this.rbGetOrganization.UseVisualStyleBackColor = true;
            // 
            // rbGetAllCompany
            // 
            this.rbGetAllCompany.AutoSize = true;
            this.rbGetAllCompany.Checked = true;
            this.rbGetAllCompany.HelpText = "";
            this.rbGetAllCompany.Location = new System.Drawing.Point(12, 26);
            this.rbGetAllCompany.Name = "rbGetAllCompany";
            this.rbGetAllCompany.Size = new System.Drawing.Size(74, 17);
            this.rbGetAllCompany.TabIndex = 0;
            this.rbGetAllCompany.TabStop = true;
            this.rbGetAllCompany.Text = "Toàn Công ty";
            this.rbGetAllCompany.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.panel1.Controls.Add(this.ctlEndDate);
            this.panel1.Controls.Add(this.ctlStartDa);
            this.panel1.Location = new System.Drawing.Point(6, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(255, 82);
            this.panel1.TabIndex = 26;
            // 
            // ctlEndDate
            // 
            this.ctlEndDate.BackColor = System.Drawing.Color.Transparent;
            this.ctlEndDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlEndDate.HelpText = "";
            this.ctlEndDate.IsChanged = false;
            this.ctlEndDate.LabelLength = 85;
            this.ctlEndDate.LabelText = "Đến ngày";
            this.ctlEndDate.Location = new System.Drawing.Point(4, 52);
            this.ctlEndDate.Name = "ctlEndDate";
            this.ctlEndDate.Size = new System.Drawing.Size(246, 24);
            this.ctlEndDate.TabIndex = 18;
            this.ctlEndDate.Text = "Đến ngày";
            // 
            // ctlStartDa
            // 
            this.ctlStartDa.BackColor = System.Drawing.Color.Transparent;
            this.ctlStartDa.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlStartDa.HelpText = "";
            this.ctlStartDa.IsChanged = false;
            this.ctlStartDa.LabelLength = 85;
            this.ctlStartDa.LabelText = "Từ ngày";
            this.ctlStartDa.Location = new System.Drawing.Point(4, 20);
            this.ctlStartDa.Name = "ctlStartDa";
            this.ctlStartDa.Size = new System.Drawing.Size(246, 24);
            this.ctlStartDa.TabIndex = 17;
            this.ctlStartDa.Text = "Từ ngày";
            // 
            // groupBox2
            // 
            this.groupBox2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.cbCheckCustomer);
            this.groupBox2.Controls.Add(this.cbGetMonth);
            this.groupBox2.Location = new System.Drawing.Point(6, 445);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(266, 117);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.Text = "Lấy dữ liệu máy";
            // 
            // cbCheckCustomer
            // 
            this.cbCheckCustomer.BackColor = System.Drawing.Color.Transparent;
            this.cbCheckCustomer.HelpText = "";
            this.cbCheckCustomer.LabelLenght = 74;
            this.cbCheckCustomer.LabelText = "Chấm công KH";
            this.cbCheckCustomer.Location = new System.Drawing.Point(5, 35);
            this.cbCheckCustomer.Name = "cbCheckCustomer";
            this.cbCheckCustomer.Size = new System.Drawing.Size(256, 20);
            this.cbCheckCustomer.TabIndex = 28;
            this.cbCheckCustomer.Text = "Chấm công KH";
            this.cbCheckCustomer.CheckedChanged += new System.EventHandler(this.cbCheckCustomer_CheckedChanged);
            // 
            // cbGetMonth
            // 
            this.cbGetMonth.BackColor = System.Drawing.Color.Transparent;
            this.cbGetMonth.HelpText = "";
            this.cbGetMonth.LabelLenght = 74;
            this.cbGetMonth.LabelText = "Lấy dữ liệu theo tháng";
            this.cbGetMonth.Location = new System.Drawing.Point(5, 14);
            this.cbGetMonth.Name = "cbGetMonth";
            this.cbGetMonth.Size = new System.Drawing.Size(256, 20);
            this.cbGetMonth.TabIndex = 27;
            this.cbGetMonth.Text = "Lấy dữ liệu theo tháng";
            this.cbGetMonth.CheckedChanged += new System.EventHandler(this.cbGetMonth_CheckedChanged);
            // 
            // FrmEditDataComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(273, 600);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.garreriaGroupBox4);
            this.Controls.Add(this.garreriaGroupBox1);
            this.Controls.Add(this.groupApply);
            this.Controls.Add(this.garreriaGroupBox3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditDataComponent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cấu hình tham số máy chấm công";
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox3)).EndInit();
            this.garreriaGroupBox3.ResumeLayout(false);
            this.garreriaGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox2)).EndInit();
            this.garreriaGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupApply)).EndInit();
            this.groupApply.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox4)).EndInit();
            this.garreriaGroupBox4.ResumeLayout(false);
            this.garreriaGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        protected GARRERIAButton btnCancel;
        protected GARRERIAButton btnOK;
        private GARRERIAGroupBox garreriaGroupBox3;
        private GARRERIAGroupBox garreriaGroupBox1;
        private GARRERIAShadowPanel groupApply;
        private GARRERIAGroupBox garreriaGroupBox2;
        private GARRERIALabel garreriaLabel5;
        private GARRERIADateEdit cboTime;
        protected GARRERIAComboCom cboColumns;
        private GARRERIAGroupBox garreriaGroupBox4;
        private GARRERIARadioButton rbGetEmployee;
        private GARRERIATextCom garreriaTextCom2;
        private GARRERIARadioButton rbGetOrganization;
        private GARRERIARadioButton rbGetAllCompany;
        private GARRERIAComboCom cboShift_No;
        /// <summary>
        /// Holds the start and end date pickers; it is enabled only while month mode is checked.
        /// </summary>
        private GARRERIAGroupBox panel1;
        private GARRERIADateCom ctlEndDate;
        private GARRERIADateCom ctlStartDa;
        private GARRERIAGroupBox groupBox2;
        private GARRERIACheckCom cbCheckCustomer;
        private GARRERIACheckCom cbGetMonth;
        private GARRERIAButton garreriaButton1;
        /// <summary>
        /// The four minute boxes; each is loaded from and saved to its own system variable.
        /// </summary>
        private GARRERIANumericCom txtSubMIN;
        private GARRERIANumericCom txtAddMIN;
        private GARRERIANumericCom txtMinPre2;
        private GARRERIANumericCom txtMinPre1;
    }
}
