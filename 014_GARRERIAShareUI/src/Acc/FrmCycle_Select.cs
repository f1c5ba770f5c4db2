/*
 * A condition-picking dialog: the constructor loads active organizations, object groups and one
 * type of notification templates into a private DataSet, binds the input controls to those tables
 * and fills in defaults. On OK, the entered values are copied into the public fields, and the
 * dialog closes with OK only when an organization ID is present. The template, alert type,
 * warning-day and start-date controls are hidden, so they keep their defaults.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using DevExpress.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Utilities;
using System.Data;
using GARRERIA.ShareBusiness.POS;
namespace GARRERIA.ShareUI.Acc
{
    public partial class FrmCycle_Select : GARRERIAForm
    {
        private GARRERIAMain garreriaMain;
        public string org_id = string.Empty;
        public string pr_detail_class_id = string.Empty;
        public string template_sms = string.Empty;
        public string filter_other = string.Empty;
        public DateTime cycle_date = DateTime.Today;
        public int num_warning=0;
        /// <summary>
        /// Holds every lookup table for this form, and all the controls bind to its tables.
        /// </summary>
        private DataSet ds;

        /// <summary>
        /// The DataSet must exist before SetControl loads tables into it, and InitializeComponent
        /// must run first because SetControl sets up the controls it creates.
        /// </summary>
        public FrmCycle_Select(GARRERIAMain ftsmain)
        {
            this.garreriaMain = ftsmain;
            this.ds = new DataSet();
            InitializeComponent();
            SetControl();
        }
        private void SetControl()
        {
            //Load dữ liệu vào dataset
            garreriaMain.TableManager.LoadLocalizedTable(ds, "DM_PR_DETAIL_CLASS", "PR_DETAIL_CLASS_ID,PR_DETAIL_CLASS_NAME", "ACTIVE=1");
            garreriaMain.TableManager.LoadLocalizedTable(ds, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME", "ACTIVE=1");
            // Only active templates whose type equals Pos_Notifications_Type.CHU_DONG are loaded;
            // the constant is placed inside single quotes in the filter text.
            garreriaMain.TableManager.LoadLocalizedTable(ds, "POS_NOTIFICATIONS_CONFIG", "NOTIFICATIONS_ID,FORM_SMS",
                "ACTIVE=1 AND NOTIFICATIONS_TYPE = '" + Pos_Notifications_Type.CHU_DONG + "'");

            //Cấu hình controls
            txtOrganization_Id.Set(garreriaMain, ds, "DM_ORGANIZATION", false);
            cboPr_Detail_Class_Id.Set(garreriaMain, ds, "DM_PR_DETAIL_CLASS", "PR_DETAIL_CLASS_ID", "PR_DETAIL_CLASS_NAME");
            cboTemplateSms.Set(garreriaMain, "POS_NOTIFICATIONS_CONFIG", ds, "NOTIFICATIONS_ID", "FORM_SMS", ComboComType.NameOnly, false);
            cboFilterOther.Set(Filter_Cycle.GetFilter_Cycle(garreriaMain));

            //Gán giá trị mặc định
            this.txtOrganization_Id.txtID.EditValue = garreriaMain.UserInfo.OrganizationID;
            // The default start date is one year before today.
            txtDate_Cycle.DateTime.EditValue = DateTime.Today.AddYears(-1);
            txtNum_Warning.NumericTextBox.EditValue = 0;
            cboPr_Detail_Class_Id.PopupEdit.EditValue = string.Empty;
            cboTemplateSms.ComboBox.EditValue = string.Empty;
            cboFilterOther.ComboBox.EditValue = string.Empty;


            //Ẩn controls
            txtNum_Warning.Visible = false;
            // Hidden controls keep their defaults, so OK returns empty strings for the template
            // and alert type, 0 warning days and a date one year back.
            cboTemplateSms.Visible = false;
            cboFilterOther.Visible = false;
            txtDate_Cycle.Visible = false;
        }

        /// <summary>
        /// Maps a table name to the dictionary edit form type by delegating to Common.GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditList(String tablename)
        {
            return Common.GetTypeDic.GetTypeEditList(tablename);
        }

        public override Type GetFrmDicList(String tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        #region Sự kiện controls
        /// <summary>
        /// Runs the organization lookup. When the value changed, EndCurrentEdit commits the pending
        /// edit on the DM_ORGANIZATION binding.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[ds, "DM_ORGANIZATION"].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ex)
            {
                this.garreriaMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.garreriaMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Does the same as Control_Lookup, but when focus leaves the control and through
        /// ProcessMa, so typed IDs are also checked.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[ds, "DM_ORGANIZATION"].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ex)
            {
                this.garreriaMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.garreriaMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Every field is overwritten before validation, so the public fields change even when the
        /// dialog stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            org_id = txtOrganization_Id.txtID.EditValue.ToString();
            pr_detail_class_id = cboPr_Detail_Class_Id.PopupEdit.EditValue.ToString();
            template_sms = cboTemplateSms.ComboBox.EditValue.ToString();
            filter_other = cboFilterOther.ComboBox.EditValue.ToString();
            cycle_date = Convert.ToDateTime(txtDate_Cycle.DateTime.EditValue);
            num_warning = Convert.ToInt32(txtNum_Warning.NumericTextBox.EditValue);

            // Only the organization is required. An empty ID shows an error, puts focus back on
            // that control and leaves DialogResult unchanged, so the form stays open.
            if (org_id == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage("Bạn chưa chọn phòng ban");
                txtOrganization_Id.Focus();
                return;
            }
            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.OK;
            
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
