/*
 * Builds the form for entering or editing one employee record and prepares it for use. Each of the
 * three constructors takes a different source: a candidate id with a key position, a ready
 * DataSet, or an existing employee id with an edit flag. Each one clears the private fields,
 * stores its arguments, sets TranId, and calls LoadData, which picks how to build the
 * Hr_Employee_Manager. It then binds controls, configures the grid and applies the layout. The
 * first two constructors finish by calling NewRecord, while the edit constructor instead takes its
 * Mode from the client options.
 */
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Forms;
using GARRERIA.Tools;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors;
using GARRERIA.HRMUI.HR;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_New : FrmBase2
    {
        #region private variable
        private string candidateId = string.Empty;
        private string keyPosition = string.Empty;
        private string employeeId = string.Empty;
        private string employeeName = string.Empty;
        private string OrgIdFilter = string.Empty;
        private string prOrgName = string.Empty;
        private string maskName = string.Empty;
        private string sessionValue =string.Empty;

        #endregion
        public FrmHr_Employee_New()
        {
            InitializeComponent();
        }
        public FrmHr_Employee_New(GARRERIAMain ftsmain, string tranid, string candidate_id, string key_position)
            : base(ftsmain)
        {
            candidateId = string.Empty;
            keyPosition = string.Empty;
            employeeId = string.Empty;
            employeeName = string.Empty;
            OrgIdFilter = string.Empty;
            prOrgName = string.Empty;
            maskName = string.Empty;
            sessionValue = string.Empty;

            candidateId = candidate_id;
            keyPosition = key_position;
            InitializeComponent();
            // TopLevel is true only when the MUTILFORMHRM setting exists and converts to 1; a
            // missing key or any other value gives false.
            this.TopLevel = (Config.GetValue("MUTILFORMHRM") != null && Config.GetValue("MUTILFORMHRM").ToInt32() == 1);
            base.TranId = tranid;
            this.LoadData();
            // If the GET_ACTION_PARA system variable cannot be read, the exception is swallowed
            // and maskName stays empty; LoadLayout later hands this value to codeEdit.SetMaskName.
            try
            {
                maskName = GARRERIAMain.SystemVars["GET_ACTION_PARA"].ToString();
            }
            catch { }
            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            base.ConfigGrid();
            base.LoadLayout();
            SetControls();
            this.LayoutItems();
            // The contract grid is shown only when SHOW_TAB_CONTRACT equals 1.
            dataGrid.Visible = (Config.GetValue("SHOW_TAB_CONTRACT") != null && Config.GetValue("SHOW_TAB_CONTRACT").ToInt32() == 1); 
            this.MdiParent = GARRERIAMain.CurrentMainForm;
            // FocusControl is assigned before NewRecord runs, because NewRecord calls
            // FocusControl.Focus once the new row is added.
            base.FocusControl = codeEdit;
            // NewRecord does nothing if the toolbar's New button is disabled, so the form can open
            // without a new row.
            this.NewRecord();           
        }

        /// <summary>
        /// Takes prepared data instead of a candidate. The form-mode flag is read from
        /// MUTILFORMRECRUIT rather than MUTILFORMHRM, and isAddToJsonData is passed on to the
        /// manager in LoadData.
        /// </summary>
        public FrmHr_Employee_New(GARRERIAMain ftsmain, string tranid, DataSet ds, bool isAddToJsonData = false)
            : base(ftsmain)
        {
            candidateId = string.Empty;
            keyPosition = string.Empty;
            employeeId = string.Empty;
            employeeName = string.Empty;
            OrgIdFilter = string.Empty;
            prOrgName = string.Empty;
            maskName = string.Empty;
            sessionValue = string.Empty;

            dataSet = ds;
            addToJsonData = isAddToJsonData;
            InitializeComponent();
            this.TopLevel = (Config.GetValue("MUTILFORMRECRUIT") != null && Config.GetValue("MUTILFORMRECRUIT").ToInt32() == 1);
            base.TranId = tranid;
            this.LoadData();
            try
            {
                maskName = GARRERIAMain.SystemVars["GET_ACTION_PARA"].ToString();
            }
            catch { }
            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            base.ConfigGrid();
            base.LoadLayout();
            SetControls();
            this.LayoutItems();
            dataGrid.Visible = (Config.GetValue("SHOW_TAB_CONTRACT") != null && Config.GetValue("SHOW_TAB_CONTRACT").ToInt32() == 1);
            this.MdiParent = GARRERIAMain.CurrentMainForm;
            base.FocusControl = codeEdit;
            this.NewRecord();
        }

        /// <summary>
        /// Opens an existing employee. isEditMode has to be set before LoadData, because LoadData
        /// checks that flag first to choose the manager constructor that loads by employee id.
        /// </summary>
        public FrmHr_Employee_New(GARRERIAMain ftsmain, string tran_id, string employee_id, bool condition) : base(ftsmain)
        {
            candidateId = string.Empty;
            keyPosition = string.Empty;
            employeeId = string.Empty;
            employeeName = string.Empty;
            OrgIdFilter = string.Empty;
            prOrgName = string.Empty;
            maskName = string.Empty;
            sessionValue = string.Empty;

            this.TranId = tran_id;
            InitializeComponent();
            this.employeeId = employee_id;
            this.isEditMode = condition;
            this.Name = this.Name.LangString(tran_id);
            // Unlike maskName just below, this read has no try block, so a missing GET_TRAN_CODE
            // variable makes the constructor throw.
            sessionValue = GARRERIAMain.SystemVars["GET_TRAN_CODE"].ToString();
            this.LoadData();
            try
            {
                maskName = GARRERIAMain.SystemVars["GET_ACTION_PARA"].ToString();
            }
            catch { }
            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            base.ConfigGrid();
            base.LoadLayout();
            SetControls();
            // Mode comes from the client's ViewMode option, cast to DataMode; this constructor
            // never calls NewRecord.
            this.Mode = (DataMode)Config.ClientOptions.ViewMode;
            this.LayoutItems();
            dataGrid.Visible = (Config.GetValue("SHOW_TAB_CONTRACT") != null && Config.GetValue("SHOW_TAB_CONTRACT").ToInt32() == 1);
            this.MdiParent = GARRERIAMain.CurrentMainForm;
            base.FocusControl = codeEdit;
        }
        #region public Properties
        public string Employee_id
        {
            get
            {
                return employeeId;
            }
        }
        public string Employee_name
        {
            get
            {
                return employeeName;
            }
        }
        public string Pr_org_name
        {
            get
            {
                return prOrgName;
            }
        }
        /// <summary>
        /// Reads and writes isDirty directly, so a caller can check after the form closes whether
        /// changes were made.
        /// </summary>
        public bool IsUpdateSuccess
        {
            get
            {
                return isDirty;
            }
            set
            {
                isDirty = value;
            }
        }
        #endregion

        #region public Methods
        /// <summary>
        /// Reports isNewRecord, meaning whether the form currently holds an unsaved new record.
        /// </summary>
        public bool Is_open_detail { get { return isNewRecord; } }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            InitializeLayout();
            
            layoutControl.OptionsCustomizationForm.ShowPropertyGrid = Config.GetValue("SHOW_PROPERTY_GRID").ToInt32() != 0;
            // Toolbar button visibility comes from lookup values stored under the
            // FrmHr_Employee_Detail keys and is cast straight to BarItemVisibility.
            toolbar.NextVisible = (DevExpress.XtraBars.BarItemVisibility)("FrmHr_Employee_Detail:toolbar.NextVisible".LookUpValue());
            toolbar.OpenVisible = (DevExpress.XtraBars.BarItemVisibility)("FrmHr_Employee_Detail:toolbar.OpenVisible".LookUpValue());
            toolbar.PreviousVisible = (DevExpress.XtraBars.BarItemVisibility)("FrmHr_Employee_Detail:toolbar.PreviousVisible".LookUpValue());
            toolbar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)("FrmHr_Employee_Detail:toolbar.CopyVisible".LookUpValue());
            toolbar.RefreshVisible = (DevExpress.XtraBars.BarItemVisibility)("FrmHr_Employee_Detail:toolbar.RefreshVisible".LookUpValue());
            toolbar.EditVisible = (DevExpress.XtraBars.BarItemVisibility)("FrmHr_Employee_Detail:toolbar.EditVisible".LookUpValue());
            toolbar.PrintVisible = (DevExpress.XtraBars.BarItemVisibility)("FrmHr_Employee_Detail:toolbar.PrintVisible".LookUpValue());
            // The code box keeps its current size but takes the configured default font family and
            // a style looked up as a number.
            codeEdit.Textbox.Font = new System.Drawing.Font(Config.DefaultFont, codeEdit.Font.Size, (System.Drawing.FontStyle)("FrmHr_Employee_New:layout.ddCandidate_code.Font.Style".LookUpValue()));
            codeEdit.SetMaskName(maskName);

            // The lookup is enabled for any non-zero configured value and disabled for 0.
            SelectedManagerLookup.Enabled = "FrmHr_Employee_New:layout.ddPr_org_code.Enabled".LookUpValue().ToInt32() != 0;
        }
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            // The lookup value is converted to a flag: any non-zero value passes true to
            // SaveLayoutToDatabase.
            SaveLayoutToDatabase("FrmHr_Employee_New:layout.Load".LookUpValue().ToInt32() != 0);
        }
        /// <summary>
        /// Chooses the manager by priority: edit mode first, then a supplied DataSet, otherwise a
        /// blank manager for a new record. Every branch leaves ObjectManager and employeeManager
        /// pointing at the same instance.
        /// </summary>
        public override void LoadData()
        {
            if (isEditMode)
            {
                // The last argument is true only when LOAD_FIRST_BY_STAFF_REGISTER equals 1.
                this.ObjectManager = new Hr_Employee_Manager(GARRERIAMain, TranId, employeeId, Config.GetValue("LOAD_FIRST_BY_STAFF_REGISTER") != null && Config.GetValue("LOAD_FIRST_BY_STAFF_REGISTER").ToInt32() == 1);
                employeeManager = (Hr_Employee_Manager)ObjectManager;
                employeeManager.Employee_Id = this.employeeId;
                employeeManager.isAddToJsonData = addToJsonData;
            }
            else if (dataSet != null)
            {
                ObjectManager = new Hr_Employee_Manager(GARRERIAMain, TranId, dataSet, addToJsonData);
                employeeManager = (Hr_Employee_Manager)ObjectManager;
            }
            else
            {
                ObjectManager = new Hr_Employee_Manager(GARRERIAMain, TranId);
                employeeManager = (Hr_Employee_Manager)ObjectManager;
                employeeManager.isAddToJsonData = addToJsonData;
                employeeManager.Candidate_ID = candidateId;
                employeeManager.Key_position = keyPosition;
                // Candidate data is fetched only when both the candidate id and the key position
                // are non-empty; if either is empty, the record starts blank.
                if (candidateId.Length > 0)
                {
                    if (keyPosition.Length > 0)
                    {
                        employeeManager.GetCandidateInfo();
                    }
                }
            }
            // Runs after whichever branch was taken, so the organisation filter is refreshed on
            // every load.
            OrgIdFilter = GARRERIAMain.SystemVars["GET_ID"].ToString(); 
        }
        /// <summary>
        /// Commits pending edits in stages. Focus moves to FocusControl first so the active editor
        /// can hand its value to the binding. Then the current edit of each bound table in
        /// ObjectList is ended, and finally the manager's own EndEdit runs.
        /// </summary>
        public override void EndEdit()
        {
            if (this.FocusControl != null)
            {
                this.FocusControl.Focus();
            }
            foreach (ObjectBase item in employeeManager.ObjectList)
            {
                this.BindingContext[item.DataSet, item.TableName].EndCurrentEdit();
            }
            employeeManager.EndEdit();
        }
        public override void NewRecord()
        {
            if (!this.toolbar.NewEnable)
            {
                return;
            }
            // The security check for the add action runs before the user is asked about unsaved
            // changes.
            CheckSecurityBussiess(DataAction.AddAction);
            // A Cancel answer leaves the current record and mode untouched. Any other answer
            // discards or handles the pending changes, adds a new row and switches to NEW mode.
            if (CheckChanged() != DialogResult.Cancel)
            {
                employeeManager.AddNewData();
                Mode = DataMode.NEW;
                UpdateInfo();
                this.FocusControl.Focus();
            }
        }
        


        #endregion
    }
}
