/*
 * Shows a grid of partner records for a goods-pickup cycle warning, filtered by organization,
 * partner class and a cycle date. It can also serve as a selection dialog that hands the ticked
 * rows back to its caller. The constructor loads data, builds the grid columns and fills the
 * filter controls from its arguments. Find reads the filter controls back into the fields and
 * reloads through the partner business object. Ok keeps only ticked rows that have a phone number
 * in view_select and closes with DialogResult.OK.
 */
#region using &

using System;
using System.Data;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.StyleFormatConditions;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.Drawing;
using DevExpress.XtraGrid.Views.Layout.Customization;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Registrator;
using DevExpress.Utils.Serializing;
using DevExpress.Utils.Serializing.Helpers;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Business;
#endregion

namespace GARRERIA.ShareUI.Acc
{
    /// <summary>
    /// List form over the dm_pr_detail table, built on FrmDataList. The base class supplies grid,
    /// toolbar, DataObject and GARRERIAMain.
    /// </summary>
    public class FrmCycle_Warning_Gas : FrmDataList
    {
        private System.ComponentModel.Container components = null;
        private Base.Controls.GARRERIAButton btnFind;

        private Base.Controls.GARRERIANameIDCom txtOrg_Id;
        private Base.Controls.GARRERIADateCom txtDate_Cycle;
        /// <summary>
        /// Same object as DataObject, typed so that cycle-specific members such as Condittion and
        /// LoadData_Cycle_Warning can be reached. It stays null until the first LoadData call.
        /// </summary>
        private Base.Business.Dm_Pr_Detail mDm_Pr_Detail;

        private Base.Controls.GARRERIACheckListCom cboPr_Detail_Class_Id;

        private Base.Controls.GARRERIAButton btnImport;
        /// <summary>
        /// Warning count taken from the constructor argument; the code shown here only stores it.
        /// </summary>
        private int num_warning ;
        /// <summary>
        /// Rows chosen on Ok, exposed for the caller that opened this form as a dialog. It stays
        /// null if the user cancels or never confirms.
        /// </summary>
        public DataView view_select = null;

        /// <summary>
        /// Partner type code. It is passed to the Dm_Pr_Detail constructor and the edit-detail
        /// form, and is appended to the form Name.
        /// </summary>
        private string mPrDetailType = string.Empty;

        /// <summary>
        /// Current filter values. The constructor seeds them and btnFind_Click overwrites them from
        /// the controls before each reload.
        /// </summary>
        private string org_id = string.Empty;
        private string pr_detail_class_id = string.Empty;
        private string template_sms = string.Empty;
        private string filter_other = string.Empty;
        private DateTime cycle_date = DateTime.Today;
        private GARRERIAButton btnCancel;
        /// <summary>
        /// True when the form is used to pick rows. It adds a _SELECT suffix to the form Name and
        /// shows the Ok and Cancel buttons.
        /// </summary>
        private bool is_select;

        #region Constructor & Dispose

        /// <summary>
        /// Parameterless constructor that only builds the controls: no data is loaded and no grid
        /// is configured.
        /// </summary>
        public FrmCycle_Warning_Gas()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Main constructor, which presets the filters and the selection mode before the first
        /// load.
        /// </summary>
        public FrmCycle_Warning_Gas(GARRERIAMain ftsmain, string prdetailtype,
            string _org_id, string _pr_detail_class_id, string _template_sms, string _filter_other, DateTime _cycle_date , int _num_warning ,bool _is_select)
            : base(ftsmain, "dm_pr_detail")
        {
            mPrDetailType = prdetailtype;
            this.is_select = _is_select;

            this.org_id = _org_id;
            this.pr_detail_class_id = _pr_detail_class_id;
            this.template_sms = _template_sms;
            this.filter_other = _template_sms;
            this.cycle_date = _cycle_date;
            this.num_warning = _num_warning;

            InitializeComponent();

            // The Name is built from the upper-cased designer name plus the type and optional
            // suffix. For example, type KH in select mode gives FRMCYCLE_WARNING_GAS + KH +
            // _SELECT, so each variant gets its own name.
            this.Name = this.Name.ToUpper() + this.mPrDetailType;

            if (this.is_select)
            {
                this.Name = this.Name.ToUpper() + "_SELECT";
            }
            // The order matters here. On this first call mDm_Pr_Detail is null, so LoadData only
            // creates the business object, which BindGrid and SetControl then depend on.
            LoadData();
            BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
            this.SetControl();
        }
        
