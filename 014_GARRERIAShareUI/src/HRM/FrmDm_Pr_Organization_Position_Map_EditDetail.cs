/*
 * Shows and edits one record that maps a position to a job position, with a position level,
 * description, note and active flag. The full constructor stores the new-record flag, parent list
 * form and record id, builds the controls, then runs the layout, binding and control setup before
 * it either starts a new row or loads the row by id. Each control is bound to a column of
 * DataObject's table inside DataObject.DataSet, so edits flow straight into that dataset. Both
 * lookup controls share one handler, which commits the pending row edit only when a lookup changed
 * the value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.ShareUI.HRM
{
    /// <summary>
    /// Mapping chức danh vào chức vụ công việc
    /// </summary>
    public class FrmDm_Pr_Organization_Position_Map_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        #region Defind
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIACheckCom actived;
        private GARRERIA.Base.Controls.GARRERIATextCom description;
        private GARRERIA.Base.Controls.GARRERIAMemoCom note;
        private GARRERIA.Base.Controls.GARRERIANameIDCom position;
        private GARRERIA.Base.Controls.GARRERIANameIDCom hr_job_position;
        private GARRERIA.Base.Controls.GARRERIAComboCom combopositionlevel;

        public FrmDm_Pr_Organization_Position_Map_EditDetail()
        {
            InitializeComponent();
        }

        public FrmDm_Pr_Organization_Position_Map_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // These are assigned before InitializeComponent and the setup calls, so later steps
            // that read FlagNew or IdValue, including the branch below, see the caller's values.
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();
            this.LoadLayout();
            this.LayoutItems();
            BinControls();
            SetControls();
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }
        #endregion

        #region overide

        public override void BinControls()
        {
            // The data member is "table.column", so a table named X yields "X.POSITION_ID". Only
            // the ID textboxes are bound here; the name shown beside each ID comes from the Set
            // calls in SetControls.
            position.txtID.DataBindings.Add(Global.BIND_TEXT, DataObject.DataSet, DataObject.TableName + "." +Dm_Pr_Organization_Position_Map.POSITION_ID);
            hr_job_position.txtID.DataBindings.Add(Global.BIND_TEXT, DataObject.DataSet, DataObject.TableName + "." +Dm_Pr_Organization_Position_Map.HR_JOB_POSITION_ID);
            combopositionlevel.ComboBox.DataBindings.Add(Global.BIND_TEXT, DataObject.DataSet, DataObject.TableName + "." +Dm_Pr_Organization_Position_Map.POSITION_LEVEL);
            note.Memo.DataBindings.Add(Global.BIND_TEXT, DataObject.DataSet, DataObject.TableName + "." +Dm_Pr_Organization_Position_Map.NOTE);
            description.Textbox.DataBindings.Add(Global.BIND_TEXT, DataObject.DataSet, DataObject.TableName + "." +Dm_Pr_Organization_Position_Map.DESCRIPTION);

            // The checkbox binds through "EditValue" instead of Global.BIND_TEXT, so the column
            // receives the checked value and not its text.
            actived.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." +Dm_Pr_Organization_Position_Map.ACTIVED);

        }

        public override void LoadData()
        {
            this.DataObject = new GARRERIA.ShareBusiness.HR.Dm_Pr_Organization_Position_Map(GARRERIAMain, Global.UseTreeControl);
        }

        public override void SetControls()
        {

            position.SetCase(Global.ShowIDCase);
            // Caps the ID input at the length that the column's field info reports.
            position.SetTextLength(DataObject.GetFieldInfo(Dm_Pr_Organization_Position_Map.POSITION_ID));
            position.Set(GARRERIAMain, DataObject.DataSet, Dm_Hr_Position.POSITION_NAME, ListType.GRID, false);

            hr_job_position.Set(GARRERIAMain, DataObject.DataSet, Dm_Hr_Job_Position.JOB_POSITION_NAME, ListType.GRID, false);
            // The combo writes POSITION_LEVEL_ID into POSITION_LEVEL while showing
            // POSITION_LEVEL_NAM, and lists the levels in tree view mode.
            combopositionlevel.Set(GARRERIAMain, Dm_Pr_Organization_Position_Map.POSITION_LEVEL, DataObject.DataSet, Dm_Hr_Position_Level.POSITION_LEVEL_NAM, Dm_Hr_Position_Level.POSITION_LEVEL_ID, true, GARRERIA.Base.Controls.GARRERIAComboCom.GARRERIAComboComMode.TreeView);

            this.FocusControl = position;
        }

        /// <summary>
        /// Both lookup controls share this handler, so the sender must be a GARRERIANameIDCom.
        /// </summary>
        void lookup_Lookup(object sender, System.EventArgs e)
        {
            try
            {
                ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).ProcessLookup();
                // EndCurrentEdit pushes the current row's pending binding edits into the dataset.
                // When the lookup left the value unchanged, the row is not committed.
                if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).IsChanged)
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
            }
            catch (GARRERIA.Base.Systems.GARRERIAException fex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }


        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // A new record hides the save-and-new button, and an existing record shows it.
            if (FlagNew)
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The lookup display text is refreshed only for an existing record, because a new
            // record has no stored IDs to resolve.
            if (FlagNew == false)
            {
                hr_job_position.UpdateInfo();
                position.UpdateInfo();
            }
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Resolves the list form type for a related table by its name; the method below does
            // the same for the detail form.
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion


        #region Designer Code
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
        /// Controls are stacked 42 pixels apart in tab order, and the note memo fills the space
        /// below them with its label on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.position = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.hr_job_position = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.combopositionlevel = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.description = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.actived = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.note = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();

            this.toolbar.Margin = new System.Windows.Forms.Padding(0);
            this.toolbar.Size = new System.Drawing.Size(1008, 42);
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.note);
            this.palMain.Controls.Add(this.position);
            this.palMain.Controls.Add(this.hr_job_position);
            this.palMain.Controls.Add(this.combopositionlevel);
            this.palMain.Controls.Add(this.description);
            this.palMain.Controls.Add(this.actived);
            this.palMain.Location = new System.Drawing.Point(0, 41);
            this.palMain.Margin = new System.Windows.Forms.Padding(4);
            this.palMain.Size = new System.Drawing.Size(1008, 471);

            this.position.DisplayName = "";
            this.position.HelpText = "";
            this.position.IsChanged = false;
            this.position.LabelLength = 130;
            this.position.LabelText = "Chức vụ";
            this.position.Location = new System.Drawing.Point(14, 12);
            this.position.Margin = new System.Windows.Forms.Padding(14, 12, 14, 12);
            this.position.Name = "position";
            this.position.Size = new System.Drawing.Size(980, 30);
            this.position.TabIndex = 1;
            this.position.Text = "Chức vụ";
            this.position.TextIDLength = 120;
            this.position.TextNameLength = 200;
            this.position.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.lookup_Lookup);

            this.hr_job_position.DisplayName = "";
            this.hr_job_position.HelpText = "";
            this.hr_job_position.IsChanged = false;
            this.hr_job_position.LabelLength = 130;
            this.hr_job_position.LabelText = "Chức danh";
            this.hr_job_position.Location = new System.Drawing.Point(14, 54);
            this.hr_job_position.Margin = new System.Windows.Forms.Padding(14, 16, 14, 16);
            this.hr_job_position.Name = "hr_job_position";
            this.hr_job_position.Size = new System.Drawing.Size(980, 30);
            this.hr_job_position.TabIndex = 3;
            this.hr_job_position.Text = "Chức danh";
            this.hr_job_position.TextIDLength = 120;
            this.hr_job_position.TextNameLength = 200;
            this.hr_job_position.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.lookup_Lookup);

            this.combopositionlevel.BackColor = Color.Transparent;
            this.combopositionlevel.DisableBackColor = Color.WhiteSmoke;
            this.combopositionlevel.HelpText = "";
            this.combopositionlevel.IsChanged = false;
            this.combopositionlevel.LabelLength = 130;
            this.combopositionlevel.LabelText = "Loại chức vụ";
            this.combopositionlevel.Location = new System.Drawing.Point(14, 96);
            this.combopositionlevel.Margin = new System.Windows.Forms.Padding(14);
            this.combopositionlevel.Name = "combopositionlevel";
            this.combopositionlevel.Size = new System.Drawing.Size(980, 30);
            this.combopositionlevel.TabIndex = 7;
            this.combopositionlevel.Text = "Loại chức vụ";

            this.description.BackColor = Color.Transparent;
            this.description.CharacterCasing = CharacterCasing.Normal;
            this.description.DisableBackColor = Color.WhiteSmoke;
            this.description.HelpText = "";
            this.description.LabelLength = 130;
            this.description.LabelText = "Mô tả";
            this.description.Location = new System.Drawing.Point(14, 138);
            this.description.Name = "description";
            this.description.Size = new System.Drawing.Size(980, 30);
            this.description.TabIndex = 11;
            this.description.Text = "Mô tả";
            this.actived.BackColor = Color.Transparent;
            this.actived.HelpText = "";
            this.actived.LabelLenght = 130;
            this.actived.LabelText = "Hiệu lực";
            this.actived.Location = new System.Drawing.Point(14, 180);
            this.actived.Name = "actived";
            this.actived.Size = new System.Drawing.Size(980, 30);
            this.actived.TabIndex = 13;
            this.actived.Text = "Hiệu lực";

            this.note.CharacterCasing = CharacterCasing.Normal;
            this.note.HelpText = "";
            this.note.LabelLength = 130;
            this.note.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.note.LabelText = "Ghi chú";
            this.note.Location = new System.Drawing.Point(0, 220);
            this.note.Name = "note";
            this.note.Size = new System.Drawing.Size(1008, 241);
            this.note.TabIndex = 14;
            this.note.Text = "Ghi chú";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 513);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.Name = "FrmDm_Pr_Organization_Position_Map_EditDetail";
            this.Text = "FrmDm_Pr_Organization_Position_Map_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
