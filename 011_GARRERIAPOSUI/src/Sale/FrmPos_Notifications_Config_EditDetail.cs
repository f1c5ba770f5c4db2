/*
 * Edit form for one notification configuration row: each input is bound to a column of
 * DataObject's table, so edits flow into that row through WinForms data binding. The constructor
 * stores the new/existing flag, parent list and key, builds the layout, binds controls, fills the
 * pick lists, and then starts a blank record or loads the row by key. Several handlers write to
 * bound controls on the user's behalf. They rebuild the report template choices when the
 * notification type changes, fill the SMS body from a chosen template, build a ";"-separated list
 * of "HH:mm-HH:mm" send blocks, and store the organizations picked in a tree dialog.
 */
using System;
using System.Windows.Forms;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.POSBusiness.Sale;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.POS;

namespace GARRERIA.POSUI.Sale
{
    public partial class FrmPos_Notifications_Config_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        public FrmPos_Notifications_Config_EditDetail()
        {
            InitializeComponent();
        }

        public FrmPos_Notifications_Config_EditDetail(GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew, FrmParent and IdValue are set before InitializeComponent and the setup
            // calls, because the layout and toolbar setup below branch on FlagNew and the final
            // load needs IdValue.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();

            LoadLayout();

            // Thiết lập giang diện dữ liệu
            LayoutItems();

            // Thiết lập dữ liệu
            BinControls();

            // Thiết lập giao diện
            SetControls();

            FocusControl = txtNotifications_Id;
            // A new record starts blank; otherwise the existing row is fetched by the key passed
            // in by the caller.
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);

        }

        public override void LoadData()
        {
            DataObject = new Pos_Notifications_Config(GARRERIAMain,true);
        }
        public override void BinControls()
        {
            // Every binding targets "EditValue" on the inner editor of the wrapper control
            // (Textbox, ComboBox, Memo, CheckBox and so on). Each column is written as
            // "<TableName>.<COLUMN>" so it resolves against the table inside DataObject.DataSet.
            txtNotifications_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".NOTIFICATIONS_ID");
            txtTemplate_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".TEMPLATE_ID");
            txtNotifications_Type.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".NOTIFICATIONS_TYPE");
            txtLabel_ID.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".LABEL_ID");
            txtIndex_Type.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".INDEX_TYPE");
            txtPr_Key_Report.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PR_KEY_REPORT");
            txtComments.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".COMMENTS");
            txtForm_Sms.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".FORM_SMS");
            txtForm_Email.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".FORM_EMAIL");
            txtIs_Send_Email.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IS_SEND_EMAIL");
            txtIs_Send_Sms.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IS_SEND_SMS");
            txtLink_Api_Sms.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".LINK_API_SMS");
            txtSend_To_Other.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SEND_TO_OTHER");
            txtSend_Cc.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SEND_CC");
            txtSend_Bcc.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SEND_BCC");
            txtMobile_Phone_Other.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".MOBILE_PHONE_OTHER");
            txtDate_Modified.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".DATE_MODIFIED");
            txtOrganization_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ORGANIZATION_ID");
            txtBlock_Time_Send.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".BLOCK_TIME_SEND");
            txtActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
            txtIs_Tv.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IS_TV");
            txtList_Org.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".LIST_ORG");
            txtList_Pr_Detail_Class_Id.PopupEdit.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".LIST_PR_DETAIL_CLASS_ID");
            chkIs_Send_CHT.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IS_SEND_CHT");
            chkIs_Send_QLKH.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IS_SEND_QLKH");
        }
        /// <summary>
        /// The toolbar and the key field are refreshed from FlagNew. The notification ID can be
        /// edited only while the record is new, so an existing row's key cannot be changed from
        /// this form.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            txtOrganization_Id.UpdateInfo();
            if (FlagNew)
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                txtNotifications_Id.Enabled = true;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                txtNotifications_Id.Enabled = false;
            }
        }
        public override void CopyRecord()
        {
            // The add permission is checked because copying produces a new record. If CheckChanged
            // returns Cancel for pending edits, nothing is copied.
            CheckSecurityBussiess(DataAction.AddAction);
            if (CheckChanged() != GARRERIA.Base.Forms.ChangedStatus.Cancel)
            {
                if (DataObject.DataTable.Rows.Count > 0)
                {
                    // The current table is copied before DataObject.Clear empties it, so the first
                    // row can still be read and used as the source of the new record.
                    DataTable dt = DataObject.DataTable.Copy();
                    DataObject.Clear();

                    DataObject.CopyRecord(dt.Rows[0]);

                    Functions.ClearTable(dt);
                }
                // The copy is then handled as a new record, and UpdateInfo re-enables the ID field
                // and the Save-New button.
                FlagNew = true;
                UpdateInfo();
                // Chuyen che do tabpage detail
                ConfigAction();
            }
        }
        public override void SetControls()
        {
            txtNotifications_Id.SetCase(true);
            txtOrganization_Id.SetCase(true);
            
            // The maximum text length of the ID fields is taken from the field metadata that
            // DataObject reports for each column.
            txtNotifications_Id.SetTextLength(DataObject.GetFieldInfo("NOTIFICATIONS_ID"));
            txtOrganization_Id.SetTextLength(DataObject.GetFieldInfo("ORGANIZATION_ID"));
            txtOrganization_Id.Set(GARRERIAMain, DataObject.DataSet, "DM_ORGANIZATION", false);
            txtNotifications_Type.Set(Pos_Notifications_Type.GetPos_Notifications_TypeList(GARRERIAMain));
            // These Set calls fill the lookups from dictionary tables in DataObject.DataSet. Label
            // and template combos show names only, while the stored values stay the IDs.
            txtList_Pr_Detail_Class_Id.Set(GARRERIAMain, DataObject.DataSet, "DM_PR_DETAIL_CLASS", "PR_DETAIL_CLASS_ID", "PR_DETAIL_CLASS_NAME");
            txtLabel_ID.Set(GARRERIAMain, "DM_BRANCH", DataObject.DataSet, "LABEL_ID", "LABEL_NAME", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            txtTemplate_Id.Set(GARRERIAMain, "DM_TEMPLATESMS", DataObject.DataSet, "TEMPLATE_ID", "TEMPLATE_NAME", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            // The start and end pickers are masked to "HH:mm", so only the hour and minute entered
            // are used later by btnUpdateTime_Click.
            txtStart_Time.DateTime.Properties.Mask.EditMask = "HH:mm";
            txtEnd_Time.DateTime.Properties.Mask.EditMask = "HH:mm";
            txtStart_Time.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtEnd_Time.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
            // Both pickers start at today's date, so the Update button has values to work with
            // even before the user picks a time.
            txtStart_Time.DateTime.EditValue = DateTime.Today;
            txtEnd_Time.DateTime.EditValue = DateTime.Today;
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // Layout
            if (GARRERIAMain.UserInfo.UserGroupID == "ADMIN")
            {
                layoutControl_Detail.AllowCustomizationMenu = true;
                layoutControl_Detail.OptionsSerialization.DiscardOldItems = true;
                layoutControl_Detail.OptionsSerialization.RestoreAppearanceItemCaption = true;
                layoutControl_Detail.OptionsCustomizationForm.ShowPropertyGrid = true;
                layoutControl_Detail.RegisterUserCustomizatonForm(typeof(GARRERIA.Base.Forms.CustomForm_LayoutControl));
                layoutControl_Detail.ShowCustomization += new EventHandler(LayoutControl_Detail_ShowCustomization);
            }
            else
            {
                layoutControl_Detail.AllowCustomizationMenu = false;
            }

            // Giao diện chi tiết
            if (FlagNew)
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                txtNotifications_Id.Enabled = false;
            }
            // The block-time text box is read-only for the user, so its value changes only through
            // the Update and Delete time buttons.
            txtBlock_Time_Send.Enabled = false;
            //Toolbar
            toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            toolbar.CopyEnable = true;

            // Config
            LoadConfigLayoutControl(layoutControlGroup1, layoutControl_Detail);
        }
        /// <summary>
        /// The customization form is given references to this form's layout group and control. This
        /// handler is attached only in the ADMIN branch of LoadLayout.
        /// </summary>
        private void LayoutControl_Detail_ShowCustomization(object sender, EventArgs e)
        {
            (layoutControl_Detail.CustomizationForm as GARRERIA.Base.Forms.CustomForm_LayoutControl).LayoutControlGroup1 = layoutControlGroup1;
            (layoutControl_Detail.CustomizationForm as GARRERIA.Base.Forms.CustomForm_LayoutControl).LayoutControl_Detail = layoutControl_Detail;
        }


        /// <summary>
        /// Runs a lookup for the organization NameID control. EndCurrentEdit is called only when
        /// the control reports a change, which pushes the new value into the current data row.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                // Lookup
                (sender as GARRERIA.Base.Controls.GARRERIANameIDCom).ProcessLookup();
                // Update data
                if ((sender as GARRERIA.Base.Controls.GARRERIANameIDCom).IsChanged)
                {
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }
                
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// When focus leaves the ID box, the typed ID is resolved to its name and a changed value
        /// is committed to the row, in the same way as Control_Lookup.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                // ID->Name
                (sender as GARRERIA.Base.Controls.GARRERIANameIDCom).ProcessMa();
                // Update data
                if ((sender as GARRERIA.Base.Controls.GARRERIANameIDCom).IsChanged)
                {
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }                
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Trả về form nhập liệu theo Table_name
        /// </summary>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            // The edit form type for a dictionary table is resolved by table name through the
            // shared lookup.
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Trả về form danh sách theo Table_name
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// A null EditValue, when no type is chosen, is treated as an empty type.
        /// </summary>
        private void btnPr_Key_Report_Click(object sender, EventArgs e)
        {
            string noficati_Type = Convert.ToString(txtNotifications_Type.ComboBox.EditValue);
            if (noficati_Type == null || noficati_Type.Length == 0)
            {
                return;
            }
        }

        /// <summary>
        /// The report template choices are replaced with the list DataObject returns for the given
        /// notification type. This needs DataObject to be a Pos_Notifications_Config.
        /// </summary>
        private void Load_Temp_Rpt(string Notification_Type)
        {
            txtPr_Key_Report.Set((DataObject as Pos_Notifications_Config).Get_list_Temp(Notification_Type),true);
        }
        /// <summary>
        /// Each change of notification type reloads the report template choices in txtPr_Key_Report
        /// for that type. A null EditValue is treated as an empty type.
        /// </summary>
        private void txtNotifications_Type_ComboChange(object sender, EventArgs e)
        {
            string NotificationLoai = Convert.ToString(txtNotifications_Type.ComboBox.EditValue);
            Load_Temp_Rpt(NotificationLoai);
        }
        private void btnUpdateTime_Click(object sender, EventArgs e)
        {
            // Both times are required, and an empty value stops the handler with a message and
            // focus on that field.
            if (txtStart_Time.DateTime.EditValue == null || txtStart_Time.DateTime.EditValue.ToString() == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage("Thời gian bắt đầu không được để trống.");
                txtStart_Time.Focus();
                return;
            }
            if (txtEnd_Time.DateTime.EditValue == null || txtEnd_Time.DateTime.EditValue.ToString() == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage("Thời gian kết thúc không được để trống.");
                txtEnd_Time.Focus();
                return;
            }
            // Only the hour and minute are kept, placed on today's date with seconds set to zero,
            // so the two picked times compare as times of day.
            DateTime s_Time = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, Convert.ToDateTime(txtStart_Time.DateTime.EditValue).Hour, Convert.ToDateTime(txtStart_Time.DateTime.EditValue).Minute, 0);
            DateTime e_Time = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, Convert.ToDateTime(txtEnd_Time.DateTime.EditValue).Hour, Convert.ToDateTime(txtEnd_Time.DateTime.EditValue).Minute, 0);
            // An end time equal to or earlier than the start time is rejected. For example,
            // 08:00-08:00 and 22:00-02:00 both fail, because both times sit on the same day.
            if (s_Time.CompareTo(e_Time) >= 0)
            {
                GARRERIAMessageBox.ShowErrorMessage("Thời gian kết thúc phải lớn hơn thời gian bắt đầu.");
                txtEnd_Time.Focus();
                return;
            }
            if (txtBlock_Time_Send.Textbox.EditValue == null || txtBlock_Time_Send.Textbox.EditValue.ToString() == string.Empty)
            {
                // With an empty list the block becomes the whole value, with each part zero-padded
                // by "D2". For example, 8:05 to 17:30 gives "08:05-17:30".
                txtBlock_Time_Send.Textbox.EditValue = s_Time.Hour.ToString("D2") + ":" + s_Time.Minute.ToString("D2") + "-" + e_Time.Hour.ToString("D2") + ":" + e_Time.Minute.ToString("D2");
                return;
            }
            // Otherwise the block is appended after ";". For example, "08:05-17:30" plus
            // 19:00-21:00 gives "08:05-17:30;19:00-21:00". Duplicate blocks are not checked.
            txtBlock_Time_Send.Textbox.EditValue = txtBlock_Time_Send.Textbox.EditValue.ToString() + ";" + s_Time.Hour.ToString("D2") + ":" + s_Time.Minute.ToString("D2") + "-" + e_Time.Hour.ToString("D2") + ":" + e_Time.Minute.ToString("D2");
        }

        private void btnDeleteTime_Click(object sender, EventArgs e)
        {
            // Clears every stored send block at once, because there is no way to remove a single
            // entry.
            txtBlock_Time_Send.Textbox.EditValue = string.Empty;
        }

        private void btnList_Org_Click(object sender, EventArgs e)
        {
            // A null list is passed as an empty string. Otherwise the current list is trimmed and
            // passed in so the tree dialog can start with those organizations checked.
            string Org_select = string.Empty;
            if (txtList_Org.Memo.EditValue != null)
            {
                Org_select = txtList_Org.Memo.EditValue.ToString().Trim();
            }
            GARRERIA.Base.Business.FrmDm_Organization_TreeList_Check SL_CN = new GARRERIA.Base.Business.FrmDm_Organization_TreeList_Check(GARRERIAMain, Org_select);
            // The bound memo changes only when the dialog returns OK. It is then overwritten with
            // the dialog's list_organization value.
            if (SL_CN.ShowDialog() == DialogResult.OK)
            {
                txtList_Org.Memo.EditValue = SL_CN.list_organization;
            }
        }

        private void txtTemplate_Id_ComboChange(object sender, EventArgs e)
        {
            try
            {
                // The selected template ID is used to read its row from the "DM_TEMPLATESMS"
                // dictionary. Any exception raised here or in the lookup is handled by the catch
                // below.
                string Id_Tem = txtTemplate_Id.ComboBox.EditValue.ToString();
                DataRow Temp = ObjectBase.GetRowByID(GARRERIAMain, "DM_TEMPLATESMS", "TEMPLATE_ID", Id_Tem);
                // If the template is not found, the SMS body is cleared instead of keeping text
                // from the previous template.
                if (Temp == null)
                {
                    string text_t = string.Empty;
                    txtForm_Sms.Memo.EditValue = text_t;
                    return;
                }
                // Only a template whose TEMPLATE_SMS_ID equals TemplateSms_Type.ZSN fills the SMS
                // body. Any other kind clears it.
                if (Temp["TEMPLATE_SMS_ID"].ToString() != TemplateSms_Type.ZSN)
                {
                    string text_9 = string.Empty;
                    txtForm_Sms.Memo.EditValue = text_9;
                    return;
                }
                string templateContent = Temp["CONTENT"].ToString();
                txtForm_Sms.Memo.EditValue = templateContent;
            }
            catch (Exception ex)
            {
                // The exception is sent both to the global exception manager and to this form's
                // OnError, wrapped as a GARRERIAException.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(new GARRERIAException(ex));
            }
        }
    }
}
