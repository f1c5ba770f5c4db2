/*
 * Provides a dialog for choosing a reporting period, and for some callers an organization, before
 * an HR report or list is run. Each constructor fills the period combo from a ReportPeriod loader
 * or from a caller's list, selects the first entry or the first whose start month matches
 * month_value, and shows either the Pr_Organization lookup or the HR_Organization combo. Changing
 * the period copies its dates into the two date editors; they are editable only for an entry whose
 * DayStart equals DayEnd. On OK, btnSelect_Click builds Period and the organization strings from
 * the controls and the tables loaded into MyF_CoSo. Callers read Period, Pr_Org_Id and Org_Id
 * after the dialog closes.
 */
namespace GARRERIA.ShareUI.HRM
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using GARRERIA.Base.Business;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.ShareUI.Common;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmHr_GetPeriod : FrmBaseForm
    {
        /// <summary>
        /// Backing store for Org_Id; stays empty unless the HR_Organization combo is visible and
        /// has a value on OK.
        /// </summary>
        private string Myfprid_month_user = string.Empty;
        /// <summary>
        /// Backing store for Pr_Org_Id; stays empty unless the Pr_Organization lookup holds an ID
        /// longer than two characters on OK.
        /// </summary>
        private string Myfprid_user = string.Empty;
        /// <summary>
        /// Holds the organization tables loaded by the constructors; the lookup controls bind to it
        /// and btnSelect_Click reads it by table name.
        /// </summary>
        private DataSet MyF_CoSo = new DataSet();
        /// <summary>
        /// Set only by btnSelect_Click or the Period setter.
        /// </summary>
        private ReportPeriod myPeriod;
        private IContainer myTheme;
        private GARRERIAButton txtBtnCountinue;
        private GARRERIAButton txtBtnOK;
        private GARRERIASingleComboCom txtListPeriod;
        public GARRERIADateCom txtDay_End;
        public GARRERIADateCom txtDay_Start;
        public GARRERIANameIDCom txtID_Pr_Organization_id;
        private GARRERIAComboCom txt_Loai_TK_Luong;
        private GARRERIAButton txt1;

        /// <summary>
        /// Only builds the controls; no periods are loaded, so the list stays empty.
        /// </summary>
        public FrmHr_GetPeriod()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Unlike the other loading constructors, this one also copies the first period's dates
        /// into the editors right away.
        /// </summary>
        public FrmHr_GetPeriod(GARRERIAMain ftsmain) : base(ftsmain, false)
        {
            this.InitializeComponent();
            this.LoadLayout(base.GARRERIAMain);
            ArrayList items = ReportPeriod.LoadReportPeriod(base.GARRERIAMain);
            this.txtListPeriod.Set(items);
            this.txtListPeriod.ComboBox.SelectedIndex = 0;
            ReportPeriod reportPeriod = (ReportPeriod) this.txtListPeriod.ComboBox.SelectedItem;
            this.txtDay_Start.DateTime.EditValue = reportPeriod.DayStart;
            this.txtDay_End.DateTime.EditValue = reportPeriod.DayEnd;
        }

        public FrmHr_GetPeriod(GARRERIAMain ftsmain, bool bymonth) : base(ftsmain, true)
        {
            this.InitializeComponent();
            this.LoadLayout(base.GARRERIAMain);
            // Chooses between month periods and the standard period list; either way the first
            // entry is selected.
            if (bymonth)
            {
                ArrayList items = ReportPeriod.LoadReportPeriodByMonth(base.GARRERIAMain);
                this.txtListPeriod.Set(items);
                this.txtListPeriod.ComboBox.SelectedIndex = 0;
            }
            else
            {
                ArrayList periods = ReportPeriod.LoadReportPeriod(base.GARRERIAMain);
                this.txtListPeriod.Set(periods);
                this.txtListPeriod.ComboBox.SelectedIndex = 0;
            }
        }

        public FrmHr_GetPeriod(GARRERIAMain ftsmain, bool bymonth, int month_value) : base(ftsmain, true)
        {
            this.InitializeComponent();
            this.LoadLayout(base.GARRERIAMain);
            if (bymonth)
            {
                ArrayList items = ReportPeriod.LoadReportPeriodByMonth(base.GARRERIAMain);
                this.txtListPeriod.Set(items);
                this.txtListPeriod.ComboBox.SelectedIndex = 0;
            }
            else
            {
                ArrayList periods = ReportPeriod.LoadReportPeriod(base.GARRERIAMain);
                this.txtListPeriod.Set(periods);
                this.txtListPeriod.ComboBox.SelectedIndex = 0;
            }
            // Picks the first period whose start month equals month_value; for example, with
            // month_value 3 and a March period at index 2, index 2 is selected. With no match,
            // index 0 stays selected.
            for (int i = 0; i < this.txtListPeriod.ComboBox.Properties.Items.Count; i++)
            {
                if (((ReportPeriod) this.txtListPeriod.ComboBox.Properties.Items[i]).DayStart.Month == month_value)
                {
                    this.txtListPeriod.ComboBox.SelectedIndex = i;
                    return;
                }
            }
        }

        public FrmHr_GetPeriod(GARRERIAMain ftsmain, bool bymonth, int month_value, string pr_org_id) : base(ftsmain, true)
        {
            this.InitializeComponent();
            this.LoadLayout(base.GARRERIAMain);
            if (bymonth)
            {
                ArrayList items = ReportPeriod.LoadReportPeriodByMonth(base.GARRERIAMain);
                this.txtListPeriod.Set(items);
                this.txtListPeriod.ComboBox.SelectedIndex = 0;
            }
            else
            {
                ArrayList periods = ReportPeriod.LoadReportPeriod(base.GARRERIAMain);
                this.txtListPeriod.Set(periods);
                this.txtListPeriod.ComboBox.SelectedIndex = 0;
            }
            for (int i = 0; i < this.txtListPeriod.ComboBox.Properties.Items.Count; i++)
            {
                if (((ReportPeriod) this.txtListPeriod.ComboBox.Properties.Items[i]).DayStart.Month == month_value)
                {
                    this.txtListPeriod.ComboBox.SelectedIndex = i;
                    break;
                }
            }
            // Swaps the HR_Organization combo for the Pr_Organization lookup, which
            // btnSelect_Click then reads.
            this.txt_Loai_TK_Luong.Visible = false;
            this.txtID_Pr_Organization_id.Visible = true;
            // Loads Pr_Organization into MyF_CoSo before Set, so the lookup control and
            // btnSelect_Click can find the table by name.
            DataTable table = base.GARRERIAMain.TableManager.LoadLocalizedTable(this.MyF_CoSo, "Pr_Organization", "Pr_Organization_Id", string.Empty);
            this.txtID_Pr_Organization_id.Set(base.GARRERIAMain, this.MyF_CoSo, "Pr_Organization", ListType.GRID, "Pr_Organization_Id", false);
            // Routes lookups through cbxUnit_Lookup so a changed value is committed to MyF_CoSo.
            this.txtID_Pr_Organization_id.Lookup += new LookupEventHandler(this.cbxUnit_Lookup);
        }

        /// <summary>
        /// tuyyrow is passed on to the period loaders, and the HR_Organization combo is shown
        /// instead of the lookup.
        /// </summary>
        public FrmHr_GetPeriod(GARRERIAMain ftsmain, bool bymonth, bool tuyyrow, string org_id, int month_value) : base(ftsmain, true)
        {
            this.InitializeComponent();
            this.LoadLayout(base.GARRERIAMain);
            if (bymonth)
            {
                ArrayList monthPeriods = ReportPeriod.LoadReportPeriodByMonth(base.GARRERIAMain, tuyyrow);
                this.txtListPeriod.Set(monthPeriods);
                this.txtListPeriod.ComboBox.SelectedIndex = 0;
            }
            else
            {
                ArrayList periods = ReportPeriod.LoadReportPeriod(base.GARRERIAMain, tuyyrow);
                this.txtListPeriod.Set(periods);
                this.txtListPeriod.ComboBox.SelectedIndex = 0;
            }
            for (int i = 0; i < this.txtListPeriod.ComboBox.Properties.Items.Count; i++)
            {
                if (((ReportPeriod) this.txtListPeriod.ComboBox.Properties.Items[i]).DayStart.Month == month_value)
                {
                    this.txtListPeriod.ComboBox.SelectedIndex = i;
                    break;
                }
            }
            this.txtID_Pr_Organization_id.Visible = false;
            this.txt_Loai_TK_Luong.Visible = true;
            // Moves the organization combo to (157, 8).
            this.txt_Loai_TK_Luong.Location = new Point(0x9d, 8);
            DataTable table = base.GARRERIAMain.TableManager.LoadLocalizedTable(this.MyF_CoSo, "HR_Organization", "Org_Id", string.Empty);
            // Binds the combo to HR_Organization, showing Org_Name and returning Org_Id as its
            // EditValue.
            this.txt_Loai_TK_Luong.Set(base.GARRERIAMain, "HR_Organization", this.MyF_CoSo, "Org_Name", "Org_Id", ComboComType.NameOnly, false, GARRERIAComboCom.GARRERIAComboComMode.Normal);
        }

        /// <summary>
        /// Loads month periods through LoadReportPeriodByMonth_PR with yearOld; the non-month
        /// branch always passes true.
        /// </summary>
        public FrmHr_GetPeriod(GARRERIAMain ftsmain, bool bymonth, string org_id, int month_value, bool yearOld) : base(ftsmain, true)
        {
            this.InitializeComponent();
            this.LoadLayout(base.GARRERIAMain);
            if (bymonth)
            {
                ArrayList target = ReportPeriod.LoadReportPeriodByMonth_PR(base.GARRERIAMain, yearOld);
                this.txtListPeriod.Set(target);
                this.txtListPeriod.ComboBox.SelectedIndex = 0;
            }
            else
            {
                ArrayList periods = ReportPeriod.LoadReportPeriod(base.GARRERIAMain, true);
                this.txtListPeriod.Set(periods);
                this.txtListPeriod.ComboBox.SelectedIndex = 0;
            }
            for (int i = 0; i < this.txtListPeriod.ComboBox.Properties.Items.Count; i++)
            {
                if (((ReportPeriod) this.txtListPeriod.ComboBox.Properties.Items[i]).DayStart.Month == month_value)
                {
                    this.txtListPeriod.ComboBox.SelectedIndex = i;
                    break;
                }
            }
            this.txtID_Pr_Organization_id.Visible = false;
            this.txt_Loai_TK_Luong.Visible = true;
            this.txt_Loai_TK_Luong.Location = new Point(0x9d, 8);
            DataTable table = base.GARRERIAMain.TableManager.LoadLocalizedTable(this.MyF_CoSo, "HR_Organization", "Org_Id", string.Empty);
            this.txt_Loai_TK_Luong.Set(base.GARRERIAMain, "HR_Organization", this.MyF_CoSo, "Org_Name", "Org_Id", ComboComType.NameOnly, false, GARRERIAComboCom.GARRERIAComboComMode.Normal);
        }

        /// <summary>
        /// Shows the caller's own period list; the org controls keep their designer visibility.
        /// </summary>
        public FrmHr_GetPeriod(GARRERIAMain ftsmain, ArrayList ar) : base(ftsmain, false)
        {
            this.InitializeComponent();
            this.LoadLayout(base.GARRERIAMain);
            this.txtListPeriod.Set(ar);
            this.txtListPeriod.ComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Closes with DialogResult.OK without reading any control, so Period and the org strings
        /// keep their current values.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// Builds the dialog's results from the controls; callers should read the properties only
        /// after this has run.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            this.myPeriod = (ReportPeriod) this.txtListPeriod.ComboBox.SelectedItem;
            // An entry whose DayStart equals DayEnd has no fixed range, so a new ReportPeriod is
            // built from the two date editors, paired with the year-start dates from the main
            // object.
            if (this.myPeriod.DayStart == this.myPeriod.DayEnd)
            {
                this.myPeriod = new ReportPeriod(string.Empty, base.GARRERIAMain.DayStartOfFirstYear, Convert.ToDateTime(this.txtDay_Start.DateTime.EditValue), Convert.ToDateTime(this.txtDay_End.DateTime.EditValue), base.GARRERIAMain.DayStartOfCurrentYear);
            }
            if (this.txtID_Pr_Organization_id.Visible && (this.txtID_Pr_Organization_id.txtID.EditValue != null))
            {
                // IDs of two characters or fewer are ignored and leave Pr_Org_Id unchanged.
                if (this.txtID_Pr_Organization_id.txtID.EditValue.ToString().Length > 2)
                {
                    this.Pr_Org_Id = this.txtID_Pr_Organization_id.txtID.EditValue.ToString();
                    // Replaces the chosen ID with the literal "XYZ", then
                    // GetChildOrganization_HR's result for that ID in the Pr_Organization table,
                    // then a trailing comma.
                    this.Pr_Org_Id = string.Concat("XYZ", Dm_HR_Organization.GetChildOrganization_HR(this.MyF_CoSo.Tables["Pr_Organization"], this.Pr_Org_Id), ",");
                }
            }
            if (this.txt_Loai_TK_Luong.Visible && (this.txt_Loai_TK_Luong.ComboBox.EditValue != null))
            {
                if (this.txt_Loai_TK_Luong.ComboBox.EditValue.ToString().Length > 0)
                {
                    this.Org_Id = this.txt_Loai_TK_Luong.ComboBox.EditValue.ToString();
                    // Replaces the chosen Org_Id with the quoted literal 'XYZ' followed by the
                    // PopulateString form of the child organizations found in HR_Organization.
                    this.Org_Id = string.Concat("'XYZ'", Functions.PopulateString(Dm_Organization.GetChildOrganization(this.MyF_CoSo.Tables["HR_Organization"], this.Org_Id)));
                }
            }
            this.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// Keeps the date editors in step with the selected period; any exception goes to the
        /// exception manager instead of escaping the event.
        /// </summary>
        private void cbxList_Period_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if ((this.txtListPeriod != null) && (this.txtListPeriod.ComboBox.SelectedIndex >= 0))
                {
                    ReportPeriod selectedItem = (ReportPeriod) this.txtListPeriod.ComboBox.SelectedItem;
                    this.txtDay_Start.DateTime.EditValue = selectedItem.DayStart;
                    this.txtDay_End.DateTime.EditValue = selectedItem.DayEnd;
                    // Only an entry with equal start and end dates lets the user edit the range,
                    // matching the rebuild in btnSelect_Click.
                    if (selectedItem.DayStart == selectedItem.DayEnd)
                    {
                        this.txtDay_Start.Enabled = true;
                        this.txtDay_End.Enabled = true;
                    }
                    else
                    {
                        this.txtDay_Start.Enabled = false;
                        this.txtDay_End.Enabled = false;
                    }
                }
            }
            catch (Exception exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Runs the lookup and, when the control reports a change, ends the pending edit on
        /// Pr_Organization so MyF_CoSo holds the new value.
        /// </summary>
        private void cbxUnit_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom) sender).ProcessLookup();
                if (((GARRERIANameIDCom) sender).IsChanged)
                {
                    this.BindingContext[this.MyF_CoSo, "Pr_Organization"].EndCurrentEdit();
                }
            }
            catch (GARRERIAException exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
            catch (Exception exception2)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception2);
            }
        }

        /// <summary>
        /// Resolves a dictionary list form type by table name through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves a dictionary edit-detail form type by table name through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Opens the base form customization at (20, 20).
        /// </summary>
        private void txtFormCus_Click(object sender, EventArgs e)
        {
            base.FormCustomization(new Point(20, 20), base.GARRERIAMain);
        }

        /// <summary>
        /// Disposes myTheme only when disposing and it has been assigned, then lets the base
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.myTheme != null))
            {
                this.myTheme.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// txtBtnOK is wired to btnOk_Click and txtBtnCountinue to btnSelect_Click. txt1 is placed
        /// inside txt_Loai_TK_Luong, not groupBox, so it shows and hides with that combo. The org
        /// lookup, the org combo and the period list all start at the top-left of the group box,
        /// and the constructors then choose which org control is visible.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmHr_GetPeriod));
            this.txtBtnOK = new GARRERIAButton();
            this.txtBtnCountinue = new GARRERIAButton();
            this.txtListPeriod = new GARRERIASingleComboCom();
            this.txtDay_Start = new GARRERIADateCom();
            this.txtDay_End = new GARRERIADateCom();
            this.txtID_Pr_Organization_id = new GARRERIANameIDCom();
            this.txt_Loai_TK_Luong = new GARRERIAComboCom();
            this.txt1 = new GARRERIAButton();
            ((ISupportInitialize) this.groupBox).BeginInit();
            this.groupBox.SuspendLayout();
            this.txt_Loai_TK_Luong.SuspendLayout();
            base.SuspendLayout();
            this.groupBox.BlankWidth = 3;
            this.groupBox.Controls.Add(this.txt_Loai_TK_Luong);
            this.groupBox.Controls.Add(this.txtID_Pr_Organization_id);
            this.groupBox.Controls.Add(this.txtListPeriod);
            this.groupBox.Controls.Add(this.txtDay_Start);
            this.groupBox.Controls.Add(this.txtDay_End);
            this.groupBox.Controls.Add(this.txtBtnCountinue);
            this.groupBox.Controls.Add(this.txtBtnOK);
            this.groupBox.Dock = DockStyle.None;
            this.groupBox.Location = new Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Blue";
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new Size(0x1b8, 100);
            this.txtBtnOK.HelpText = "";
            this.txtBtnOK.Location = new Point(0x130, 0x16);
            this.txtBtnOK.Name = "txtFormCus";
            this.txtBtnOK.Size = new Size(0x5b, 0x1f);
            this.txtBtnOK.TabIndex = 20;
            this.txtBtnOK.Text = "&Hủy";
            this.txtBtnOK.Click += new EventHandler(this.btnOk_Click);
            this.txtBtnCountinue.HelpText = "";
            this.txtBtnCountinue.Location = new Point(0x130, 0x43);
            this.txtBtnCountinue.Name = "cmdBtnOK";
            this.txtBtnCountinue.Size = new Size(0x5b, 0x1f);
            this.txtBtnCountinue.TabIndex = 0x1f;
            this.txtBtnCountinue.Text = "&OK";
            this.txtBtnCountinue.Click += new EventHandler(this.btnSelect_Click);
            this.txtListPeriod.HelpText = "";
            this.txtListPeriod.LabelText = "Kỳ lọc";
            this.txtListPeriod.Location = new Point(8, 8);
            this.txtListPeriod.Name = "cbxListPeriod";
            this.txtListPeriod.Size = new Size(0x115, 0x1a);
            this.txtListPeriod.TabIndex = 0x13;
            this.txtListPeriod.Text = "Kỳ lọc";
            this.txtListPeriod.ComboChange += new ComboChangedEventHandler(this.cbxList_Period_ComboChange);
            this.txtDay_Start.DisableBackColor = Color.WhiteSmoke;
            this.txtDay_Start.HelpText = "";
            this.txtDay_Start.IsChanged = false;
            this.txtDay_Start.LabelText = "Từ";
            this.txtDay_Start.Location = new Point(8, 0x20);
            this.txtDay_Start.Name = "txtTuNgay";
            this.txtDay_Start.Size = new Size(0x115, 0x1a);
            this.txtDay_Start.TabIndex = 0x16;
            this.txtDay_Start.Text = "Từ";
            this.txtDay_End.DisableBackColor = Color.WhiteSmoke;
            this.txtDay_End.HelpText = "";
            this.txtDay_End.IsChanged = false;
            this.txtDay_End.LabelText = "Đến";
            this.txtDay_End.Location = new Point(8, 0x3c);
            this.txtDay_End.Name = "txtDenNgay";
            this.txtDay_End.Size = new Size(0x115, 0x1a);
            this.txtDay_End.TabIndex = 0x18;
            this.txtDay_End.Text = "Đến";
            this.txtID_Pr_Organization_id.BackColor = Color.Transparent;
            this.txtID_Pr_Organization_id.DisplayName = "";
            this.txtID_Pr_Organization_id.HelpText = "";
            this.txtID_Pr_Organization_id.IsChanged = false;
            this.txtID_Pr_Organization_id.LabelText = "Tổ chức";
            this.txtID_Pr_Organization_id.Location = new Point(8, 8);
            this.txtID_Pr_Organization_id.Name = "cbxUnit";
            this.txtID_Pr_Organization_id.Size = new Size(0x115, 0x1a);
            this.txtID_Pr_Organization_id.TabIndex = 0x1a;
            this.txtID_Pr_Organization_id.Text = "Tổ chức";
            this.txtID_Pr_Organization_id.TextIDLength = 15;
            this.txtID_Pr_Organization_id.TextNameLength = 0x30;
            this.txt_Loai_TK_Luong.Controls.Add(this.txt1);
            this.txt_Loai_TK_Luong.DisableBackColor = Color.WhiteSmoke;
            this.txt_Loai_TK_Luong.HelpText = "";
            this.txt_Loai_TK_Luong.IsChanged = false;
            this.txt_Loai_TK_Luong.LabelText = "Tổ chức";
            this.txt_Loai_TK_Luong.Location = new Point(8, 7);
            this.txt_Loai_TK_Luong.Name = "cbxOrgId";
            this.txt_Loai_TK_Luong.Size = new Size(0x115, 0x1a);
            this.txt_Loai_TK_Luong.TabIndex = 0x19;
            this.txt_Loai_TK_Luong.Text = "Tổ chức";
            this.txt1.Appearance.Options.UseTextOptions = true;
            this.txt1.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.txt1.HelpText = "";
            this.txt1.Image = (Image) resources.GetObject("btnFormCus.Image");
            this.txt1.Location = new Point(0x130, 7);
            this.txt1.Name = "btnFormCus";
            this.txt1.Size = new Size(0x5b, 0x1f);
            this.txt1.TabIndex = 20;
            this.txt1.Text = "Tùy chỉnh";
            this.txt1.ToolTip = "Tùy chỉnh Form";
            this.txt1.Click += new EventHandler(this.txtFormCus_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1b8, 0xbe);
            base.ControlBox = false;
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "FrmGetPeriod";
            this.Text = "Lọc dữ liệu";
            ((ISupportInitialize) this.groupBox).EndInit();
            this.groupBox.ResumeLayout(false);
            this.txt_Loai_TK_Luong.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Holds the chosen range after OK; null if the dialog closed before btnSelect_Click set
        /// it.
        /// </summary>
        public ReportPeriod Period
        {
            get
            {
                return this.myPeriod;
            }
            set
            {
                this.myPeriod = value;
            }
        }

        /// <summary>
        /// After OK, holds the comma-terminated "XYZ" child list from the Pr_Organization lookup,
        /// or the empty string.
        /// </summary>
        public string Pr_Org_Id
        {
            get
            {
                return this.Myfprid_user;
            }
            set
            {
                this.Myfprid_user = value;
            }
        }

        /// <summary>
        /// After OK, holds the 'XYZ'-prefixed child list from the HR_Organization combo, or the
        /// empty string.
        /// </summary>
        public string Org_Id
        {
            get
            {
                return this.Myfprid_month_user;
            }
            set
            {
                this.Myfprid_month_user = value;
            }
        }
    }
}
