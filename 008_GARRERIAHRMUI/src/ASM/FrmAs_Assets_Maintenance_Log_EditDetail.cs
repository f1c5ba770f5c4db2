/*
 * Edit form for one asset maintenance log record, whose controls are bound to the business
 * object's DataSet. The constructor records the mode, parent form and record id, then builds the
 * controls, lays them out, binds them, configures the lookups, and finally starts a new record or
 * loads the existing one. After the employee lookup closes, or when the done date changes,
 * InitKeyColAsset finds a log row keyed by the employee control's text. It then sets the planned
 * date from that row's as_period and as_value. BinControls and SetControls read DataObject, so it
 * must already exist when the constructor reaches them.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMUI.Systems;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.ASM;
using System.Data;
using Resources;

namespace GARRERIA.HRMUI.ASM
{
    public class FrmAs_Assets_Maintenance_Log_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        /// <summary>
        /// Owned by this form and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIANameIDCom ctlEmployee_ID;
        private GARRERIA.Base.Controls.GARRERIAComboCom ctlAs_Maintenance_Status_ID;
        private GARRERIA.Base.Controls.GARRERIADateCom ctlDate_Done;
        private GARRERIA.Base.Controls.GARRERIADateCom ctlDate_Plan;
        private GARRERIA.Base.Controls.GARRERIACheckCom ctlIs_Complete;
        private GARRERIA.Base.Controls.GARRERIAMemoCom ctlNote;
        private GARRERIA.Base.Controls.GARRERIANameIDCom ctlHr_Salary_Formula_ID;
        private GARRERIA.Base.Controls.GARRERIANameIDCom ctlCal_Template_ID;
        private GARRERIA.Base.Controls.GARRERIANumericCom ctlDay_Remind;
        private GARRERIA.Base.Controls.GARRERIAComboCom ctlMaintenance_Operation;

        public FrmAs_Assets_Maintenance_Log_EditDetail()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// FlagNew is assigned before the setup calls because LoadLayout(GARRERIAMain) and
        /// UpdateInfo branch on it.
        /// </summary>
        public FrmAs_Assets_Maintenance_Log_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = (GARRERIA.Base.Forms.GARRERIAForm)frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            // Bindings are in place before NewRecord or LoadDataByID fill the data set, so the
            // controls show that row once it arrives.
            BinControls();
            SetControls();
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue); //nạp dữ liệu cho datarow     
            }
        }

        public override void BinControls()
        {
            // Each binding targets the inner editor's "id" property, with a data member built by
            // prefixing DataObject.TableName to "table.column".
            this.ctlEmployee_ID.txtID.DataBindings.Add("id", DataObject.DataSet, DataObject.TableName + "hr_employee.employee_id");
            this.ctlAs_Maintenance_Status_ID.ComboBox.DataBindings.Add("id", DataObject.DataSet, DataObject.TableName + "as_maintenance_status.as_maintenance_status_id");
            this.ctlDate_Done.DateTime.DataBindings.Add("id", DataObject.DataSet, DataObject.TableName + "as_assets_maintenance_log.date_done");
            this.ctlDate_Plan.DateTime.DataBindings.Add("id", DataObject.DataSet, DataObject.TableName + "as_assets_maintenance_log.date_plan");
            this.ctlIs_Complete.CheckBox.DataBindings.Add("id", DataObject.DataSet, DataObject.TableName + "as_assets_maintenance_log.is_complete");
            this.ctlNote.Memo.DataBindings.Add("id", DataObject.DataSet, DataObject.TableName + "as_assets_maintenance_log.note");
            this.ctlHr_Salary_Formula_ID.txtID.DataBindings.Add("id", DataObject.DataSet, DataObject.TableName + "hr_salary_formula.hr_salary_formula_id");
            this.ctlCal_Template_ID.txtID.DataBindings.Add("id", DataObject.DataSet, DataObject.TableName + "as_cal_template.as_cal_template_id");
            this.ctlDay_Remind.NumericTextBox.DataBindings.Add("id", DataObject.DataSet, DataObject.TableName + "as_assets_maintenance_log.day_remind");
            this.ctlMaintenance_Operation.ComboBox.DataBindings.Add("id", DataObject.DataSet, DataObject.TableName + "as_assets_maintenance_log.maintenance_operation");
        }

        public override void LoadData()
        {
            // Creates the business object that every binding and lookup in this form works
            // against; its second argument is a flag read from the constants table.
            DataObject = new GARRERIA.HRMBusiness.ASM.As_Assets_Maintenance_Log(GARRERIAMain, IntConstants.ReadInt(726204) != 0);
        }

        public override void SetControls()
        {
            // Ties each lookup control to the shared DataSet under the given table name. The
            // operation combo instead takes its item list from
            // Hr_Maintenance_Status.GetMaintenanceStatus.
            ctlEmployee_ID.Set(GARRERIAMain, DataObject.DataSet, "as_assets_maintenance_log", IntConstants.ReadInt(726208) != 0);
            ctlAs_Maintenance_Status_ID.Set(GARRERIAMain, "as_maintenance_status", DataObject.DataSet, "as_assets_maintenance_log", "as_maintenance_status_id", GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.ReadInt(726216) != 0);
            ctlHr_Salary_Formula_ID.Set(GARRERIAMain, DataObject.DataSet, "as_cal_template", IntConstants.ReadInt(726220) != 0);
            ctlCal_Template_ID.Set(GARRERIAMain, DataObject.DataSet, "as_staff_check", IntConstants.ReadInt(726224) != 0);
            ctlMaintenance_Operation.Set(Hr_Maintenance_Status.GetMaintenanceStatus(GARRERIAMain));
            FocusControl = ctlEmployee_ID;
            ctlIs_Complete.SetDataTypeBoolean();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Whether Save-and-New shows depends on the mode; each branch reads its own constant
            // and casts it to BarItemVisibility.
            if (FlagNew)
                toolbar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(726228);
            else
                toolbar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(726232);
        }

        public override void UpdateInfo()
        {
            // The three name/ID controls refresh after the base update, so their display follows
            // the current row; employee editability then differs between new and existing records.
            base.UpdateInfo();
            ctlEmployee_ID.UpdateInfo();
            ctlHr_Salary_Formula_ID.UpdateInfo();
            ctlCal_Template_ID.UpdateInfo();
            if (!FlagNew)
                ctlEmployee_ID.Enabled = IntConstants.ReadInt(726236) != 0;
            else
                ctlEmployee_ID.Enabled = IntConstants.ReadInt(726240) != 0;
        }

        public override System.Type GetFrmDicList(string tablename)
        {
            // Resolves the list form type for a table name through the shared dictionary map,
            // while the edit form type below comes from the HRM map.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        private void InitKeyColAsset(string key)
        {
            // DataRowCollection.Find throws when the table has no primary key, so record_id is
            // installed as the key the first time this runs.
            if(DataObject.DataSet.Tables["as_assets_maintenance_log"].PrimaryKey.Length == 0)
            {
                DataObject.DataSet.Tables["as_assets_maintenance_log"].PrimaryKey = new DataColumn[]{DataObject.DataSet.Tables["as_assets_maintenance_log"].Columns["record_id"]};
            }
            // Convert.ToDateTime returns DateTime.MinValue for a null EditValue, so an empty done
            // date yields a plan counted from that minimum.
            DateTime datetime = Convert.ToDateTime(ctlDate_Done.DateTime.EditValue);
            DataRow datarow = DataObject.DataSet.Tables["as_assets_maintenance_log"].Rows.Find(key); //Tìm dòng với trường khóa là RecordID
            if (datarow != null)
            {
                // Nothing changes when no row matches, as_period is blank, or as_period is not
                // "d", "m" or "y". For example, "m" with as_value 3 gives a plan three months
                // after the done date; AddMonths moves a 31st to the last day of a shorter month.
                if(datarow["as_period"].ToString().Trim() != string.Empty)
                {
                    if (datarow["as_period"].ToString().Trim() == "d")
                    {
                        ctlDate_Plan.DateTime.EditValue = datetime.AddDays(Convert.ToInt32(datarow["as_value"]));
                    }
                    else if (datarow["as_period"].ToString().Trim() == "m")
                    {
                        ctlDate_Plan.DateTime.EditValue = datetime.AddMonths(Convert.ToInt32(datarow["as_value"]));
                    }
                    else if (datarow["as_period"].ToString().Trim() == "y")
                    {
                        ctlDate_Plan.DateTime.EditValue = datetime.AddYears(Convert.ToInt32(datarow["as_value"]));
                    }
                }
            }
        }

        /// <summary>
        /// Runs the lookup first so the employee control holds the chosen key, then recomputes the
        /// plan date. Any exception from either step, such as a null EditValue, is caught and
        /// dropped, so the form stays open.
        /// </summary>
        private void ctlEmployee_ID_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).ProcessLookup(); //hiển thị form tra cứu
                InitKeyColAsset(ctlEmployee_ID.txtID.EditValue.ToString().Trim());
            }catch(Exception ex ) { }
        }

        private void ctlHr_Salary_Formula_ID_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).ProcessLookup(); //hiển thị form tra cứu
            }
            catch (Exception ex) { }
        }

        private void ctlCal_Template_ID_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).ProcessLookup(); //hiển thị form tra cứu
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// InitializeComponent attaches this handler to ctlDate_Done.DateChanged. It has no try
        /// block, so an exception from InitKeyColAsset propagates to the event's caller.
        /// </summary>
        private void ctlDate_Plan_DateChanged(object sender, EventArgs e)
        {
            InitKeyColAsset(ctlEmployee_ID.txtID.EditValue.ToString().Trim());
        }

        /// <summary>
        /// Base disposal runs whether or not disposing is true; components is released only when
        /// disposing.
        /// </summary>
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

        /// <summary>
        /// Every size, position, flag and caption is read from IntConstants or StringTable. palMain
        /// and the form suspend layout until all ten controls are added and configured, and the
        /// three lookup handlers and the done date handler are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlEmployee_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.ctlAs_Maintenance_Status_ID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ctlDate_Done = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ctlDate_Plan = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ctlIs_Complete = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.ctlNote = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.ctlHr_Salary_Formula_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.ctlCal_Template_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.ctlDay_Remind = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.ctlMaintenance_Operation = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(IntConstants.ReadInt(726252), IntConstants.ReadInt(726256));
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = IntConstants.ReadInt(726260) != 0;
            this.palMain.Controls.Add(this.ctlMaintenance_Operation);
            this.palMain.Controls.Add(this.ctlDay_Remind);
            this.palMain.Controls.Add(this.ctlCal_Template_ID);
            this.palMain.Controls.Add(this.ctlHr_Salary_Formula_ID);
            this.palMain.Controls.Add(this.ctlNote);
            this.palMain.Controls.Add(this.ctlIs_Complete);
            this.palMain.Controls.Add(this.ctlDate_Plan);
            this.palMain.Controls.Add(this.ctlDate_Done);
            this.palMain.Controls.Add(this.ctlAs_Maintenance_Status_ID);
            this.palMain.Controls.Add(this.ctlEmployee_ID);
            this.palMain.Size = new System.Drawing.Size(IntConstants.ReadInt(726264), IntConstants.ReadInt(726268));
            // 
            // ctlEmployee_ID
            // 
            this.ctlEmployee_ID.DisplayName = "";
            this.ctlEmployee_ID.HelpText = "";
            this.ctlEmployee_ID.IsChanged = IntConstants.ReadInt(726272) != 0;
            this.ctlEmployee_ID.LabelLength = IntConstants.ReadInt(726276);
            this.ctlEmployee_ID.LabelText = StringTable.Get(99563);
            this.ctlEmployee_ID.Location = new System.Drawing.Point(IntConstants.ReadInt(726280), IntConstants.ReadInt(726284));
            this.ctlEmployee_ID.Name = StringTable.Get(2298096);
            this.ctlEmployee_ID.Size = new System.Drawing.Size(IntConstants.ReadInt(726288), IntConstants.ReadInt(726292));
            this.ctlEmployee_ID.TabIndex = IntConstants.ReadInt(726296);
            this.ctlEmployee_ID.Text = StringTable.Get(99563);
            this.ctlEmployee_ID.TextIDLength = IntConstants.ReadInt(726300);
            this.ctlEmployee_ID.TextNameLength = IntConstants.ReadInt(726304);
            this.ctlEmployee_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.ctlEmployee_ID_Lookup);
            // 
            // ctlAs_Maintenance_Status_ID
            // 
            this.ctlAs_Maintenance_Status_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlAs_Maintenance_Status_ID.HelpText = "";
            this.ctlAs_Maintenance_Status_ID.IsChanged = IntConstants.ReadInt(726308) != 0;
            this.ctlAs_Maintenance_Status_ID.LabelLength = IntConstants.ReadInt(726312);
            this.ctlAs_Maintenance_Status_ID.LabelText = StringTable.Get(2298121);
            this.ctlAs_Maintenance_Status_ID.Location = new System.Drawing.Point(IntConstants.ReadInt(726316), IntConstants.ReadInt(726320));
            this.ctlAs_Maintenance_Status_ID.Name = StringTable.Get(2298142);
            this.ctlAs_Maintenance_Status_ID.Size = new System.Drawing.Size(IntConstants.ReadInt(726324), IntConstants.ReadInt(726328));
            this.ctlAs_Maintenance_Status_ID.TabIndex = IntConstants.ReadInt(726332);
            this.ctlAs_Maintenance_Status_ID.Text = StringTable.Get(2298121);
            // 
            // ctlDate_Done
            // 
            this.ctlDate_Done.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlDate_Done.HelpText = "";
            this.ctlDate_Done.IsChanged = IntConstants.ReadInt(726336) != 0;
            this.ctlDate_Done.LabelLength = IntConstants.ReadInt(726340);
            this.ctlDate_Done.LabelText = StringTable.Get(2298183);
            this.ctlDate_Done.Location = new System.Drawing.Point(IntConstants.ReadInt(726344), IntConstants.ReadInt(726348));
            this.ctlDate_Done.Name = StringTable.Get(2298230);
            this.ctlDate_Done.Size = new System.Drawing.Size(IntConstants.ReadInt(726352), IntConstants.ReadInt(726356));
            this.ctlDate_Done.TabIndex = IntConstants.ReadInt(726360);
            this.ctlDate_Done.Text = StringTable.Get(2298183);
            this.ctlDate_Done.DateChanged += new System.EventHandler(this.ctlDate_Plan_DateChanged);
            // 
            // ctlDate_Plan
            // 
            this.ctlDate_Plan.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlDate_Plan.HelpText = "";
            this.ctlDate_Plan.IsChanged = IntConstants.ReadInt(726364) != 0;
            this.ctlDate_Plan.LabelLength = IntConstants.ReadInt(726368);
            this.ctlDate_Plan.LabelText = StringTable.Get(2298279);
            this.ctlDate_Plan.Location = new System.Drawing.Point(IntConstants.ReadInt(726372), IntConstants.ReadInt(726376));
            this.ctlDate_Plan.Name = StringTable.Get(2298330);
            this.ctlDate_Plan.Size = new System.Drawing.Size(IntConstants.ReadInt(726380), IntConstants.ReadInt(726384));
            this.ctlDate_Plan.TabIndex = IntConstants.ReadInt(726388);
            this.ctlDate_Plan.Text = StringTable.Get(2298279);
            // 
            // ctlIs_Complete
            // 
            this.ctlIs_Complete.HelpText = "";
            this.ctlIs_Complete.LabelLenght = IntConstants.ReadInt(726392);
            this.ctlIs_Complete.LabelText = StringTable.Get(2298377);
            this.ctlIs_Complete.Location = new System.Drawing.Point(IntConstants.ReadInt(726396), IntConstants.ReadInt(726400));
            this.ctlIs_Complete.Name = StringTable.Get(2298394);
            this.ctlIs_Complete.Size = new System.Drawing.Size(IntConstants.ReadInt(726404), IntConstants.ReadInt(726408));
            this.ctlIs_Complete.TabIndex = IntConstants.ReadInt(726412);
            this.ctlIs_Complete.Text = StringTable.Get(2298377);
            // 
            // ctlNote
            // 
            this.ctlNote.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(726416);
            this.ctlNote.HelpText = "";
            this.ctlNote.LabelLength = IntConstants.ReadInt(726420);
            this.ctlNote.LabelText = StringTable.Get(2298417);
            this.ctlNote.Location = new System.Drawing.Point(IntConstants.ReadInt(726424), IntConstants.ReadInt(726428));
            this.ctlNote.Name = StringTable.Get(2298454);
            this.ctlNote.Size = new System.Drawing.Size(IntConstants.ReadInt(726432), IntConstants.ReadInt(726436));
            this.ctlNote.TabIndex = IntConstants.ReadInt(726440);
            this.ctlNote.Text = StringTable.Get(2298417);
            // 
            // ctlHr_Salary_Formula_ID
            // 
            this.ctlHr_Salary_Formula_ID.DisplayName = "";
            this.ctlHr_Salary_Formula_ID.HelpText = "";
            this.ctlHr_Salary_Formula_ID.IsChanged = IntConstants.ReadInt(726444) != 0;
            this.ctlHr_Salary_Formula_ID.LabelLength = IntConstants.ReadInt(726448);
            this.ctlHr_Salary_Formula_ID.LabelText = StringTable.Get(2298517);
            this.ctlHr_Salary_Formula_ID.Location = new System.Drawing.Point(IntConstants.ReadInt(726452), IntConstants.ReadInt(726456));
            this.ctlHr_Salary_Formula_ID.Name = StringTable.Get(46205);
            this.ctlHr_Salary_Formula_ID.Size = new System.Drawing.Size(IntConstants.ReadInt(726460), IntConstants.ReadInt(726464));
            this.ctlHr_Salary_Formula_ID.TabIndex = IntConstants.ReadInt(726468);
            this.ctlHr_Salary_Formula_ID.Text = StringTable.Get(2298517);
            this.ctlHr_Salary_Formula_ID.TextIDLength = IntConstants.ReadInt(726472);
            this.ctlHr_Salary_Formula_ID.TextNameLength = IntConstants.ReadInt(726476);
            this.ctlHr_Salary_Formula_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.ctlHr_Salary_Formula_ID_Lookup);
            // 
            // ctlCal_Template_ID
            // 
            this.ctlCal_Template_ID.DisplayName = "";
            this.ctlCal_Template_ID.HelpText = "";
            this.ctlCal_Template_ID.IsChanged = IntConstants.ReadInt(726480) != 0;
            this.ctlCal_Template_ID.LabelLength = IntConstants.ReadInt(726484);
            this.ctlCal_Template_ID.LabelText = StringTable.Get(2298558);
            this.ctlCal_Template_ID.Location = new System.Drawing.Point(IntConstants.ReadInt(726488), IntConstants.ReadInt(726492));
            this.ctlCal_Template_ID.Name = StringTable.Get(2298593);
            this.ctlCal_Template_ID.Size = new System.Drawing.Size(IntConstants.ReadInt(726496), IntConstants.ReadInt(726500));
            this.ctlCal_Template_ID.TabIndex = IntConstants.ReadInt(726504);
            this.ctlCal_Template_ID.Text = StringTable.Get(2298558);
            this.ctlCal_Template_ID.TextIDLength = IntConstants.ReadInt(726508);
            this.ctlCal_Template_ID.TextNameLength = IntConstants.ReadInt(726512);
            this.ctlCal_Template_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.ctlCal_Template_ID_Lookup);
            // 
            // ctlDay_Remind
            // 
            this.ctlDay_Remind.HelpText = "";
            this.ctlDay_Remind.IsChanged = IntConstants.ReadInt(726516) != 0;
            this.ctlDay_Remind.LabelLength = IntConstants.ReadInt(726520);
            this.ctlDay_Remind.LabelText = StringTable.Get(2298632);
            this.ctlDay_Remind.Location = new System.Drawing.Point(IntConstants.ReadInt(726524), IntConstants.ReadInt(726528));
            this.ctlDay_Remind.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(726532)));
            this.ctlDay_Remind.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(726536)));
            this.ctlDay_Remind.Name = StringTable.Get(2298669);
            this.ctlDay_Remind.Size = new System.Drawing.Size(IntConstants.ReadInt(726540), IntConstants.ReadInt(726544));
            this.ctlDay_Remind.TabIndex = IntConstants.ReadInt(726548);
            this.ctlDay_Remind.Text = StringTable.Get(2298632);
            // 
            // ctlMaintenance_Operation
            // 
            this.ctlMaintenance_Operation.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlMaintenance_Operation.HelpText = "";
            this.ctlMaintenance_Operation.IsChanged = IntConstants.ReadInt(726552) != 0;
            this.ctlMaintenance_Operation.LabelLength = IntConstants.ReadInt(726556);
            this.ctlMaintenance_Operation.LabelText = StringTable.Get(2298708);
            this.ctlMaintenance_Operation.Location = new System.Drawing.Point(IntConstants.ReadInt(726560), IntConstants.ReadInt(726564));
            this.ctlMaintenance_Operation.Name = StringTable.Get(2298751);
            this.ctlMaintenance_Operation.Size = new System.Drawing.Size(IntConstants.ReadInt(726568), IntConstants.ReadInt(726572));
            this.ctlMaintenance_Operation.TabIndex = IntConstants.ReadInt(726576);
            this.ctlMaintenance_Operation.Text = StringTable.Get(2298708);
            // 
            // FrmAs_Assets_Maintenance_Log_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(726580), IntConstants.ReadFloat(726584));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.ReadInt(726588);
            this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(726592), IntConstants.ReadInt(726596));
            this.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.ReadFloat(726600), (System.Drawing.FontStyle)IntConstants.ReadInt(726604), (System.Drawing.GraphicsUnit)IntConstants.ReadInt(726608), (byte)IntConstants.ReadInt(726612));
            this.Name = StringTable.Get(2298800);
            this.Text = StringTable.Get(2298800);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.ReadInt(726616) != 0);
            this.ResumeLayout(IntConstants.ReadInt(726620) != 0);
        }
    }
}
