/*
 * A Windows Forms edit-list screen that shows job transaction configuration records in a grid. The
 * constructor that takes the main application object stores a filter string and builds the form,
 * then loads data, configures the grid and restores the layout, in that order. LoadData creates
 * the business object on its first call and reloads it with the stored filter on later calls.
 * BindGrid builds the grid from that object's dataset, sets a column type for each field, and
 * binds the data only after every column is set.
 */
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;

namespace GARRERIA.HRMUI.JobOfferManagement
{
    public class FrmJob_Tran_Config_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object held in DataObject, so filter and reload calls can
        /// reach members of the concrete class. It stays null until LoadData first runs, and the
        /// reload branch of LoadData dereferences it.
        /// </summary>
        private GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config JobTranConfig = null;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Filter text passed to the business object before each reload. It stays empty when the
        /// parameterless constructor is used.
        /// </summary>
        private string condition = string.Empty;
        
        /// <summary>
        /// Builds only the form itself and loads no data, so DataObject stays null until LoadData
        /// is called.
        /// </summary>
        public FrmJob_Tran_Config_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The filter is stored first, and LoadData runs before ConfigGrid and LoadLayout so that
        /// DataObject exists before the grid and layout steps that follow.
        /// </summary>
        public FrmJob_Tran_Config_EditList(GARRERIAMain garreRiaMain, string condition) : base(garreRiaMain)
        {
            this.condition = condition;
            InitializeComponent();
            LoadData();
            ConfigGrid();
            LoadLayout();
        }

        /// <summary>
        /// The first call only creates the business object and caches the typed reference. The
        /// stored filter is applied, and the data reloaded, only on calls made after DataObject
        /// already exists.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                // EditFlag is turned into a bool here: only the value 1 passes true to the
                // business object, and any other value, 0 included, passes false.
                DataObject = new GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config(GARRERIAMain, EditFlag == 1);
                JobTranConfig = (GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config)DataObject;
            }
            else{
                JobTranConfig.Condittion = condition;
                JobTranConfig.LoadData();
            }
        }

        /// <summary>
        /// Needs LoadData to have set DataObject first, since every step here reads
        /// DataObject.DataSet and DataObject.GetFieldInfo, and a null DataObject would throw.
        /// </summary>
        public override void BindGrid()
        {
            // Create grid from DataObject dataset
            grid.CreateGrid(DataObject.DataSet, DataObject.DataSet.Tables[GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.TABLE], GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.TABLE);

            // Each Set*Column call receives the field's metadata from GetFieldInfo and gives that
            // field one column type: text, combo, date, check or number.
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.JOB_TRAN_CONFIG_ID), true, true);
            // Combo columns take a lookup table from the same dataset, the column to display and
            // the field they bind to. The company, department, position and email-form lookups
            // display NAME, while the user lookup for the admin-input field displays USERNAME.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.COMPANY), DataObject.DataSet.Tables[GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.TABLE_ORG_COMPANY], GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.NAME, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.COMPANY, GARRERIA.Base.Controls.ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.REQUEST_ADMIN_INPUT), DataObject.DataSet.Tables[GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.TABLE_SECURITY_USER], GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.USERNAME, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.REQUEST_ADMIN_INPUT, GARRERIA.Base.Controls.ComboComType.NameOnly, true);
            // Date column for the confirmation date that goes with the admin-input user chosen in
            // the combo above.
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.REQUEST_ADMIN_INPUT_CONFIRM_DATE));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.DEPARTMENT), DataObject.DataSet.Tables[GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.TABLE_DEPARTMENT], GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.NAME, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.DEPARTMENT, GARRERIA.Base.Controls.ComboComType.NameOnly, true);
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.ACTIVE));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.POSITION), DataObject.DataSet.Tables[GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.TABLE_POSITION], GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.NAME, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.POSITION, GARRERIA.Base.Controls.ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.CODE), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.DOCUMENT_CODE), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.DOCUMENT_NAME), true, true);
            // The only numeric column in the grid.
            grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.AMOUNT_OPEN_RECOMMEND));
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.ALLOW_OPEN_EDIT));
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.AUTO_FILL_REQ_BASE_ON_POSITION));
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.ALLOW_EDIT_REQ_AFTER_APPROVED));
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.ALLOW_DIRECT_REQ));
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.BUDGET_NOTIFY_EMAIL), true, true);
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.REJECT_IF_HOD_DIS_APPROVE));
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.TEMPLATE_EMAIL_HOD_APPROVE), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.TEMPLATE_EMAIL_HCM_APPROVE), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.EMAIL_HCM_RECIEVED), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.EMAIL_HOD_SECRETARY), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.TEMPLATE_EMAIL_NOTIFY_OFFER), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.EMAIL_APPLY_JOB_REQ_CONFIRM), true, true);
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.REJECT_IF_HCM_DIS_APPROVE));
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.AUTO_CONFIG_HEAD_TRAN));
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.ALLOW_APPROVE_EMPLOYMENTTYPE_OVER));
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.ALLOW_APPROVE_CONFIRM_BUDGET_OVER));
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.APPROVE_IS_CHECK_SALARY));
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.SYN_REQUEST_JOB_TO_OPEN));
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.DEPARTMENT_LOCATION), true, true);
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.ALLOW_EDIT_INFO_AFTER_APPROVE));
            // The email-template field uses the email-form lookup table. Like the other combos, it
            // shows the name only.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.TEMPLATE_JF_VIA_EMAIL), DataObject.DataSet.Tables[GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.TABLE_EMAIL_FORM], GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.NAME, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.TEMPLATE_JF_VIA_EMAIL, GARRERIA.Base.Controls.ComboComType.NameOnly, true);
            
            // Runs last, so every column set up above is already in place when the rows are bound.
            grid.BindData();
        }

        /// <summary>
        /// Releases the designer component container only when disposing is true, then always lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(833, 240);
            this.Text = "Job Tran Config";
        }
    }
}