        /// <summary>
        /// Generic list constructor forwarded to FrmDataList. A condition of exactly 1=1 means no
        /// partner type; any other condition string is used as the type.
        /// </summary>
        public FrmCycle_Warning_Gas(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {

            if (condition == "1=1")
            {
                mPrDetailType = string.Empty;
            }
            else
            {
                mPrDetailType = condition;
            }
            InitializeComponent();

            this.Name = this.Name.ToUpper() + this.mPrDetailType;
            LoadData();
            BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
            this.SetControl();
        }



        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCycle_Warning_Gas));
            this.btnFind = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtOrg_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtDate_Cycle = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboPr_Detail_Class_Id = new GARRERIA.Base.Controls.GARRERIACheckListCom();
            this.btnImport = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1136, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(0, 88);
            this.palMain.Size = new System.Drawing.Size(1136, 277);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 277);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.cboPr_Detail_Class_Id);
            this.palBottom.Controls.Add(this.txtDate_Cycle);
            this.palBottom.Controls.Add(this.txtOrg_Id);
            this.palBottom.Controls.Add(this.btnCancel);
            this.palBottom.Controls.Add(this.btnImport);
            this.palBottom.Controls.Add(this.btnFind);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.palBottom.Location = new System.Drawing.Point(0, 26);
            this.palBottom.Size = new System.Drawing.Size(1136, 62);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(969, 0);
            this.palRight.Size = new System.Drawing.Size(167, 277);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(964, 0);
            this.splitRight.Size = new System.Drawing.Size(5, 277);
            // 
            // btnFind
            // 
            this.btnFind.HelpText = "";
            this.btnFind.Image = ((System.Drawing.Image)(resources.GetObject("btnFind.Image")));
            this.btnFind.Location = new System.Drawing.Point(687, 6);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(81, 23);
            this.btnFind.TabIndex = 1;
            this.btnFind.Text = "Tìm kiếm";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // txtOrg_Id
            // 
            this.txtOrg_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtOrg_Id.Condition = "";
            this.txtOrg_Id.DisplayName = "";
            this.txtOrg_Id.HelpText = "";
            this.txtOrg_Id.IsChanged = false;
            this.txtOrg_Id.LabelText = "Đơn vị";
            this.txtOrg_Id.Location = new System.Drawing.Point(12, 6);
            this.txtOrg_Id.Name = "txtOrg_Id";
            this.txtOrg_Id.Size = new System.Drawing.Size(455, 20);
            this.txtOrg_Id.TabIndex = 2;
            this.txtOrg_Id.Text = "Đơn vị";
            this.txtOrg_Id.TextIDLength = 75;
            this.txtOrg_Id.TextNameLength = 300;
            this.txtOrg_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtOrg_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtDate_Cycle
            // 
            this.txtDate_Cycle.BackColor = System.Drawing.Color.Transparent;
            this.txtDate_Cycle.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDate_Cycle.HelpText = "";
            this.txtDate_Cycle.IsChanged = false;
            this.txtDate_Cycle.LabelLength = 100;
            this.txtDate_Cycle.LabelText = "Ngày tính chu kỳ";
            this.txtDate_Cycle.Location = new System.Drawing.Point(473, 6);
            this.txtDate_Cycle.Name = "txtDate_Cycle";
            this.txtDate_Cycle.Size = new System.Drawing.Size(208, 20);
            this.txtDate_Cycle.TabIndex = 4;
            this.txtDate_Cycle.Text = "Ngày tính chu kỳ";
            // 
            // cboPr_Detail_Class_Id
            // 
            this.cboPr_Detail_Class_Id.LabelText = "Nhóm đối tượng";
            this.cboPr_Detail_Class_Id.Location = new System.Drawing.Point(12, 31);
            this.cboPr_Detail_Class_Id.Name = "cboPr_Detail_Class_Id";
            this.cboPr_Detail_Class_Id.Size = new System.Drawing.Size(756, 20);
            this.cboPr_Detail_Class_Id.TabIndex = 13;
            this.cboPr_Detail_Class_Id.Text = "Nhóm đối tượng";
            // 
            // btnImport
            // 
            this.btnImport.HelpText = "";
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.Location = new System.Drawing.Point(785, 6);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(80, 45);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = "Ok";
            this.btnImport.ToolTip = "Import khách hàng đã chọn";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(871, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 45);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Huỷ";
            this.btnCancel.ToolTip = "Huỷ chọn - Đóng form";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmCycle_Warning_Gas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1136, 365);
            this.Name = "FrmCycle_Warning_Gas";
            this.Text = "Cảnh báo chu kỳ lấy hàng";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The first call creates the Dm_Pr_Detail object and assigns DataObject. Later calls
        /// rebuild the query condition from org_id, pr_detail_class_id and cycle_date and run the
        /// cycle-warning load.
        /// </summary>
        public override void LoadData()
        {
            if (mDm_Pr_Detail == null)
            {
                DataObject = new Dm_Pr_Detail(GARRERIAMain, true, this.mPrDetailType);
                mDm_Pr_Detail = (Dm_Pr_Detail)DataObject;
            }
            else
            {
                // The base condition comes from the IdManager for DM_PR_DETAIL keyed by the
                // selected organization. It replaces any condition left by a previous search.
                mDm_Pr_Detail.Condittion = GARRERIAMain.IdManager.GetStringValue("DM_PR_DETAIL", this.org_id);
                string str_declass = string.Empty;
                // The class selection is a colon-separated list, and empty pieces are skipped. For
                // example, A:B'C: becomes 'A','B''C'. Each single quote inside an id is doubled so
                // that it stays inside its SQL literal.
                string[] arr = this.pr_detail_class_id.Split(':');
                for (int i =0; i< arr.Length;i++)
                {
                    if (arr[i] != string.Empty)
                    {
                        string class_id = arr[i].Replace("'", "''");
                        if (str_declass == string.Empty)
                        {
                            str_declass = "'" + class_id + "'";
                        }
                        else
                        {
                            str_declass += ",'" + class_id + "'";
                        }
                    }
                }

                // The class filter is appended only when at least one class id was selected. If
                // none was, every class allowed by the base condition is returned.
                if (str_declass != string.Empty)
                {
                    mDm_Pr_Detail.Condittion = mDm_Pr_Detail.Condittion + " and DM_PR_DETAIL.PR_DETAIL_CLASS_ID in ("+ str_declass + ")";
                }
                // The date from the date control is handed to the business object to compute the
                // cycle warning rows.
                mDm_Pr_Detail.LoadData_Cycle_Warning(this.cycle_date);
            }
        }

        /// <summary>
        /// Builds one grid column per field, each with the editor suited to its type: text, ID,
        /// combo lookup, check, date or number. BindData then attaches the rows.
        /// </summary>
        public override void BindGrid()
        {
            int numdec = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetIDTextColumn(DataObject.GetFieldInfo("PR_DETAIL_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_NAME_EN"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("REC_PR_DETAIL_ID"), true);
            // Combo columns show a name while storing the ID. Their lookup tables come from GetDm
            // on the business object.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("PR_DETAIL_TYPE_ID"), PrDetailType.GetPrDetailTypeList(GARRERIAMain));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("PR_DETAIL_CLASS_ID"), DataObject.GetDm("DM_PR_DETAIL_CLASS"), "PR_DETAIL_CLASS_NAME", "PR_DETAIL_CLASS_ID", ComboComType.IDName, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDRESS"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CONTACT_PERSON"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PHONE"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MOBILE_PHONE"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("FAX"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMAIL"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TAX_FILE_NUMBER"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("BANK_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("BANK_BRANCH"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("BANK_ACCOUNT"), false);
            grid.SetIDTextColumn(DataObject.GetFieldInfo("PR_ACCOUNT_ID"));
            grid.SetIDTextColumn(DataObject.GetFieldInfo("PR_ACCOUNT_ID1"));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("PRICE_LEVEL_ID"), DataObject.GetDm("DM_PRICE_LEVEL"), "PRICE_LEVEL_NAME", "PRICE_LEVEL_ID", ComboComType.IDName, true);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_NONE_VAT"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_YOUTH_MEMBER"));
            grid.SetTextColumn(DataObject.GetFieldInfo("YOUTH_MEMBER_CARD"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("REF_PR_DETAIL_ID"), false);
            // Address-level columns are added only when the loaded table actually contains them,
            // so a result set without PROVINCE_ID and similar columns still binds.
            if (DataObject.DataTable.Columns.IndexOf("PROVINCE_ID") >= 0)
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("PROVINCE_ID"), DataObject.GetDm("DM_PROVINCES"), "PROVINCE_NAME", "PROVINCE_ID", ComboComType.IDName, true);
            if (DataObject.DataTable.Columns.IndexOf("DISTRICT_ID") >= 0)
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("DISTRICT_ID"), DataObject.GetDm("DM_DISTRICTS"), "DISTRICT_NAME", "DISTRICT_ID", ComboComType.IDName, true);
            if (DataObject.DataTable.Columns.IndexOf("COMMUNE_ID") >= 0)
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("COMMUNE_ID"), DataObject.GetDm("DM_COMMUNES"), "COMMUNES_NAME", "COMMUNES_ID", ComboComType.IDName, true);
            if (DataObject.DataTable.Columns.IndexOf("HAMLET_ID") >= 0)
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("HAMLET_ID"), DataObject.GetDm("DM_HAMLETS"), "HAMLET_NAME", "HAMLET_ID", ComboComType.IDName, true);
            if (DataObject.DataTable.Columns.IndexOf("STREET_ID") >= 0)
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("STREET_ID"), DataObject.GetDm("DM_STREETS"), "STREET_NAME", "STREET_ID", ComboComType.IDName, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_NAME"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("CREATE_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("NAME_TRANSACTION"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMAIL_TO"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMAIL_CC"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_DOB"));
            grid.SetTextColumn(DataObject.GetFieldInfo("TYPE_PR_DETAIL"), false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("POSITION_ID"), DataObject.GetDm("DM_POSITION"), "POSITION_NAME", "POSITION_ID", ComboComType.IDName, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("PRIORITY_LEVEL_ID"), DataObject.GetDm("DM_PRIORITY_LEVEL"), "PRIORITY_LEVEL_NAME", "PRIORITY_LEVEL_ID", ComboComType.IDName, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("GROUP_SPECIALIZED_ID"), DataObject.GetDm("DM_SPECIALIZED"), "SPECIALIZED_NAME", "SPECIALIZED_ID", ComboComType.IDName, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("GROUP_PURPOSE_USE_ID"), DataObject.GetDm("DM_GROUP_PURPOSE_USE"), "GROUP_PURPOSE_USE_NAME", "GROUP_PURPOSE_USE_ID", ComboComType.IDName, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_SELL_FIRST"));
            grid.SetTextColumn(DataObject.GetFieldInfo("NAME_BUILDING"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDRESS_DELIVERY"), false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DISTANCE_DELIVERY"), 1);
            grid.SetNumberColumn(DataObject.GetFieldInfo("COORDINATE_CUSTOMER_X"), 1);
            grid.SetNumberColumn(DataObject.GetFieldInfo("COORDINATE_CUSTOMER_Y"), 1);
            grid.SetTextColumn(DataObject.GetFieldInfo("SALE_CONTRACT_NO"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_PHONE"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_EMAIL"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MOBILE_PHONE_EMPLOYEE"), false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("POSITION_ID_EMPLOYEE"), DataObject.GetDm("DM_POSITION"), "POSITION_NAME", "POSITION_ID", ComboComType.IDName, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("POSITION_ID_EMPLOYEE_TEXT"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_NAME_TDV"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MOBILE_PHONE_TDV"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_MODIFY"));
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS1"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS2"), false);
            // Cycle figures are shown with 0 decimals, while distance and coordinates use 1.
            grid.SetNumberColumn(DataObject.GetFieldInfo("CYCLE_USER"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("CYCLE_AUTO"), 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_ITEM_NEAREST"));
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_FORECAST"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("SUM_DAY_FORECAST"), 0);
            // SELECTS is a tick column with a header check box. It is the one column LoadLayout
            // leaves editable, and btnImport_Click filters on it.
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("SELECTS"));
            grid.BindData();
        }

        /// <summary>
        /// Must run after LoadData has created mDm_Pr_Detail. It loads the organization, class and
        /// notification tables into the shared DataSet that the filter controls bind to.
        /// </summary>
        private void SetControl()
        {
            mDm_Pr_Detail.LoadOtherDm("DM_ORGANIZATION");
            mDm_Pr_Detail.LoadOtherDm("DM_PR_DETAIL_CLASS");
            mDm_Pr_Detail.LoadOtherDm("POS_NOTIFICATIONS_CONFIG");
            txtOrg_Id.Set(GARRERIAMain, DataObject.DataSet, "DM_ORGANIZATION", false);
            cboPr_Detail_Class_Id.Set(GARRERIAMain, DataObject.DataSet, "DM_PR_DETAIL_CLASS", "PR_DETAIL_CLASS_ID", "PR_DETAIL_CLASS_NAME");
            // The controls show the constructor filter values. UpdateInfo refreshes the displayed
            // organization for the preset ID.
            this.txtOrg_Id.txtID.EditValue = this.org_id;
            this.txtOrg_Id.UpdateInfo();
            this.cboPr_Detail_Class_Id.PopupEdit.EditValue = this.pr_detail_class_id;

            this.txtDate_Cycle.DateTime.EditValue = this.cycle_date;

            // The Ok and Cancel buttons are only visible in selection mode.
            if (is_select)
            {
                this.btnImport.Visible =true;
                this.btnCancel.Visible = true;
            }
            else
            {
                this.btnImport.Visible = false;
                this.btnCancel.Visible = false;
            }
        }

        /// <summary>
        /// Runs the lookup popup for the organization control. When the value changed,
        /// EndCurrentEdit commits the pending edit on the DM_ORGANIZATION binding. Errors go to the
        /// exception manager and are not rethrown.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[this.DataObject.DataSet, "DM_ORGANIZATION"].EndCurrentEdit();
                }
            }
            catch (GARRERIAException fex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Does the same as Control_Lookup when focus leaves the control, but resolves a typed code
        /// through ProcessMa instead of a popup.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[this.DataObject.DataSet, "DM_ORGANIZATION"].EndCurrentEdit();
                }
            }
            catch (GARRERIAException fex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Hides the New, Delete, Edit list and Choice toolbar actions. The grid is left editable,
        /// but every column except the one named SELECTS is locked, so ticking rows is the only
        /// edit possible.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.toolbar.DeleteVisible = BarItemVisibility.Never;
            this.toolbar.EditListVisible = BarItemVisibility.Never;
            this.toolbar.NewVisible = BarItemVisibility.Never;
            this.toolbar.ChoiceVisible = BarItemVisibility.Never;
            this.grid.ViewGrid.OptionsBehavior.Editable = true;
            for (int i = 0; i < this.grid.ViewGrid.Columns.Count; i++)
            {
                if (this.grid.ViewGrid.Columns[i].Name != "SELECTS")
                {
                    this.grid.ViewGrid.Columns[i].OptionsColumn.AllowEdit = false;
                }
            }
        }
        /// <summary>
        /// Supplies the detail editor opened from the list. The GAS layout form is created with
        /// this form's partner type.
        /// </summary>
        public override void
            GetfrmDataEditDetail(bool isnew, object id)
        {
            if (GARRERIAMain.IsGas)
            {
                frmDataEditDetail = new GARRERIA.Base.Business.FrmDm_Pr_Detail_EditDetailGAS_Layout(GARRERIAMain, this, isnew, true, id, mPrDetailType, "");
            }
            else
            {
                frmDataEditDetail = new GARRERIA.Base.Business.FrmDm_Pr_Detail_EditDetailGAS_Layout(GARRERIAMain, this, isnew, true, id, mPrDetailType, "");
            }

        }

        /// <summary>
        /// Resolves the dictionary list and edit-list form types by table name through the shared
        /// GetTypeDic helper. The edit-detail form type is left to the base class.
        /// </summary>
        public override System.Type GetFrmDicEditList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
        }
        public override System.Type GetFrmDicList(string tablename)
        {
            
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return base.GetFrmDicEditDetail(tablename);
        }
        /// <summary>
        /// Copies the three filter controls into the fields first and only then checks the
        /// organization. A rejected search therefore still leaves the new class and date values
        /// stored.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            this.org_id = this.txtOrg_Id.txtID.EditValue.ToString();
            this.pr_detail_class_id = this.cboPr_Detail_Class_Id.PopupEdit.EditValue.ToString();
            this.cycle_date = Convert.ToDateTime(this.txtDate_Cycle.DateTime.EditValue);
            if (this.org_id == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage("Bạn chưa chọn phòng ban");
                this.txtOrg_Id.Focus();
                return;
            }
            // Because mDm_Pr_Detail already exists at this point, this call takes the reload
            // branch with the updated filters.
            this.LoadData();
        }
        /// <summary>
        /// Clears the grid filters, writes 1 into SELECTS on grid row handle -999997, and
        /// recalculates summaries. After the user confirms, it publishes the chosen rows and closes
        /// the dialog. Any exception is shown as a message and the form stays open.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                this.grid.ViewGrid.ClearColumnsFilter();
                this.grid.ViewGrid.SetRowCellValue(-999997, this.grid.ViewGrid.Columns["SELECTS"], 1);
                this.grid.ViewGrid.UpdateSummary();

                if (this.grid.ViewGrid.Columns.Count < 1)
                {
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("MSG_NOT_SELECT", "Bạn chưa chọn đối tượng nào"));

                    this.grid.ViewGrid.ClearColumnsFilter();
                    return;
                }
                if (GARRERIAMessageBox.ShowYesNoMessage("Bạn có chắc chắn muốn import dữ liệu đang hiện trên màn hình") == DialogResult.Yes)
                {
                    // The view is built over the whole business table, not the filtered grid. It
                    // keeps rows that are ticked and have a non-empty mobile or landline phone.
                    // Rows with neither number are dropped even when ticked.
                    this.view_select = new DataView(mDm_Pr_Detail.DataTable);
                    this.view_select.RowFilter = "SELECTS = 1 AND (MOBILE_PHONE <> '' OR PHONE <> '')";

                    // Setting DialogResult on a form shown modally closes it and returns OK to the
                    // caller, which can then read view_select.
                    this.DialogResult = DialogResult.OK;
                }

            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Closes a modal dialog with Cancel. view_select is not set here, so it stays null unless
        /// an earlier Ok set it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
