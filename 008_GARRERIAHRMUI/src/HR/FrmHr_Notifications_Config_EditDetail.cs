/*
 * Edits one notification configuration record: every non-button control is bound to a column of
 * the current row of the Hr_Notifications_Config table, and the template combo is refilled from
 * the chosen notification kind. The full constructor sets the new/edit flag, parent list and
 * record id, builds the controls, lays them out, binds them, fills the kind list, and then either
 * starts a new row or loads the row by id. The preview button opens a print form picked by the
 * selected kind string. On save, the subject template can be HTML-encoded before the base class
 * writes the record.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness;
using System.Net.Http;
using System.Web;
using GARRERIA.ReportBase;
namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Detail editor used from a list form; saving and loading are inherited from
    /// FrmDataEditDetail, and this class supplies the data object, bindings, combo lists and the
    /// save-time tweak to the subject template.
    /// </summary>
    public class FrmHr_Notifications_Config_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        /// <summary>
        /// Typed view of DataObject, assigned in LoadData. BinControls takes its column names from
        /// this field and InitComboTEMPLATE_SUBJECT queries through it, so it must be set before
        /// either runs.
        /// </summary>
        public GARRERIA.HRMBusiness.HR.Hr_Notifications_Config mHr_Notifications_Config;
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboSEND_NOTIFICATION;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtACTIVE;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtTEMPLATE_SUBJECT;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtEMAIL_SUBJECT;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtEMAIL_TEMPLATE_FILE_CC;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIS_SEND_DEPARTMENT_MANAGER;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIS_SEND_ASSIGNED_TO_STAFF;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIS_SEND_HR;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIS_SEND_EMPLOYEE;
        private GARRERIA.Base.Controls.GARRERIAButton sbtSEL_COMS_WORKPLACE;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtEMAIL_SUBJECT_TEMP;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtEMAIL_SUBJECT_DESC;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboTYPECODE;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtMONTH_HAPPY_BIRTHDAY;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtEMAIL_TEMPLATE_FILE;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkREM_ENABLED;
        private GARRERIA.Base.Controls.GARRERIATextCom txtFILE_SELL;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIsCheckTemplate;
        private GARRERIA.Base.Controls.GARRERIAButton sbtLOAD;
        private GARRERIA.Base.Controls.GARRERIATextCom txtFILE_IMAGE_SELL;
        private GARRERIA.Base.Controls.GARRERIAButton sbtIMAGE_SELL;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIS_TIME_EXPR_ORDER;
        /// <summary>
        /// Builds the controls only; no data object is created or bound, so bound fields and combos
        /// stay empty.
        /// </summary>
        public FrmHr_Notifications_Config_EditDetail()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The flag, parent and id are stored before any setup call so later steps can read FlagNew
        /// and IdValue. Bindings are added after InitializeComponent because the control fields are
        /// null until then.
        /// </summary>
        public FrmHr_Notifications_Config_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm,bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew=isnew;
            this.FrmParent=frm;
            this.IdValue=id;
            InitializeComponent();
            LoadLayout();
            this.LayoutItems();
            BinControls();
            SetControls();
            // This runs after the layout calls, so Save-and-new ends up hidden for both new and
            // existing records whatever LoadLayout chose.
            this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            if (FlagNew)
                NewRecord();
            else
            {
                // An existing record is loaded by id into the bound table, so the controls show
                // its values through the bindings.
                DataObject.LoadDataByID(IdValue);
                // The template list is filled here using the record id string, while the
                // combo-change handler passes the selected kind; new records get no list until the
                // kind changes.
                InitComboTEMPLATE_SUBJECT(IdValue.ToString());
            }
        }
        public override void LoadData()
        {
            // The data object is created here and the same instance is cast into
            // mHr_Notifications_Config, so both fields refer to one object.
            DataObject = new GARRERIA.HRMBusiness.HR.Hr_Notifications_Config(GARRERIAMain, true);                        
            mHr_Notifications_Config = (GARRERIA.HRMBusiness.HR.Hr_Notifications_Config)DataObject;
        }
        public override void BinControls()
        {                                                
            // Each binding uses the path "TableName.Column" on the shared DataSet, so a control
            // edits that column of the table's current row.
            cboSEND_NOTIFICATION.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + mHr_Notifications_Config.SEND_NOTIFICATION.Name);
            txtEMAIL_TEMPLATE_FILE.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + mHr_Notifications_Config.EMAIL_TEMPLATE_FILE.Name);
            txtTEMPLATE_SUBJECT.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + mHr_Notifications_Config.EMAIL_SUBJECT_TEMP.Name);
            txtEMAIL_SUBJECT.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + mHr_Notifications_Config.EMAIL_SUBJECT.Name);
            cboTYPECODE.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + mHr_Notifications_Config.TYPECODE.Name);
            chkIS_SEND_DEPARTMENT_MANAGER.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + mHr_Notifications_Config.IS_SEND_DEPARTMENT_MANAGER.Name);
            chkIS_SEND_HR.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + mHr_Notifications_Config.IS_SEND_HR.Name);
            chkIS_SEND_EMPLOYEE.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + mHr_Notifications_Config.IS_SEND_EMPLOYEE.Name);
            chkIS_SEND_ASSIGNED_TO_STAFF.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + mHr_Notifications_Config.IS_SEND_ASSIGNED_TO_STAFF.Name);
            chkIS_TIME_EXPR_ORDER.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + mHr_Notifications_Config.IS_TIME_EXPR_ORDER.Name);
            txtEMAIL_TEMPLATE_FILE_CC.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + mHr_Notifications_Config.EMAIL_TEMPLATE_FILE_CC.Name);
            txtMONTH_HAPPY_BIRTHDAY.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + mHr_Notifications_Config.MONTH_HAPPY_BIRTHDAY.Name);
            chkREM_ENABLED.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + mHr_Notifications_Config.REM_ENABLED.Name);
            txtACTIVE.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + mHr_Notifications_Config.ACTIVE.Name);

            chkIsCheckTemplate.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + mHr_Notifications_Config.IS_CHECKTEMPLATE.Name);
            txtEMAIL_SUBJECT_DESC.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + mHr_Notifications_Config.EMAIL_SUBJECT_DESC.Name);
            txtEMAIL_SUBJECT_TEMP.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + mHr_Notifications_Config.EMAIL_SUBJECT_TEMP.Name);
            txtFILE_SELL.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + mHr_Notifications_Config.FILE_SELL.Name);
            txtFILE_IMAGE_SELL.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + mHr_Notifications_Config.FILE_IMAGE_SELL.Name);
        }
        public override void  SetControls()
        {
            // Fills the kind combo from the notification-type list; its selected value is the
            // string that the preview handler and the template lookup use.
            cboSEND_NOTIFICATION.Set(GARRERIA.HRMBusiness.HR.Hr_Notifications_Type.GetNotifications_Type(GARRERIAMain));
        }
        /// <summary>
        /// Save-and-new is shown only while a new record is being entered.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew)
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            else
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;

        }
        /// <summary>
        /// Dictionary edit and list forms are resolved by table name through the shared lookup.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Opens a preview form for the selected kind. An empty selection returns at once, and
        /// kinds that match no branch open nothing.
        /// </summary>
        private void sbtSEL_COMS_WORKPLACE_Click(object sender, EventArgs e)
        {
            string type = Convert.ToString(cboSEND_NOTIFICATION.ComboBox.EditValue);
            if (type == null || type.Length <= 0) return;
            // CONTRACT_EXP and WORK_OFF share one print form; only the kind passed to it differs.
            if (type == Hr_Notifications_Type.CONTRACT_EXP)
            {
                FrmHr_Warning_Contract_Exp_Print frm = new FrmHr_Warning_Contract_Exp_Print(GARRERIAMain, Hr_Notifications_Type.CONTRACT_EXP, null, String.Empty);
                frm.ShowDialog();
            }else
                if (type == Hr_Notifications_Type.WORK_OFF)
            {
                FrmHr_Warning_Contract_Exp_Print frm = new FrmHr_Warning_Contract_Exp_Print(GARRERIAMain, type, null, String.Empty);
                frm.ShowDialog();
            }
            else if (type == Hr_Notifications_Type.REG_LEAVE)
            {
            }
            else if (type == Hr_Notifications_Type.BIRTHDAY ||
                type == Hr_Notifications_Type.CM_8_3 ||
                type == Hr_Notifications_Type.CM_20_10 ||
                type == Hr_Notifications_Type.EXP_VISA ||
                type == Hr_Notifications_Type.EXP_WORK_PERMIT ||
                type == Hr_Notifications_Type.EXP_PASSPORT ||
                type == Hr_Notifications_Type.EXP_IDENTITY ||
                type.StartsWith(Hr_Notifications_Type.SEND_EMAIL_SENIORITY))
            {
                // Serves the listed kinds plus any kind that begins with the SEND_EMAIL_SENIORITY
                // value; for example, that prefix followed by extra text still lands here.
                FrmHr_Alarm_Employee_Birthday_Print frm = new FrmHr_Alarm_Employee_Birthday_Print(GARRERIAMain, type, String.Empty);
                frm.ShowDialog();
            }
            else if(type == Hr_Notifications_Type.MATERNITY_LEAVE)
            {
                FrmAlarm_Maternity_Leave_Print frm = new FrmAlarm_Maternity_Leave_Print(GARRERIAMain, Hr_Notifications_Type.MATERNITY_LEAVE, String.Empty);
                frm.ShowDialog();
            }else if (type == Hr_Notifications_Type.POSITION_EXP)
            {
                FrmHr_Employee_Position_Exp_Print frm = new FrmHr_Employee_Position_Exp_Print(GARRERIAMain, Hr_Notifications_Type.POSITION_EXP, String.Empty);
                frm.ShowDialog();
            }
            else if (type == Hr_Notifications_Type.RETIREMENT_AGE)
            {
                Frm_Retirement_Age_Print frm = new Frm_Retirement_Age_Print(GARRERIAMain, Hr_Notifications_Type.RETIREMENT_AGE, String.Empty);
                frm.ShowDialog();
            }
            else if (type == Hr_Notifications_Type.EDIT_POSITION)
            {
                FrmHr_Employee_Edit_Position_Print frm = new FrmHr_Employee_Edit_Position_Print(GARRERIAMain, Hr_Notifications_Type.EDIT_POSITION, String.Empty);
                frm.ShowDialog();
            }
            else if (type == Hr_Notifications_Type.SEND_EMAIL_ASSET_MAINTENANCE_DUE)
            {
                FrmAs_Assets_Maintenance_Due_Print frm = new FrmAs_Assets_Maintenance_Due_Print(GARRERIAMain, Hr_Notifications_Type.SEND_EMAIL_ASSET_MAINTENANCE_DUE, String.Empty);
                frm.ShowDialog();
            }


        }

        /// <summary>
        /// Replaces the list in cboTYPECODE with the templates that Get_list_Temp returns for the
        /// given key.
        /// </summary>
        private void InitComboTEMPLATE_SUBJECT(string cSEND_NOTIFICATION)
        {
            cboTYPECODE.Set(mHr_Notifications_Config.Get_list_Temp(cSEND_NOTIFICATION), false);
        }
        /// <summary>
        /// Refills the template list each time the notification kind changes. A null EditValue is
        /// read as an empty string.
        /// </summary>
        private void cboSEND_NOTIFICATION_ComboChange(object sender, EventArgs e)
        {
            string treeid = Convert.ToString(cboSEND_NOTIFICATION.ComboBox.EditValue);

            // Runs on every kind change, so a list chosen for an earlier kind is always replaced.
            InitComboTEMPLATE_SUBJECT(treeid);
        }

        private void sbtLOAD_Click(object sender, EventArgs e)
        {
            // Opens the auto-send condition list modally; nothing is read back from it afterwards.
            FrmDm_Send_Notification_Auto_EditList frm = new FrmDm_Send_Notification_Auto_EditList(GARRERIAMain);
            frm.ShowDialog();
        }

        /// <summary>
        /// The CC editor is enabled as a whole control, while the two subject editors are enabled
        /// only at their inner memo. These states change only when CheckedChanged fires.
        /// </summary>
        private void chkIsCheckTemplate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkIsCheckTemplate.CheckBox.Checked == true)
            {
                this.txtEMAIL_TEMPLATE_FILE_CC.Enabled = true;
                this.txtEMAIL_SUBJECT.Memo.Enabled = true;
                this.txtTEMPLATE_SUBJECT.Memo.Enabled = true;
            }
            else
            {
                this.txtEMAIL_TEMPLATE_FILE_CC.Enabled = false;
                this.txtEMAIL_SUBJECT.Memo.Enabled = false;
                this.txtTEMPLATE_SUBJECT.Memo.Enabled = false;
            }
        }

        private void sbtIMAGE_SELL_Click(object sender, EventArgs e)
        {
            try
            {
                // Writing EditValue pushes the returned value into the bound FILE_IMAGE_SELL
                // column. Any exception is swallowed, so the field keeps its old value when the
                // call fails.
                this.txtFILE_IMAGE_SELL.Textbox.EditValue = Hr_Notifications_Config.ChonAnh();
            }
            catch { }
        }

      
        /// <summary>
        /// Adjusts the subject template in the control before the inherited save reads the bound
        /// values.
        /// </summary>
        public override void UpdateRecord()
        {                       
            try
            {
                // The subject template is HTML-encoded only when the IS_TIME_EXPR_ORDER box is
                // ticked. The text is decoded first, so text already stored encoded is not encoded
                // a second time on later saves.
                if (chkIS_TIME_EXPR_ORDER.CheckBox.Checked == true)
                {
                    // Example: "a &lt; b" decodes to "a < b" and encodes back to "a &lt; b", while
                    // "a < b" becomes "a &lt; b". A null EditValue throws on ToString; the catch
                    // drops that error and the text is left unchanged.
                    txtEMAIL_SUBJECT_TEMP.Memo.EditValue = HttpUtility.HtmlEncode(HttpUtility.HtmlDecode(txtEMAIL_SUBJECT_TEMP.Memo.EditValue.ToString()));
                }

            }catch (Exception)
            {
                
            }
            finally
            {
                // In finally, so the record is still saved when encoding throws.
                base.UpdateRecord();
            }                        
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released on an explicit dispose; the base class then
            // does its own cleanup.
            if(disposing)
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
        /// Creates every editor, adds it to palMain, and wires the kind ComboChange, the template
        /// CheckedChanged and the three button Click handlers. Layout is suspended while this runs.
        /// txtACTIVE is limited to the range 0 to 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboSEND_NOTIFICATION = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtEMAIL_SUBJECT_DESC = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtEMAIL_SUBJECT_TEMP = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.sbtSEL_COMS_WORKPLACE = new GARRERIA.Base.Controls.GARRERIAButton();
            this.chkIS_SEND_EMPLOYEE = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkIS_SEND_HR = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkIS_SEND_ASSIGNED_TO_STAFF = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkIS_SEND_DEPARTMENT_MANAGER = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtEMAIL_TEMPLATE_FILE_CC = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtEMAIL_SUBJECT = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtTEMPLATE_SUBJECT = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtACTIVE = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.cboTYPECODE = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtMONTH_HAPPY_BIRTHDAY = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtEMAIL_TEMPLATE_FILE = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.chkREM_ENABLED = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtFILE_SELL = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkIsCheckTemplate = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.sbtLOAD = new GARRERIA.Base.Controls.GARRERIAButton();
            this.sbtIMAGE_SELL = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtFILE_IMAGE_SELL = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkIS_TIME_EXPR_ORDER = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(4);
            this.toolbar.Size = new System.Drawing.Size(1023, 33);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.chkIS_TIME_EXPR_ORDER);
            this.palMain.Controls.Add(this.txtFILE_IMAGE_SELL);
            this.palMain.Controls.Add(this.sbtIMAGE_SELL);
            this.palMain.Controls.Add(this.sbtLOAD);
            this.palMain.Controls.Add(this.chkIsCheckTemplate);
            this.palMain.Controls.Add(this.txtFILE_SELL);
            this.palMain.Controls.Add(this.chkREM_ENABLED);
            this.palMain.Controls.Add(this.txtEMAIL_TEMPLATE_FILE);
            this.palMain.Controls.Add(this.txtMONTH_HAPPY_BIRTHDAY);
            this.palMain.Controls.Add(this.cboTYPECODE);
            this.palMain.Controls.Add(this.txtACTIVE);
            this.palMain.Controls.Add(this.txtTEMPLATE_SUBJECT);
            this.palMain.Controls.Add(this.txtEMAIL_SUBJECT);
            this.palMain.Controls.Add(this.txtEMAIL_TEMPLATE_FILE_CC);
            this.palMain.Controls.Add(this.chkIS_SEND_DEPARTMENT_MANAGER);
            this.palMain.Controls.Add(this.chkIS_SEND_ASSIGNED_TO_STAFF);
            this.palMain.Controls.Add(this.chkIS_SEND_HR);
            this.palMain.Controls.Add(this.chkIS_SEND_EMPLOYEE);
            this.palMain.Controls.Add(this.sbtSEL_COMS_WORKPLACE);
            this.palMain.Controls.Add(this.txtEMAIL_SUBJECT_TEMP);
            this.palMain.Controls.Add(this.txtEMAIL_SUBJECT_DESC);
            this.palMain.Controls.Add(this.cboSEND_NOTIFICATION);
            this.palMain.Margin = new System.Windows.Forms.Padding(4);
            this.palMain.Size = new System.Drawing.Size(1023, 655);
            // 
            // cboSEND_NOTIFICATION
            // 
            this.cboSEND_NOTIFICATION.BackColor = System.Drawing.Color.Transparent;
            this.cboSEND_NOTIFICATION.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboSEND_NOTIFICATION.HelpText = "";
            this.cboSEND_NOTIFICATION.IsChanged = false;
            this.cboSEND_NOTIFICATION.LabelLength = 142;
            this.cboSEND_NOTIFICATION.LabelText = "Nội dung gửi cảnh báo";
            this.cboSEND_NOTIFICATION.Location = new System.Drawing.Point(12, 11);
            this.cboSEND_NOTIFICATION.Name = "cboSEND_NOTIFICATION";
            this.cboSEND_NOTIFICATION.Size = new System.Drawing.Size(419, 39);
            this.cboSEND_NOTIFICATION.TabIndex = 0;
            this.cboSEND_NOTIFICATION.Text = "Nội dung gửi cảnh báo";
            this.cboSEND_NOTIFICATION.ComboChange += new System.EventHandler(this.cboSEND_NOTIFICATION_ComboChange);
            // 
            // txtEMAIL_TEMPLATE_FILE
            // 
            this.txtEMAIL_TEMPLATE_FILE.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtEMAIL_TEMPLATE_FILE.HelpText = "";
            this.txtEMAIL_TEMPLATE_FILE.LabelLength = 137;
            this.txtEMAIL_TEMPLATE_FILE.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtEMAIL_TEMPLATE_FILE.LabelText = "Nội dung email gửi";
            this.txtEMAIL_TEMPLATE_FILE.Location = new System.Drawing.Point(434, 331);
            this.txtEMAIL_TEMPLATE_FILE.Name = "txtEMAIL_TEMPLATE_FILE";
            this.txtEMAIL_TEMPLATE_FILE.Size = new System.Drawing.Size(573, 115);
            this.txtEMAIL_TEMPLATE_FILE.TabIndex = 5;
            this.txtEMAIL_TEMPLATE_FILE.Text = "Nội dung email gửi";
            // 
            // txtEMAIL_SUBJECT_TEMP
            // 
            this.txtEMAIL_SUBJECT_TEMP.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtEMAIL_SUBJECT_TEMP.HelpText = "";
            this.txtEMAIL_SUBJECT_TEMP.LabelLength = 137;
            this.txtEMAIL_SUBJECT_TEMP.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtEMAIL_SUBJECT_TEMP.LabelText = "Tiêu đề email dạng Template";
            this.txtEMAIL_SUBJECT_TEMP.Location = new System.Drawing.Point(434, 215);
            this.txtEMAIL_SUBJECT_TEMP.Name = "txtEMAIL_SUBJECT_TEMP";
            this.txtEMAIL_SUBJECT_TEMP.Size = new System.Drawing.Size(573, 109);
            this.txtEMAIL_SUBJECT_TEMP.TabIndex = 38;
            this.txtEMAIL_SUBJECT_TEMP.Text = "Tiêu đề email dạng Template";
            // 
            // sbtLOAD
            // 
            this.sbtLOAD.HelpText = "";
            this.sbtLOAD.Location = new System.Drawing.Point(12, 67);
            this.sbtLOAD.Name = "sbtLOAD";
            this.sbtLOAD.Size = new System.Drawing.Size(135, 30);
            this.sbtLOAD.TabIndex = 40;
            this.sbtLOAD.Text = "Điều kiện truyền tham số";
            this.sbtLOAD.Click += new System.EventHandler(this.sbtLOAD_Click);
            // 
            // chkREM_ENABLED
            // 
            this.chkREM_ENABLED.BackColor = System.Drawing.Color.Transparent;
            this.chkREM_ENABLED.HelpText = "";
            this.chkREM_ENABLED.LabelLenght = 137;
            this.chkREM_ENABLED.LabelText = "REM SEND";
            this.chkREM_ENABLED.Location = new System.Drawing.Point(435, 555);
            this.chkREM_ENABLED.Name = "chkREM_ENABLED";
            this.chkREM_ENABLED.Size = new System.Drawing.Size(573, 33);
            this.chkREM_ENABLED.TabIndex = 15;
            this.chkREM_ENABLED.Text = "REM SEND";
            // 
            // chkIS_TIME_EXPR_ORDER
            // 
            this.chkIS_TIME_EXPR_ORDER.BackColor = System.Drawing.Color.Transparent;
            this.chkIS_TIME_EXPR_ORDER.HelpText = "";
            this.chkIS_TIME_EXPR_ORDER.LabelLenght = 137;
            this.chkIS_TIME_EXPR_ORDER.LabelText = "IS_TIME_EXPR_ORDER";
            this.chkIS_TIME_EXPR_ORDER.Location = new System.Drawing.Point(434, 524);
            this.chkIS_TIME_EXPR_ORDER.Name = "chkIS_TIME_EXPR_ORDER";
            this.chkIS_TIME_EXPR_ORDER.Size = new System.Drawing.Size(388, 31);
            this.chkIS_TIME_EXPR_ORDER.TabIndex = 41;
            this.chkIS_TIME_EXPR_ORDER.Text = "IS_TIME_EXPR_ORDER";
            // 
            // chkIS_SEND_EMPLOYEE
            // 
            this.chkIS_SEND_EMPLOYEE.BackColor = System.Drawing.Color.Transparent;
            this.chkIS_SEND_EMPLOYEE.HelpText = "";
            this.chkIS_SEND_EMPLOYEE.LabelLenght = 137;
            this.chkIS_SEND_EMPLOYEE.LabelText = "IS_SEND_EMPLOYEE";
            this.chkIS_SEND_EMPLOYEE.Location = new System.Drawing.Point(14, 457);
            this.chkIS_SEND_EMPLOYEE.Name = "chkIS_SEND_EMPLOYEE";
            this.chkIS_SEND_EMPLOYEE.Size = new System.Drawing.Size(404, 33);
            this.chkIS_SEND_EMPLOYEE.TabIndex = 11;
            this.chkIS_SEND_EMPLOYEE.Text = "IS_SEND_EMPLOYEE";
            // 
            // chkIS_SEND_ASSIGNED_TO_STAFF
            // 
            this.chkIS_SEND_ASSIGNED_TO_STAFF.BackColor = System.Drawing.Color.Transparent;
            this.chkIS_SEND_ASSIGNED_TO_STAFF.HelpText = "";
            this.chkIS_SEND_ASSIGNED_TO_STAFF.LabelLenght = 137;
            this.chkIS_SEND_ASSIGNED_TO_STAFF.LabelText = "IS_SEND_ASSIGNED_TO_STAFF";
            this.chkIS_SEND_ASSIGNED_TO_STAFF.Location = new System.Drawing.Point(14, 423);
            this.chkIS_SEND_ASSIGNED_TO_STAFF.Name = "chkIS_SEND_ASSIGNED_TO_STAFF";
            this.chkIS_SEND_ASSIGNED_TO_STAFF.Size = new System.Drawing.Size(404, 33);
            this.chkIS_SEND_ASSIGNED_TO_STAFF.TabIndex = 10;
            this.chkIS_SEND_ASSIGNED_TO_STAFF.Text = "IS_SEND_ASSIGNED_TO_STAFF";
            // 
            // chkIS_SEND_HR
            // 
            this.chkIS_SEND_HR.BackColor = System.Drawing.Color.Transparent;
            this.chkIS_SEND_HR.HelpText = "";
            this.chkIS_SEND_HR.LabelLenght = 137;
            this.chkIS_SEND_HR.LabelText = "IS_SEND_HR";
            this.chkIS_SEND_HR.Location = new System.Drawing.Point(14, 390);
            this.chkIS_SEND_HR.Name = "chkIS_SEND_HR";
            this.chkIS_SEND_HR.Size = new System.Drawing.Size(404, 33);
            this.chkIS_SEND_HR.TabIndex = 9;
            this.chkIS_SEND_HR.Text = "IS_SEND_HR";
            // 
            // chkIS_SEND_DEPARTMENT_MANAGER
            // 
            this.chkIS_SEND_DEPARTMENT_MANAGER.BackColor = System.Drawing.Color.Transparent;
            this.chkIS_SEND_DEPARTMENT_MANAGER.HelpText = "";
            this.chkIS_SEND_DEPARTMENT_MANAGER.LabelLenght = 137;
            this.chkIS_SEND_DEPARTMENT_MANAGER.LabelText = "IS_SEND_DEPARTMENT_MANAGER";
            this.chkIS_SEND_DEPARTMENT_MANAGER.Location = new System.Drawing.Point(14, 357);
            this.chkIS_SEND_DEPARTMENT_MANAGER.Name = "chkIS_SEND_DEPARTMENT_MANAGER";
            this.chkIS_SEND_DEPARTMENT_MANAGER.Size = new System.Drawing.Size(404, 33);
            this.chkIS_SEND_DEPARTMENT_MANAGER.TabIndex = 8;
            this.chkIS_SEND_DEPARTMENT_MANAGER.Text = "IS_SEND_DEPARTMENT_MANAGER";
            // 
            // txtEMAIL_TEMPLATE_FILE_CC
            // 
            this.txtEMAIL_TEMPLATE_FILE_CC.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtEMAIL_TEMPLATE_FILE_CC.HelpText = "";
            this.txtEMAIL_TEMPLATE_FILE_CC.LabelLength = 137;
            this.txtEMAIL_TEMPLATE_FILE_CC.LabelText = "Email cc";
            this.txtEMAIL_TEMPLATE_FILE_CC.Location = new System.Drawing.Point(434, 89);
            this.txtEMAIL_TEMPLATE_FILE_CC.Name = "txtEMAIL_TEMPLATE_FILE_CC";
            this.txtEMAIL_TEMPLATE_FILE_CC.Size = new System.Drawing.Size(573, 36);
            this.txtEMAIL_TEMPLATE_FILE_CC.TabIndex = 2;
            this.txtEMAIL_TEMPLATE_FILE_CC.Text = "Email cc";
            // 
            // txtEMAIL_SUBJECT_DESC
            // 
            this.txtEMAIL_SUBJECT_DESC.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtEMAIL_SUBJECT_DESC.HelpText = "";
            this.txtEMAIL_SUBJECT_DESC.LabelLength = 137;
            this.txtEMAIL_SUBJECT_DESC.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.txtEMAIL_SUBJECT_DESC.LabelText = "Tiêu đề email mô tả";
            this.txtEMAIL_SUBJECT_DESC.Location = new System.Drawing.Point(434, 456);
            this.txtEMAIL_SUBJECT_DESC.Name = "txtEMAIL_SUBJECT_DESC";
            this.txtEMAIL_SUBJECT_DESC.Size = new System.Drawing.Size(573, 45);
            this.txtEMAIL_SUBJECT_DESC.TabIndex = 13;
            this.txtEMAIL_SUBJECT_DESC.Text = "Tiêu đề email mô tả";
            // 
            // txtEMAIL_SUBJECT
            // 
            this.txtEMAIL_SUBJECT.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtEMAIL_SUBJECT.HelpText = "";
            this.txtEMAIL_SUBJECT.LabelLength = 137;
            this.txtEMAIL_SUBJECT.LabelText = "Tiêu đề email thực tế";
            this.txtEMAIL_SUBJECT.Location = new System.Drawing.Point(434, 135);
            this.txtEMAIL_SUBJECT.Name = "txtEMAIL_SUBJECT";
            this.txtEMAIL_SUBJECT.Size = new System.Drawing.Size(573, 36);
            this.txtEMAIL_SUBJECT.TabIndex = 3;
            this.txtEMAIL_SUBJECT.Text = "Tiêu đề email thực tế";
            // 
            // txtTEMPLATE_SUBJECT
            // 
            this.txtTEMPLATE_SUBJECT.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtTEMPLATE_SUBJECT.HelpText = "";
            this.txtTEMPLATE_SUBJECT.LabelLength = 137;
            this.txtTEMPLATE_SUBJECT.LabelText = "Tiêu đề Template";
            this.txtTEMPLATE_SUBJECT.Location = new System.Drawing.Point(434, 175);
            this.txtTEMPLATE_SUBJECT.Name = "txtTEMPLATE_SUBJECT";
            this.txtTEMPLATE_SUBJECT.Size = new System.Drawing.Size(573, 34);
            this.txtTEMPLATE_SUBJECT.TabIndex = 37;
            this.txtTEMPLATE_SUBJECT.Text = "Tiêu đề Template";
            // 
            // txtACTIVE
            // 
            this.txtACTIVE.BackColor = System.Drawing.Color.Transparent;
            this.txtACTIVE.HelpText = "";
            this.txtACTIVE.IsChanged = false;
            this.txtACTIVE.LabelLength = 137;
            this.txtACTIVE.LabelText = "Cho phép";
            this.txtACTIVE.Location = new System.Drawing.Point(434, 59);
            this.txtACTIVE.Max = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtACTIVE.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtACTIVE.Name = "txtACTIVE";
            this.txtACTIVE.Size = new System.Drawing.Size(573, 30);
            this.txtACTIVE.TabIndex = 1;
            this.txtACTIVE.Text = "Cho phép";
            // 
            // cboTYPECODE
            // 
            this.cboTYPECODE.BackColor = System.Drawing.Color.Transparent;
            this.cboTYPECODE.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboTYPECODE.HelpText = "";
            this.cboTYPECODE.IsChanged = false;
            this.cboTYPECODE.LabelLength = 142;
            this.cboTYPECODE.LabelText = "Loại cảnh báo";
            this.cboTYPECODE.Location = new System.Drawing.Point(12, 12);
            this.cboTYPECODE.Name = "cboTYPECODE";
            this.cboTYPECODE.Size = new System.Drawing.Size(395, 39);
            this.cboTYPECODE.TabIndex = 39;
            this.cboTYPECODE.Text = "Loại cảnh báo";
            // 
            // txtMONTH_HAPPY_BIRTHDAY
            // 
            this.txtMONTH_HAPPY_BIRTHDAY.BackColor = System.Drawing.Color.Transparent;
            this.txtMONTH_HAPPY_BIRTHDAY.HelpText = "";
            this.txtMONTH_HAPPY_BIRTHDAY.IsChanged = false;
            this.txtMONTH_HAPPY_BIRTHDAY.LabelLength = 137;
            this.txtMONTH_HAPPY_BIRTHDAY.LabelText = "MONTH_HAPPY_BIRTHDAY";
            this.txtMONTH_HAPPY_BIRTHDAY.Location = new System.Drawing.Point(434, 499);
            this.txtMONTH_HAPPY_BIRTHDAY.Max = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.txtMONTH_HAPPY_BIRTHDAY.Min = new decimal(new int[] {
            1316134912,
            2328306,
            0,
            -2147483648});
            this.txtMONTH_HAPPY_BIRTHDAY.Name = "txtMONTH_HAPPY_BIRTHDAY";
            this.txtMONTH_HAPPY_BIRTHDAY.Size = new System.Drawing.Size(388, 26);
            this.txtMONTH_HAPPY_BIRTHDAY.TabIndex = 42;
            this.txtMONTH_HAPPY_BIRTHDAY.Text = "MONTH_HAPPY_BIRTHDAY";
            // 
            // chkIsCheckTemplate
            // 
            this.chkIsCheckTemplate.HelpText = "";
            this.chkIsCheckTemplate.LabelLenght = 137;
            this.chkIsCheckTemplate.LabelText = "Có sử dụng Template";
            this.chkIsCheckTemplate.Location = new System.Drawing.Point(434, 417);
            this.chkIsCheckTemplate.Name = "chkIsCheckTemplate";
            this.chkIsCheckTemplate.Size = new System.Drawing.Size(271, 31);
            this.chkIsCheckTemplate.TabIndex = 43;
            this.chkIsCheckTemplate.Text = "Có sử dụng Template";
            this.chkIsCheckTemplate.CheckedChanged += new System.EventHandler(this.chkIsCheckTemplate_CheckedChanged);
            // 
            // txtFILE_SELL
            // 
            this.txtFILE_SELL.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFILE_SELL.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFILE_SELL.HelpText = "";
            this.txtFILE_SELL.LabelLength = 137;
            this.txtFILE_SELL.LabelText = "Template";
            this.txtFILE_SELL.Location = new System.Drawing.Point(434, 253);
            this.txtFILE_SELL.Name = "txtFILE_SELL";
            this.txtFILE_SELL.Size = new System.Drawing.Size(573, 78);
            this.txtFILE_SELL.TabIndex = 44;
            this.txtFILE_SELL.Text = "Template";
            this.toolTipController.SetToolTip(this.txtFILE_SELL, "Loại hình có dạng báo cáo sử dụng bảng dữ liệu");
            // 
            // sbtSEL_COMS_WORKPLACE
            // 
            this.sbtSEL_COMS_WORKPLACE.HelpText = "";
            this.sbtSEL_COMS_WORKPLACE.Location = new System.Drawing.Point(157, 12);
            this.sbtSEL_COMS_WORKPLACE.Name = "sbtSEL_COMS_WORKPLACE";
            this.sbtSEL_COMS_WORKPLACE.Size = new System.Drawing.Size(142, 30);
            this.sbtSEL_COMS_WORKPLACE.TabIndex = 45;
            this.sbtSEL_COMS_WORKPLACE.Text = "Xem nội dung gửi";
            this.sbtSEL_COMS_WORKPLACE.Click += new System.EventHandler(this.sbtSEL_COMS_WORKPLACE_Click);
            // 
            // sbtIMAGE_SELL
            // 
            this.sbtIMAGE_SELL.HelpText = "";
            this.sbtIMAGE_SELL.Location = new System.Drawing.Point(200, 67);
            this.sbtIMAGE_SELL.Name = "sbtIMAGE_SELL";
            this.sbtIMAGE_SELL.Size = new System.Drawing.Size(200, 30);
            this.sbtIMAGE_SELL.TabIndex = 46;
            this.sbtIMAGE_SELL.Text = ". . . Chọn ảnh template gửi về";
            this.sbtIMAGE_SELL.Click += new System.EventHandler(this.sbtIMAGE_SELL_Click);
            // 
            // txtFILE_IMAGE_SELL
            // 
            this.txtFILE_IMAGE_SELL.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFILE_IMAGE_SELL.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFILE_IMAGE_SELL.HelpText = "";
            this.txtFILE_IMAGE_SELL.LabelLength = 137;
            this.txtFILE_IMAGE_SELL.LabelText = "Image";
            this.txtFILE_IMAGE_SELL.Location = new System.Drawing.Point(12, 104);
            this.txtFILE_IMAGE_SELL.Name = "txtFILE_IMAGE_SELL";
            this.txtFILE_IMAGE_SELL.Size = new System.Drawing.Size(388, 147);
            this.txtFILE_IMAGE_SELL.TabIndex = 47;
            this.txtFILE_IMAGE_SELL.Text = "Image";
            this.toolTipController.SetToolTip(this.txtFILE_IMAGE_SELL, "Loại hình có dạng báo cáo sử dụng bảng dữ liệu");
            // 
            // FrmHr_Notifications_Config_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1023, 688);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmHr_Notifications_Config_EditDetail";
            this.Text = "FrmHr_Notifications_Config_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
