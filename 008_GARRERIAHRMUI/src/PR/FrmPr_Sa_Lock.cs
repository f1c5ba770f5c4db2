/*
 * Shows a dialog that edits a single Pr_Sa_Lock record, meaning a lock type, a start and end day
 * and an Increments flag. The full constructor stores the requested period and type, builds the
 * controls and creates the business object through LoadData. It then binds each editor to a column
 * of that object's DataSet and locks down the editors and toolbar in SetControls. The whole
 * toolbar is hidden, so the dialog is driven only by its own two buttons: one saves and closes,
 * the other cancels.
 */
using System;
using System.Drawing;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Tools;
using System.Windows.Forms;

using GARRERIA.HRMBusiness;
using GARRERIA.ReportBase;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using IntConstants = Resources.IntConstants;
using StringTable = Resources.StringTable;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Sa_Lock : FrmDataEditDetail
    {
        /// <summary>
        /// Holds the same object as DataObject, typed as Pr_Sa_Lock, so the period and type
        /// properties can be set directly; null until the first LoadData call.
        /// </summary>
        private HRMBusiness.PR.Pr_Sa_Lock _item = null;

        /// <summary>
        /// Start day of the period to load; it is copied into Day_Start on every LoadData call
        /// after the first.
        /// </summary>
        private DateTime reportOptionTwo;
        private DateTime reportPeriodDate;
        private String pr_sa_lock_type;

        private bool IsCheckEditPermission = false;

        private System.ComponentModel.IContainer components = null;
        private GARRERIAButton bt_close;
        private GARRERIAButton garreRiaButton1;
        private GARRERIADateCom dtpDay_End;
        private GARRERIADateCom dtpDay_Start;
        private GARRERIACheckCom chkIncrements;
        private GARRERIAComboCom cboPr_Sa_Lock_Type;

        public FrmPr_Sa_Lock()
        {
            this.reportOptionTwo = DateTime.Today;
            this.reportPeriodDate = DateTime.Today;
            this.pr_sa_lock_type = String.Empty;

            // Only this parameterless constructor sets the flag; it is compared with the current
            // employee authority.
            this.IsCheckEditPermission = (Constant.EMPLOYEE_AUTH == HRMAuthConstant.EDIT);

            this.InitializeComponent();
        }

        public FrmPr_Sa_Lock(GARRERIAMain ftsmain,
            DateTime day_start,
            DateTime day_end,
            String pr_sa_lock_type)
            : base(ftsmain, Constant.EMPLOYEE_AUTH == HRMAuthConstant.EDIT)
        {
            this.reportOptionTwo = day_start;
            this.reportPeriodDate = day_end;
            this.pr_sa_lock_type = pr_sa_lock_type;

            this.InitializeComponent();

            // LoadData must come before BinControls, because the bindings read DataObject.DataSet
            // and TableName, which exist only after the first LoadData call creates the object.
            this.LoadData();

            this.LoadLayout();
            this.LayoutItems();

            this.BinControls();
            this.SetControls();
        }

        public override void LoadData()
        {
            // The first call only creates the business object and returns without querying. The
            // stored period and type are applied only when LoadData runs again with _item already
            // set.
            if (null == this._item)
            {
                this.DataObject = new HRMBusiness.PR.Pr_Sa_Lock(this.GARRERIAMain, Constant.EMPLOYEE_AUTH == HRMAuthConstant.EDIT);
                this._item = (HRMBusiness.PR.Pr_Sa_Lock)this.DataObject;
                return;//return for the first load
            }

            this._item.Day_Start = this.reportOptionTwo;
            this._item.Day_End = this.reportPeriodDate;
            this._item.Pr_SaLockType = this.pr_sa_lock_type;
            this._item.LoadData();
            // When the query finds no row for the period, a new record is added so the bound
            // editors have a row to show and edit.
            if (this._item.DataTable.Rows.Count == 0)
            {
                this.NewRecord();
            }
        }

        public override void BinControls()
        {
            // Each binding joins the table name to a column name, for example TableName +
            // ".Day_Start", so DataObject must already be assigned.
            Binding binderLock_type = this.cboPr_Sa_Lock_Type.ComboBox.DataBindings.Add("text",
                              this.DataObject.DataSet,
                              this.DataObject.TableName + ".Pr_SaLockType");

            Binding binderDay_start = this.dtpDay_Start.DateTime.DataBindings.Add("text",
                                           this.DataObject.DataSet,
                                           this.DataObject.TableName + ".Day_Start");

            Binding binderDay_end = this.dtpDay_End.DateTime.DataBindings.Add("text",
                                           this.DataObject.DataSet,
                                           this.DataObject.TableName + ".Day_End");
            
            // The check editor binds EditValue rather than text, so the column receives the check
            // state itself.
            Binding binderIncrements = this.chkIncrements.CheckBox.DataBindings.Add("EditValue",
                               this.DataObject.DataSet,
                               this.DataObject.TableName + ".Increments");

        }

        public override void SetControls()
        {
            this.cboPr_Sa_Lock_Type.Set(HRMBusiness.PR.Pr_Sa_Lock_Type.GetSaLockList(GARRERIAMain));

            this.FocusControl = this.chkIncrements;

            // The lock type and start day are fixed by the caller and can only be viewed; the end
            // day is locked only when IsCheckEditPermission is true.
            this.cboPr_Sa_Lock_Type.ComboBox.Properties.ReadOnly = true;
            this.dtpDay_Start.DateTime.Properties.ReadOnly = true;

            if (this.IsCheckEditPermission)
            {
                this.dtpDay_End.DateTime.Properties.ReadOnly = true;
            }

            // Every toolbar command is hidden, leaving the two form buttons as the only way to
            // save or leave.
            this.toolbar.CopyVisible = BarItemVisibility.Never;
            this.toolbar.NewVisible = BarItemVisibility.Never;
            this.toolbar.DeleteVisible = BarItemVisibility.Never;
            this.toolbar.SaveCloseVisible = BarItemVisibility.Never;
            this.toolbar.SaveVisible = BarItemVisibility.Never;
            this.toolbar.SaveNewVisible = BarItemVisibility.Never;
            this.toolbar.PreviousVisible = BarItemVisibility.Never;
            this.toolbar.NextVisible = BarItemVisibility.Never;
            this.toolbar.PrintVisible = BarItemVisibility.Never;
            this.toolbar.RefreshVisible = BarItemVisibility.Never;
            this.toolbar.EditVisible = BarItemVisibility.Never;
            this.toolbar.FilterVisible = BarItemVisibility.Never;
            this.toolbar.GoItemVisible = BarItemVisibility.Never;
            this.toolbar.UndoVisible = BarItemVisibility.Never;
        }

        #region Event
        private void garreRiaButton1_Click(object sender, EventArgs e)
        {
            // Saves through the base UpdateAndClose, using the values the bindings have written
            // into the DataSet.
            this.UpdateAndClose();
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to Cancel closes a modally shown form without saving.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout numbers come from IntConstants lookups and texts from StringTable lookups.
        /// Integer flags become booleans by the test != 0.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager ResourceLookup = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Sa_Lock));
            this.bt_close = new GARRERIAButton();
            this.garreRiaButton1 = new GARRERIAButton();
            this.dtpDay_End = new GARRERIADateCom();
            this.dtpDay_Start = new GARRERIADateCom();
            this.cboPr_Sa_Lock_Type = new GARRERIAComboCom();
            this.chkIncrements = new GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new Padding(IntConstants.Get(186860), IntConstants.Get(186864), IntConstants.Get(186868), IntConstants.Get(186872));
            this.toolbar.Size = new Size(IntConstants.Get(186876), IntConstants.Get(186880));
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = IntConstants.Get(186884) != 0;
            this.palMain.Controls.Add(this.chkIncrements);
            this.palMain.Controls.Add(this.cboPr_Sa_Lock_Type);
            this.palMain.Controls.Add(this.bt_close);
            this.palMain.Controls.Add(this.garreRiaButton1);
            this.palMain.Controls.Add(this.dtpDay_End);
            this.palMain.Controls.Add(this.dtpDay_Start);
            this.palMain.Margin = new Padding(IntConstants.Get(186888));
            this.palMain.Size = new Size(IntConstants.Get(186892), IntConstants.Get(186896));
            // 
            // bt_close
            // 
            this.bt_close.HelpText = "";
            this.bt_close.Image = (System.Drawing.Image)ResourceLookup.GetObject(StringTable.Get(283537));
            this.bt_close.Location = new Point(IntConstants.Get(186900), IntConstants.Get(186904));
            this.bt_close.Margin = new Padding(IntConstants.Get(186908));
            this.bt_close.Name = StringTable.Get(95195);
            this.bt_close.Size = new Size(IntConstants.Get(186912), IntConstants.Get(186916));
            this.bt_close.TabIndex = IntConstants.Get(186920);
            this.bt_close.Text = StringTable.Get(79723);
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // garreRiaButton1
            // 
            this.garreRiaButton1.HelpText = "";
            this.garreRiaButton1.Image = (System.Drawing.Image)ResourceLookup.GetObject(StringTable.Get(284074));
            this.garreRiaButton1.Location = new Point(IntConstants.Get(186924), IntConstants.Get(186928));
            this.garreRiaButton1.Margin = new Padding(IntConstants.Get(186932));
            this.garreRiaButton1.Name = StringTable.Get(95127);
            this.garreRiaButton1.Size = new Size(IntConstants.Get(186936), IntConstants.Get(186940));
            this.garreRiaButton1.TabIndex = IntConstants.Get(186944);
            this.garreRiaButton1.Text = StringTable.Get(23447);
            this.garreRiaButton1.Click += new System.EventHandler(this.garreRiaButton1_Click);
            // 
            // dtpDay_End
            // 
            this.dtpDay_End.BackColor = Color.Transparent;
            this.dtpDay_End.DisableBackColor = Color.WhiteSmoke;
            this.dtpDay_End.HelpText = "";
            this.dtpDay_End.IsChanged = IntConstants.Get(186948) != 0;
            this.dtpDay_End.LabelLength = IntConstants.Get(186952);
            this.dtpDay_End.LabelText = StringTable.Get(419826);
            this.dtpDay_End.Location = new Point(IntConstants.Get(186956), IntConstants.Get(186960));
            this.dtpDay_End.Margin = new Padding(IntConstants.Get(186964));
            this.dtpDay_End.Name = StringTable.Get(11204);
            this.dtpDay_End.Size = new Size(IntConstants.Get(186968), IntConstants.Get(186972));
            this.dtpDay_End.TabIndex = IntConstants.Get(186976);
            this.dtpDay_End.Text = StringTable.Get(419826);
            // 
            // dtpDay_Start
            // 
            this.dtpDay_Start.BackColor = Color.Transparent;
            this.dtpDay_Start.DisableBackColor = Color.WhiteSmoke;
            this.dtpDay_Start.HelpText = "";
            this.dtpDay_Start.IsChanged = IntConstants.Get(186980) != 0;
            this.dtpDay_Start.LabelLength = IntConstants.Get(186984);
            this.dtpDay_Start.LabelText = StringTable.Get(440997);
            this.dtpDay_Start.Location = new Point(IntConstants.Get(186988), IntConstants.Get(186992));
            this.dtpDay_Start.Margin = new Padding(IntConstants.Get(186996));
            this.dtpDay_Start.Name = StringTable.Get(11244);
            this.dtpDay_Start.Size = new Size(IntConstants.Get(187000), IntConstants.Get(187004));
            this.dtpDay_Start.TabIndex = IntConstants.Get(187008);
            this.dtpDay_Start.Text = StringTable.Get(440997);
            // 
            // cboPr_Sa_Lock_Type
            // 
            this.cboPr_Sa_Lock_Type.BackColor = Color.Transparent;
            this.cboPr_Sa_Lock_Type.DisableBackColor = Color.WhiteSmoke;
            this.cboPr_Sa_Lock_Type.HelpText = "";
            this.cboPr_Sa_Lock_Type.IsChanged = IntConstants.Get(187012) != 0;
            this.cboPr_Sa_Lock_Type.LabelLength = IntConstants.Get(187016);
            this.cboPr_Sa_Lock_Type.LabelText = StringTable.Get(439390);
            this.cboPr_Sa_Lock_Type.Location = new Point(IntConstants.Get(187020), IntConstants.Get(187024));
            this.cboPr_Sa_Lock_Type.Margin = new Padding(IntConstants.Get(187028));
            this.cboPr_Sa_Lock_Type.Name = StringTable.Get(439423);
            this.cboPr_Sa_Lock_Type.Size = new Size(IntConstants.Get(187032), IntConstants.Get(187036));
            this.cboPr_Sa_Lock_Type.TabIndex = IntConstants.Get(187040);
            this.cboPr_Sa_Lock_Type.Text = StringTable.Get(439390);
            // 
            // chkIncrements
            // 
            this.chkIncrements.BackColor = Color.Transparent;
            this.chkIncrements.HelpText = "";
            this.chkIncrements.LabelLenght = IntConstants.Get(187044);
            this.chkIncrements.LabelText = StringTable.Get(419876);
            this.chkIncrements.Location = new Point(IntConstants.Get(187048), IntConstants.Get(187052));
            this.chkIncrements.Margin = new Padding(IntConstants.Get(187056));
            this.chkIncrements.Name = StringTable.Get(446261);
            this.chkIncrements.Size = new Size(IntConstants.Get(187060), IntConstants.Get(187064));
            this.chkIncrements.TabIndex = IntConstants.Get(187068);
            this.chkIncrements.Text = StringTable.Get(419876);
            // 
            // FrmPr_Sa_Lock
            // 
            this.AutoScaleDimensions = new SizeF(IntConstants.FloatResources(187072), IntConstants.FloatResources(187076));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.Get(187080);
            this.ClientSize = new Size(IntConstants.Get(187084), IntConstants.Get(187088));
            this.ControlBox = IntConstants.Get(187092) != 0;
            this.Margin = new Padding(IntConstants.Get(187096), IntConstants.Get(187100), IntConstants.Get(187104), IntConstants.Get(187108));
            this.Name = StringTable.Get(446286);
            this.StartPosition = (FormStartPosition)IntConstants.Get(187112);
            this.Text = StringTable.Get(446286);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.Get(187116) != 0);
            this.ResumeLayout(IntConstants.Get(187120) != 0);
        }
    }
}
