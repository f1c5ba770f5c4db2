/*
 * Defines a detail form, derived from FrmDataEditDetail, for editing one employee record. The full
 * constructor stores what the caller passes in: the data set, the employee id, the new-record
 * flag, the parent list form, the record id, the JSON key, the permissions and the step id. It
 * then runs initialization, loading, binding, layout and control setup, always in that order. The
 * remaining fields hold the form's panels, group boxes, inputs and buttons.
 */
namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHrMain_EditDetail_v1 : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        #region Variables (Khai báo biến)
        private GARRERIA.HRMBusiness.HR.Hr_Employee_Main employeeMain;                      //*> Business Class Module
        private System.Data.DataSet dataSet;                                      //*> DataSource Module
        private bool isLoaded;
        private bool isFromJson;                                                     // check xem có phải sửa trực tiếp trên form json ko (hoặc tạo mới dữ liệu)
        /// <summary>
        /// Stays null when the caller omits the permissions argument, so any reader of this list
        /// must handle null.
        /// </summary>
        private System.Collections.Generic.List<GARRERIA.HRMBusiness.Common.UserPermission> userPermissions;
        /// <summary>
        /// Holds 0 when the caller passes no step id, because that is the optional parameter's
        /// default.
        /// </summary>
        private int stepId;
        /// <summary>
        /// Starts as string.Empty so the parameterless constructor leaves it non-null; the full
        /// constructor overwrites it with mEmployee_Id, which may be null.
        /// </summary>
        private string employeeId = string.Empty;
        private string lookupKey = string.Empty;
        private string keyJson = string.Empty;
        #endregion

        #region Define methods (Khai báo hàm)

        /// <summary>
        /// Builds only the controls; the data set, permissions, ids and flags keep their field
        /// defaults, and none of the load or bind steps run.
        /// </summary>
        public FrmHrMain_EditDetail_v1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes ftsmain, SaveandClose and condition to the base form and keeps the rest in
        /// fields; callers may omit the last four arguments, which then default to false, "", null
        /// and 0.
        /// </summary>
        public FrmHrMain_EditDetail_v1(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, System.Data.DataSet ds, string mEmployee_Id, bool isnew, bool SaveandClose, object id, string condition, bool isFromJsonData = false, string fr_key_Json = "", System.Collections.Generic.List<GARRERIA.HRMBusiness.Common.UserPermission> permissions = null, int step_id = 0) : base(ftsmain, SaveandClose, condition)
        {
            // Every argument is stored before InitializeComponent and the load steps run, so all
            // four calls below can already see the stored state.
            base.FlagNew = isnew;
            userPermissions = permissions;
            stepId = step_id;
            // A null frm gives a null FrmParent, but a frm whose runtime type does not derive from
            // GARRERIAForm throws InvalidCastException here, before any control exists.
            base.FrmParent = (GARRERIA.Base.Forms.GARRERIAForm)frm;
            base.IdValue = id;
            dataSet = ds;
            employeeId = mEmployee_Id;
            isFromJson = isFromJsonData;
            keyJson = fr_key_Json;
            // Controls are initialized before LoadData, BinControls, LoadLayout and SetControls
            // run, and those four always follow in this fixed order.
            InitializeComponent();
            LoadData();
            BinControls();
            base.LoadLayout();
            SetControls();
        }

        #endregion
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shadow panels and group boxes make up the form's outer structure; the text, date,
        /// numeric and combo inputs follow.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAShadowPanel shadowPanelMain;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupBasic;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupAddress;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupFamily;
        private GARRERIA.Base.Controls.GARRERIATextCom employeeIdText;
        private GARRERIA.Base.Controls.GARRERIATextCom txtEmployeeName;
        private GARRERIA.Base.Controls.GARRERIATextCom txtIdCard;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPhone;
        private GARRERIA.Base.Controls.GARRERIATextCom txtEmail;
        private GARRERIA.Base.Controls.GARRERIATextCom txtRemark;
        private GARRERIA.Base.Controls.GARRERIADateCom dtpBirthDate;
        private GARRERIA.Base.Controls.GARRERIAComboCom cmbGender;
        private GARRERIA.Base.Controls.GARRERIAComboCom cmbDepartment;
        private GARRERIA.Base.Controls.GARRERIAComboCom cmbPosition;
        private GARRERIA.Base.Controls.GARRERIAComboCom cmbStatus;
        private GARRERIA.Base.Controls.GARRERIAComboCom cmbEducation;
        private GARRERIA.Base.Controls.GARRERIANumericCom numSalary;
        private GARRERIA.Base.Controls.GARRERIADateCom dtpJoinDate;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupSalary;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel shadowPanelLeft;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupBank;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupContract;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupTraining;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel shadowPanelRight;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupSkills;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupCertificates;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupHistory;
        private GARRERIA.Base.Controls.GARRERIATextCom txtBankAccount;
        private GARRERIA.Base.Controls.GARRERIAComboCom cmbBank;
        private GARRERIA.Base.Controls.GARRERIAComboCom cmbContractType;
        private GARRERIA.Base.Controls.GARRERIATextCom txtContractNo;
        private GARRERIA.Base.Controls.GARRERIATextCom txtTrainingName;
        private GARRERIA.Base.Controls.GARRERIAComboCom cmbTrainingLevel;
        /// <summary>
        /// One of only two lookup editors on the form, the other being lookUpSupervisor.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIALookUpEdit lookUpManager;
        private GARRERIA.Base.Controls.GARRERIATextCom txtNote;
        private GARRERIA.Base.Controls.GARRERIAComboCom cmbRegion;
        private GARRERIA.Base.Controls.GARRERIALookUpEdit lookUpSupervisor;
        private GARRERIA.Base.Controls.GARRERIATextCom txtFamilyName;
        private GARRERIA.Base.Controls.GARRERIADateCom dtpFamilyBirth;
        private GARRERIA.Base.Controls.GARRERIATextCom txtTitle;
        private GARRERIA.Base.Controls.GARRERIATextCom txtSkillName;
        private GARRERIA.Base.Controls.GARRERIADateCom dtpContractStart;
        private GARRERIA.Base.Controls.GARRERIATextCom txtContractRemark;
        private GARRERIA.Base.Controls.GARRERIADateCom dtpContractEnd;
        private GARRERIA.Base.Controls.GARRERIATextCom txtCertNo;
        private GARRERIA.Base.Controls.GARRERIATextCom txtCertName;
        private GARRERIA.Base.Controls.GARRERIATextCom txtHistoryNote;
        private GARRERIA.Base.Controls.GARRERIATextCom txtAddress;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPostCode;
        private GARRERIA.Base.Controls.GARRERIATextCom txtCity;
        private GARRERIA.Base.Controls.GARRERIAComboCom cmbProvince;
        private GARRERIA.Base.Controls.GARRERIADateCom dtpCertDate;
        /// <summary>
        /// Every action button is a private field, so only code inside this class can attach
        /// handlers to these buttons or replace them.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton btnSave;
        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
        private GARRERIA.Base.Controls.GARRERIATextCom txtDocumentNo;
        private GARRERIA.Base.Controls.GARRERIAComboCom cmbDocumentType;
        private GARRERIA.Base.Controls.GARRERIATextCom txtIssuer;
        private GARRERIA.Base.Controls.GARRERIADateCom dtpIssueDate;
        private GARRERIA.Base.Controls.GARRERIAButton btnBrowse;
        private GARRERIA.Base.Controls.GARRERIAButton btnUpload;
        private GARRERIA.Base.Controls.GARRERIATextCom txtAttachmentName;
        private GARRERIA.Base.Controls.GARRERIADateCom dtpExpireDate;
        private GARRERIA.Base.Controls.GARRERIAComboCom cmbAttachmentType;
        private GARRERIA.Base.Controls.GARRERIADateCom dtpReportDate;
        private GARRERIA.Base.Controls.GARRERIAButton btnAddRow;
        private GARRERIA.Base.Controls.GARRERIAButton btnDeleteRow;
        /// <summary>
        /// The form's only picture editor.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAPictureEdit photoEdit;
        private GARRERIA.Base.Controls.GARRERIAComboCom cmbLanguage;
        private GARRERIA.Base.Controls.GARRERIATextCom txtNationality;
        private GARRERIA.Base.Controls.GARRERIAButton btnPrint;
        private GARRERIA.Base.Controls.GARRERIAButton btnRefresh;
    }
}
