/*
 * A data-entry form for one recruitment request: a header of bound controls plus a detail grid,
 * both fed by a Hr_Request_Recruitment_Manager that LoadData creates from TranId. Every
 * constructor runs the same chain: build controls, create the manager, bind the header, build the
 * grid, fill lookups and combos, apply layout and permission-based enabling, then optionally start
 * a new record or move to the next one. The manager's DataSet is shared state: bindings, lookups,
 * printing and the find dialog all read or write it. Permissions decide which of the request,
 * first-approval and second-approval groups can be edited.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Utilities;
using System.Drawing.Design;
using GARRERIA.HRMUI.Recruitment;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.ShareBusiness.HR;
using Resources;


namespace GARRERIA.HRMUI.Recruitment
{
    public class FrmHr_Request_Recruitment : FrmBase2
    {
        /// <summary>
        /// Hr_Request_Recruitment_Manager
        /// </summary>
        public Hr_Request_Recruitment_Manager hr_recruitment_manager;

        /// <summary>
        /// Container released in Dispose; it is released only when it is not null.
        /// </summary>
        private IContainer components;
        private GARRERIATextCom txtRequestNo;
        private GARRERIATextCom txtRequestName;
        private GARRERIADateCom dteTranDate;
        private GARRERIADateCom dteFromDate;
        private GARRERIADateCom dteToDate;
        private GARRERIANameIDCom nidRequestUnit;
        private GARRERIAComboCom cboStatus;
        private GARRERIAGroupBox grpPeriod;
        private GARRERIAMemoCom memReason;
        private GARRERIANameIDCom nidEmployee;
        private GARRERIANumericCom numQuantity;
        private GARRERIAGroupBox grpRange;
        private GARRERIANumericCom numRangeFrom;
        private GARRERIANumericCom numRangeTo;
        private GARRERIANameIDCom nidPosition;
        private GARRERIAGroupBox grpApproval1;
        private GARRERIATextCom txtApprovalNote1;
        private GARRERIAComboCom cboApproval1;
        private GARRERIANumericCom numApproved1;
        private GARRERIAGroupBox grpApproval2;
        private GARRERIANumericCom numApproved2;
        private GARRERIATextCom txtApprovalNote2;
        private GARRERIAComboCom cboApproval2;
        private GARRERIAComboCom cboRecruitmentType;
        private GARRERIAGroupBox grpRequest;
        /// <summary>
        /// Transaction class key. FrmSelectTransaction and the listing dialog receive it, and
        /// NewRecord compares TranId against it.
        /// </summary>
        private readonly string tranClass = StringTable.Get(146976);

        /// <summary>
        /// Builds only the controls. There is no manager or bindings, so nothing that reads
        /// hr_recruitment_manager works after this constructor.
        /// </summary>
        public FrmHr_Request_Recruitment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Finds the transaction id through FrmSelectTransaction. If the selector already reports
        /// OK, its id is used without showing it. Otherwise it is shown modally, and cancelling
        /// throws, so the form is never constructed.
        /// </summary>
        public FrmHr_Request_Recruitment(GARRERIAMain ftsmain) : base(ftsmain)
        {
            InitializeComponent();
            FrmSelectTransaction frmSelect = new FrmSelectTransaction(this.GARRERIAMain, tranClass);
            if (frmSelect.OK)
            {
                this.TranId = frmSelect.TranId;
            }
            else
            {
                frmSelect.ShowDialog();
                if (frmSelect.OK)
                {
                    this.TranId = frmSelect.TranId;
                }
                else
                {
                    // The exception has an empty message, so the caller gets an aborted
                    // construction rather than a visible error.
                    throw new GARRERIAException(string.Empty);
                }
            }
            frmSelect.Close();
            // Appends the transaction id to the form name, so forms opened for different
            // transactions get different names.
            this.Name = this.Name + StringTable.Get(6469) + this.TranId;
            // LoadData must run before the Bind and Set calls, because they all dereference
            // hr_recruitment_manager.
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            this.ConfigGrid();
            SetControls();
            this.LoadLayout();
            this.LayoutItems();
            this.FocusControl = txtRequestNo;
            // Whether the request number can be edited comes from a stored constant, not from the
            // record.
            txtRequestNo.Enabled = IntConstants.Get(382860) != 0;
            // The two system flags are checked in order. When the first is true a new record
            // starts and the return skips the second, so NextRecord never runs in that case.
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47955)))
            {
                NewRecord();
                return;
            }
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47992)))
            {
                NextRecord();
            }
        }

        /// <summary>
        /// Same chain as the selector constructor, except the caller supplies the transaction id
        /// directly.
        /// </summary>
        public FrmHr_Request_Recruitment(GARRERIAMain ftsmain, string transubclass, string tranid) : base(ftsmain)
        {
            InitializeComponent();
            this.TranId = tranid;
            this.Name = this.Name + StringTable.Get(6469) + this.TranId;
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            this.ConfigGrid();
            SetControls();
            this.LoadLayout();
            this.LayoutItems();
            this.FocusControl = txtRequestNo;
            txtRequestNo.Enabled = IntConstants.Get(382864) != 0;
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47955)))
            {
                NewRecord();
                return;
            }
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47992)))
            {
                NextRecord();
            }
        }

        /// <summary>
        /// Same chain as above, with only the transaction id supplied.
        /// </summary>
        public FrmHr_Request_Recruitment(GARRERIAMain ftsmain, string tranid) : base(ftsmain)
        {
            InitializeComponent();
            this.TranId = tranid;
            this.Name = this.Name + StringTable.Get(6469) + this.TranId;
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            this.ConfigGrid();
            SetControls();
            this.LoadLayout();
            this.LayoutItems();
            this.FocusControl = txtRequestNo;
            txtRequestNo.Enabled = IntConstants.Get(382868) != 0;
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47955)))
            {
                NewRecord();
                return;
            }
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47992)))
            {
                NextRecord();
            }
        }

        /// <summary>
        /// Opens one known record. Here LoadLayout runs before SetControls, then the record with
        /// pr_key is loaded into the bound tables. Neither system flag is checked, so no new or
        /// next record replaces it.
        /// </summary>
        public FrmHr_Request_Recruitment(GARRERIAMain ftsmain, string tran_id, Guid pr_key) : base(ftsmain)
        {
            this.TranId = tran_id;
            InitializeComponent();
            this.Name = this.Name + StringTable.Get(6469) + this.TranId;
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            this.ConfigGrid();
            this.LoadLayout();
            SetControls();
            hr_recruitment_manager.LoadRecordWithPrkey(pr_key);
            this.LayoutItems();
            this.FocusControl = txtRequestNo;
            txtRequestNo.Enabled = IntConstants.Get(382872) != 0;
        }

        /// <summary>
        /// Stores the manager both in the base ObjectManager and in the typed field. Base
        /// operations and this form's code therefore work on the same instance.
        /// </summary>
        public override void LoadData()
        {
            this.ObjectManager = new Hr_Request_Recruitment_Manager(this.GARRERIAMain, this.TranId);
            hr_recruitment_manager = (Hr_Request_Recruitment_Manager)this.ObjectManager;
        }

        /// <summary>
        /// Does nothing unless the toolbar allows printing. UpdateRecord runs first, so edits are
        /// handled before the report reads the data.
        /// </summary>
        public override void PrintRecord()
        {
            if (this.ToolBar.PrintEnable)
            {
                UpdateRecord();
                string quote = StringTable.Get(6511);
                // The filter condition is one header field from a constant-indexed row, wrapped in
                // the quote string. The report is then restricted to that record.
                string condition = quote + hr_recruitment_manager.hr_recruitment.DataTable.Rows[IntConstants.Get(381800)][StringTable.Get(4761)].ToString() + quote;
                // A null DataTable is passed along with the header table name, a report file under
                // the application path and the condition. The report gets the table name and
                // condition instead of the form's rows.
                XtraReport report = new Rpt_Hr_Request_Recruitment(this.GARRERIAMain, (DataTable)null, hr_recruitment_manager.hr_recruitment.TableName, Functions.GetPathName() + StringTable.Get(977096), IntConstants.Get(381804), condition);
                FrmTranPrintOutput frmPrint = new FrmTranPrintOutput(this.GARRERIAMain, report, IntConstants.Get(381808) != 0, IntConstants.Get(381812));
                frmPrint.ShowDialog();
            }
        }

        /// <summary>
        /// Builds the grid over the detail table held by the manager. One column becomes a
        /// multi-column combo backed by a separate table in the same DataSet. Two columns are set
        /// up as text columns, and BindData runs last, after every column is configured.
        /// </summary>
        public override void BindGrid()
        {
            ObjectBase detail = hr_recruitment_manager.hr_recruitment_detail;
            grid.CreateGrid(detail.DataSet, detail.DataTable, detail.TableName);
            grid.SetComboMultiColumn(detail.GetFieldInfo(StringTable.Get(971915)), detail.DataSet.Tables[StringTable.Get(138576)], StringTable.Get(977175), StringTable.Get(971915), (ComboComType)IntConstants.Get(381816), IntConstants.Get(381820) != 0);
            grid.SetTextColumn(detail.GetFieldInfo(StringTable.Get(51550)), IntConstants.Get(381824) != 0, IntConstants.Get(381828) != 0);
            grid.SetTextColumn(detail.GetFieldInfo(StringTable.Get(10931)), IntConstants.Get(381832) != 0, IntConstants.Get(381836) != 0);
            grid.BindData();
        }

        /// <summary>
        /// Binds each header control's inner editor to a column of the header table, using the same
        /// property name each time. A second call would add the same bindings again, and WinForms
        /// rejects a duplicate binding of one property, so this runs once per form.
        /// </summary>
        public override void BindHeaderControls()
        {
            string tableName = hr_recruitment_manager.hr_recruitment.TableName;
            DataSet ds = hr_recruitment_manager.hr_recruitment.DataSet;
            string property = StringTable.Get(535);
            txtRequestNo.Textbox.DataBindings.Add(property, ds, tableName + StringTable.Get(2976));
            txtRequestName.Textbox.DataBindings.Add(property, ds, tableName + StringTable.Get(977226));
            dteTranDate.DateTime.DataBindings.Add(property, ds, tableName + StringTable.Get(3098));
            cboStatus.ComboBox.DataBindings.Add(property, ds, tableName + StringTable.Get(977283));
            nidRequestUnit.txtID.DataBindings.Add(property, ds, tableName + StringTable.Get(977316));
            nidEmployee.txtID.DataBindings.Add(property, ds, tableName + StringTable.Get(3240));
            dteFromDate.DateTime.DataBindings.Add(property, ds, tableName + StringTable.Get(192348));
            dteToDate.DateTime.DataBindings.Add(property, ds, tableName + StringTable.Get(192371));
            numQuantity.NumericTextBox.DataBindings.Add(property, ds, tableName + StringTable.Get(977357));
            numRangeFrom.NumericTextBox.DataBindings.Add(property, ds, tableName + StringTable.Get(977382));
            numRangeTo.NumericTextBox.DataBindings.Add(property, ds, tableName + StringTable.Get(977409));
            memReason.Memo.DataBindings.Add(property, ds, tableName + StringTable.Get(977432));
            nidPosition.txtID.DataBindings.Add(property, ds, tableName + StringTable.Get(24762));
            cboRecruitmentType.ComboBox.DataBindings.Add(property, ds, tableName + StringTable.Get(977461));
        }

        /// <summary>
        /// Fills the status combo, the three name-ID lookups and the recruitment-type combo from
        /// the shared DataSet and main object. Sets the request-number length from the field
        /// metadata. The transaction-date enabled state comes from a constant.
        /// </summary>
        public override void SetControls()
        {
            DataSet ds = hr_recruitment_manager.hr_recruitment.DataSet;
            cboStatus.Set(Hr_Request_Recruitment_Status.GetHr_Request_Recruitment_Status(this.GARRERIAMain));
            nidRequestUnit.Set(this.GARRERIAMain, ds, StringTable.Get(8084), (ListType)IntConstants.Get(381840), IntConstants.Get(381844) != 0);
            nidEmployee.Set(this.GARRERIAMain, ds, StringTable.Get(3119), (ListType)IntConstants.Get(381848), IntConstants.Get(381852) != 0);
            nidPosition.Set(this.GARRERIAMain, ds, StringTable.Get(3486), (ListType)IntConstants.Get(381856), IntConstants.Get(381860) != 0);
            cboRecruitmentType.Set(this.GARRERIAMain, StringTable.Get(138668), ds, StringTable.Get(977498), StringTable.Get(977533), (ComboComType)IntConstants.Get(381864), IntConstants.Get(381868) != 0, (GARRERIAComboCom.GARRERIAComboComMode)IntConstants.Get(381872));
            txtRequestNo.SetTextLength(hr_recruitment_manager.hr_recruitment.GetFieldInfo(StringTable.Get(8911)));
            dteTranDate.Enabled = IntConstants.Get(381876) != 0;
        }

        /// <summary>
        /// First resets the status combo and all three groups to constant enabled states. Then
        /// exactly one group, or none, is re-enabled, depending on which permission string the
        /// current user holds.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            cboStatus.Enabled = IntConstants.Get(381880) != 0;
            grpRequest.Enabled = IntConstants.Get(381884) != 0;
            grpApproval1.Enabled = IntConstants.Get(381888) != 0;
            grpApproval2.Enabled = IntConstants.Get(381892) != 0;
            string permission = Hr_Permission_Approval.GetPermission(this.GARRERIAMain, Hr_Permission_Approval_Type.Hr_Request_Recruitment);
            // The branches are exclusive. A permission matching none of the three strings leaves
            // only the constant defaults.
            if (permission == StringTable.Get(951352))
            {
                grpRequest.Enabled = IntConstants.Get(381896) != 0;
            }
            else if (permission == StringTable.Get(951365))
            {
                grpApproval1.Enabled = IntConstants.Get(381900) != 0;
            }
            else if (permission == StringTable.Get(951378))
            {
                grpApproval2.Enabled = IntConstants.Get(381904) != 0;
            }
        }

        /// <summary>
        /// New records start only when TranId equals the transaction class. For any other id the
        /// call is silently ignored.
        /// </summary>
        public override void NewRecord()
        {
            if (this.TranId == tranClass)
            {
                txtRequestNo.Enabled = IntConstants.Get(381908) != 0;
                base.NewRecord();
            }
        }

        /// <summary>
        /// Sets the request-number enabled state before the base switches to edit mode.
        /// </summary>
        public override void EditRecord()
        {
            txtRequestNo.Enabled = IntConstants.Get(381912) != 0;
            base.EditRecord();
        }

        /// <summary>
        /// After the base refresh, the request unit and employee lookups update their displayed
        /// info.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            nidRequestUnit.UpdateInfo();
            nidEmployee.UpdateInfo();
        }

        /// <summary>
        /// Shared Lookup handler for the request unit, employee and position controls. The sender
        /// cast identifies which control fired.
        /// </summary>
        private void NameID_Lookup(object sender, EventArgs e)
        {
            try
            {
                GARRERIANameIDCom nameId = (GARRERIANameIDCom)sender;
                nameId.ProcessLookup();
                if (nameId.IsChanged)
                {
                    // Ends the pending edit so the looked-up value reaches the DataSet before
                    // anything reads it.
                    this.BindingContext[hr_recruitment_manager.hr_recruitment.DataSet, hr_recruitment_manager.hr_recruitment.TableName].EndCurrentEdit();
                    // Compares against the same name InitializeComponent gives nidEmployee, so
                    // only the employee lookup reaches the approval check.
                    if (nameId.Name == StringTable.Get(29865))
                    {
                        DataTable employees = hr_recruitment_manager.hr_recruitment.DataSet.Tables[StringTable.Get(3119)];
                        DataTable approvals = hr_recruitment_manager.hr_recruitment.DataSet.Tables[StringTable.Get(147185)];
                        // An empty result from Check_Permission_Approval, computed from the
                        // employee and approval tables, makes the handler overwrite the employee
                        // ID with a stored value. A null EditValue would throw here and fall to
                        // the general catch.
                        if (Hr_Request_Recruitment.Check_Permission_Approval(nidEmployee.txtID.EditValue.ToString(), employees, approvals) == string.Empty)
                        {
                            nidEmployee.txtID.EditValue = StringTable.Get(977572);
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Both catch blocks pass the exception to the main exception manager, so lookup
                // failures are reported there instead of escaping the event.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void NameID_Leave(object sender, EventArgs e)
        {
        }

        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
        }

        /// <summary>
        /// Clears the grid footer text by passing an empty string.
        /// </summary>
        public override void SetTextFooter()
        {
            grid.SetTextFooter(string.Empty);
        }

        public override void UpdateRecord()
        {
            base.UpdateRecord();
        }

        public override void CopyRecord()
        {
            base.CopyRecord();
        }

        /// <summary>
        /// Pushes any pending header edit into the manager's DataSet.
        /// </summary>
        public override void EndScreenEdit()
        {
            this.BindingContext[hr_recruitment_manager.DataSet, hr_recruitment_manager.hr_recruitment.TableName].EndCurrentEdit();
        }

        /// <summary>
        /// The listing dialog is built once and reused on later calls. Only a confirmed result is
        /// used: its RetValue is cast to Guid and that record is loaded.
        /// </summary>
        public override void LoadFormFind()
        {
            if (this.FormFind == null)
            {
                this.FormFind = new FrmHr_Request_Recruitment_Listing(this.GARRERIAMain, hr_recruitment_manager, tranClass, hr_recruitment_manager.TranId, IntConstants.Get(381916) != 0);
            }
            this.FormFind.ShowDialog();
            if (this.FormFind.Ok)
            {
                hr_recruitment_manager.LoadRecordWithPrkey((Guid)this.FormFind.RetValue);
            }
        }

        /// <summary>
        /// Maps a table name to its list form type through the shared type lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Maps a table name to its HRM edit-detail form type.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        private void dteFromDate_DateChanged(object sender, EventArgs e)
        {
        }

        private void dteToDate_DateChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes owned components only during explicit disposal, then always defers to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and arranges them. Each BeginInit or SuspendLayout pairs with an
        /// EndInit or ResumeLayout at the end. The request fields sit in grpRequest, approval
        /// fields sit in the two approval groups, and all three groups sit in groupHeader. The
        /// three name-ID controls share the Lookup and Leave handlers, and both date pickers raise
        /// DateChanged. Sizes, positions, tab order and numeric limits come from stored constants.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtRequestNo = new GARRERIATextCom();
            this.txtRequestName = new GARRERIATextCom();
            this.dteTranDate = new GARRERIADateCom();
            this.dteFromDate = new GARRERIADateCom();
            this.dteToDate = new GARRERIADateCom();
            this.cboStatus = new GARRERIAComboCom();
            this.nidRequestUnit = new GARRERIANameIDCom();
            this.grpPeriod = new GARRERIAGroupBox();
            this.memReason = new GARRERIAMemoCom();
            this.nidEmployee = new GARRERIANameIDCom();
            this.numQuantity = new GARRERIANumericCom();
            this.grpRange = new GARRERIAGroupBox();
            this.numRangeFrom = new GARRERIANumericCom();
            this.numRangeTo = new GARRERIANumericCom();
            this.nidPosition = new GARRERIANameIDCom();
            this.grpApproval1 = new GARRERIAGroupBox();
            this.numApproved1 = new GARRERIANumericCom();
            this.txtApprovalNote1 = new GARRERIATextCom();
            this.cboApproval1 = new GARRERIAComboCom();
            this.grpApproval2 = new GARRERIAGroupBox();
            this.numApproved2 = new GARRERIANumericCom();
            this.txtApprovalNote2 = new GARRERIATextCom();
            this.cboApproval2 = new GARRERIAComboCom();
            this.cboRecruitmentType = new GARRERIAComboCom();
            this.grpRequest = new GARRERIAGroupBox();
            ((ISupportInitialize)(this.groupBottom)).BeginInit();
            ((ISupportInitialize)(this.groupBottom0)).BeginInit();
            ((ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((ISupportInitialize)(this.groupGrid)).BeginInit();
            ((ISupportInitialize)(this.palExtTop)).BeginInit();
            ((ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            ((ISupportInitialize)(this.grpPeriod)).BeginInit();
            this.grpPeriod.SuspendLayout();
            ((ISupportInitialize)(this.grpRange)).BeginInit();
            this.grpRange.SuspendLayout();
            ((ISupportInitialize)(this.grpApproval1)).BeginInit();
            this.grpApproval1.SuspendLayout();
            ((ISupportInitialize)(this.grpApproval2)).BeginInit();
            this.grpApproval2.SuspendLayout();
            ((ISupportInitialize)(this.grpRequest)).BeginInit();
            this.grpRequest.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new Size(IntConstants.Get(381936), IntConstants.Get(381940));
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new Point(IntConstants.Get(381944), IntConstants.Get(381948));
            this.groupBottom.Size = new Size(IntConstants.Get(381952), IntConstants.Get(381956));
            // 
            // groupBottom0
            // 
            this.groupBottom0.Location = new Point(IntConstants.Get(381960), IntConstants.Get(381964));
            this.groupBottom0.Size = new Size(IntConstants.Get(381968), IntConstants.Get(381972));
            // 
            // groupHeader
            // 
            this.groupHeader.Appearance.BackColor = SystemColors.Control;
            this.groupHeader.Appearance.Options.UseBackColor = IntConstants.Get(381976) != 0;
            this.groupHeader.Controls.Add(this.grpRequest);
            this.groupHeader.Controls.Add(this.grpApproval2);
            this.groupHeader.Controls.Add(this.grpApproval1);
            this.groupHeader.Size = new Size(IntConstants.Get(381980), IntConstants.Get(381984));
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new Point(IntConstants.Get(381988), IntConstants.Get(381992));
            this.groupGrid.Size = new Size(IntConstants.Get(381996), IntConstants.Get(382000));
            // 
            // palExtTop
            // 
            this.palExtTop.Dock = (DockStyle)IntConstants.Get(382004);
            this.palExtTop.Size = new Size(IntConstants.Get(382008), IntConstants.Get(382012));
            // 
            // palRight
            // 
            this.palRight.Appearance.BackColor = SystemColors.Control;
            this.palRight.Appearance.Options.UseBackColor = IntConstants.Get(382016) != 0;
            this.palRight.Location = new Point(IntConstants.Get(382020), IntConstants.Get(382024));
            this.palRight.Size = new Size(IntConstants.Get(382028), IntConstants.Get(382032));
            // 
            // split
            // 
            this.split.Size = new Size(IntConstants.Get(382036), IntConstants.Get(382040));
            // 
            // txtRequestNo
            // 
            this.txtRequestNo.BackColor = Color.Transparent;
            this.txtRequestNo.CharacterCasing = (CharacterCasing)IntConstants.Get(382044);
            this.txtRequestNo.DisableBackColor = Color.WhiteSmoke;
            this.txtRequestNo.HelpText = "";
            this.txtRequestNo.LabelLength = IntConstants.Get(382048);
            this.txtRequestNo.LabelText = StringTable.Get(977579);
            this.txtRequestNo.Location = new Point(IntConstants.Get(382052), IntConstants.Get(382056));
            this.txtRequestNo.Name = StringTable.Get(6527);
            this.txtRequestNo.Size = new Size(IntConstants.Get(382060), IntConstants.Get(382064));
            this.txtRequestNo.TabIndex = IntConstants.Get(382068);
            this.txtRequestNo.Text = StringTable.Get(977579);
            // 
            // txtRequestName
            // 
            this.txtRequestName.BackColor = Color.Transparent;
            this.txtRequestName.CharacterCasing = (CharacterCasing)IntConstants.Get(382072);
            this.txtRequestName.DisableBackColor = Color.WhiteSmoke;
            this.txtRequestName.HelpText = "";
            this.txtRequestName.LabelLength = IntConstants.Get(382076);
            this.txtRequestName.LabelText = StringTable.Get(977600);
            this.txtRequestName.Location = new Point(IntConstants.Get(382080), IntConstants.Get(382084));
            this.txtRequestName.Name = StringTable.Get(977623);
            this.txtRequestName.Size = new Size(IntConstants.Get(382088), IntConstants.Get(382092));
            this.txtRequestName.TabIndex = IntConstants.Get(382096);
            this.txtRequestName.Text = StringTable.Get(977600);
            // 
            // dteTranDate
            // 
            this.dteTranDate.BackColor = Color.Transparent;
            this.dteTranDate.DisableBackColor = Color.WhiteSmoke;
            this.dteTranDate.HelpText = "";
            this.dteTranDate.IsChanged = IntConstants.Get(382100) != 0;
            this.dteTranDate.LabelLength = IntConstants.Get(382104);
            this.dteTranDate.LabelText = StringTable.Get(45823);
            this.dteTranDate.Location = new Point(IntConstants.Get(382108), IntConstants.Get(382112));
            this.dteTranDate.Name = StringTable.Get(6791);
            this.dteTranDate.Size = new Size(IntConstants.Get(382116), IntConstants.Get(382120));
            this.dteTranDate.TabIndex = IntConstants.Get(382124);
            this.dteTranDate.Text = StringTable.Get(45823);
            // 
            // dteFromDate
            // 
            this.dteFromDate.BackColor = Color.Transparent;
            this.dteFromDate.DisableBackColor = Color.WhiteSmoke;
            this.dteFromDate.HelpText = "";
            this.dteFromDate.IsChanged = IntConstants.Get(382128) != 0;
            this.dteFromDate.LabelLength = IntConstants.Get(382132);
            this.dteFromDate.LabelText = StringTable.Get(45687);
            this.dteFromDate.Location = new Point(IntConstants.Get(382136), IntConstants.Get(382140));
            this.dteFromDate.Name = StringTable.Get(28590);
            this.dteFromDate.Size = new Size(IntConstants.Get(382144), IntConstants.Get(382148));
            this.dteFromDate.TabIndex = IntConstants.Get(382152);
            this.dteFromDate.Text = StringTable.Get(45687);
            this.dteFromDate.DateChanged += new EventHandler(this.dteFromDate_DateChanged);
            // 
            // dteToDate
            // 
            this.dteToDate.BackColor = Color.Transparent;
            this.dteToDate.DisableBackColor = Color.WhiteSmoke;
            this.dteToDate.HelpText = "";
            this.dteToDate.IsChanged = IntConstants.Get(382156) != 0;
            this.dteToDate.LabelLength = IntConstants.Get(382160);
            this.dteToDate.LabelText = StringTable.Get(45840);
            this.dteToDate.Location = new Point(IntConstants.Get(382164), IntConstants.Get(382168));
            this.dteToDate.Name = StringTable.Get(195401);
            this.dteToDate.Size = new Size(IntConstants.Get(382172), IntConstants.Get(382176));
            this.dteToDate.TabIndex = IntConstants.Get(382180);
            this.dteToDate.Text = StringTable.Get(45840);
            this.dteToDate.DateChanged += new EventHandler(this.dteToDate_DateChanged);
            // 
            // cboStatus
            // 
            this.cboStatus.BackColor = Color.Transparent;
            this.cboStatus.DisableBackColor = Color.WhiteSmoke;
            this.cboStatus.HelpText = "";
            this.cboStatus.IsChanged = IntConstants.Get(382184) != 0;
            this.cboStatus.LabelLength = IntConstants.Get(382188);
            this.cboStatus.LabelText = StringTable.Get(977684);
            this.cboStatus.Location = new Point(IntConstants.Get(382192), IntConstants.Get(382196));
            this.cboStatus.Name = StringTable.Get(977721);
            this.cboStatus.Size = new Size(IntConstants.Get(382200), IntConstants.Get(382204));
            this.cboStatus.TabIndex = IntConstants.Get(382208);
            this.cboStatus.Text = StringTable.Get(977684);
            // 
            // nidRequestUnit
            // 
            this.nidRequestUnit.BackColor = Color.Transparent;
            this.nidRequestUnit.DisplayName = "";
            this.nidRequestUnit.HelpText = "";
            this.nidRequestUnit.IsChanged = IntConstants.Get(382212) != 0;
            this.nidRequestUnit.LabelLength = IntConstants.Get(382216);
            this.nidRequestUnit.LabelText = StringTable.Get(46166);
            this.nidRequestUnit.Location = new Point(IntConstants.Get(382220), IntConstants.Get(382224));
            this.nidRequestUnit.Name = StringTable.Get(977762);
            this.nidRequestUnit.Size = new Size(IntConstants.Get(382228), IntConstants.Get(382232));
            this.nidRequestUnit.TabIndex = IntConstants.Get(382236);
            this.nidRequestUnit.Text = StringTable.Get(46166);
            this.nidRequestUnit.TextIDLength = IntConstants.Get(382240);
            this.nidRequestUnit.TextNameLength = IntConstants.Get(382244);
            this.nidRequestUnit.Lookup += new LookupEventHandler(this.NameID_Lookup);
            this.nidRequestUnit.Leave += new EventHandler(this.NameID_Leave);
            // 
            // grpPeriod
            // 
            this.grpPeriod.Appearance.BackColor = Color.Transparent;
            this.grpPeriod.Appearance.Options.UseBackColor = IntConstants.Get(382248) != 0;
            this.grpPeriod.BorderStyle = (BorderStyles)IntConstants.Get(382252);
            this.grpPeriod.Controls.Add(this.dteFromDate);
            this.grpPeriod.Controls.Add(this.dteToDate);
            this.grpPeriod.Location = new Point(IntConstants.Get(382256), IntConstants.Get(382260));
            this.grpPeriod.Name = StringTable.Get(9782);
            this.grpPeriod.Size = new Size(IntConstants.Get(382264), IntConstants.Get(382268));
            this.grpPeriod.TabIndex = IntConstants.Get(382272);
            this.grpPeriod.Text = StringTable.Get(46361);
            // 
            // memReason
            // 
            this.memReason.CharacterCasing = (CharacterCasing)IntConstants.Get(382276);
            this.memReason.HelpText = "";
            this.memReason.LabelLength = IntConstants.Get(382280);
            this.memReason.LabelText = StringTable.Get(977807);
            this.memReason.Location = new Point(IntConstants.Get(382284), IntConstants.Get(382288));
            this.memReason.Name = StringTable.Get(977828);
            this.memReason.Size = new Size(IntConstants.Get(382292), IntConstants.Get(382296));
            this.memReason.TabIndex = IntConstants.Get(382300);
            this.memReason.Text = StringTable.Get(977807);
            // 
            // nidEmployee
            // 
            this.nidEmployee.BackColor = Color.Transparent;
            this.nidEmployee.DisplayName = "";
            this.nidEmployee.HelpText = "";
            this.nidEmployee.IsChanged = IntConstants.Get(382304) != 0;
            this.nidEmployee.LabelLength = IntConstants.Get(382308);
            this.nidEmployee.LabelText = StringTable.Get(977861);
            this.nidEmployee.Location = new Point(IntConstants.Get(382312), IntConstants.Get(382316));
            this.nidEmployee.Name = StringTable.Get(29865);
            this.nidEmployee.Size = new Size(IntConstants.Get(382320), IntConstants.Get(382324));
            this.nidEmployee.TabIndex = IntConstants.Get(382328);
            this.nidEmployee.Text = StringTable.Get(977861);
            this.nidEmployee.TextIDLength = IntConstants.Get(382332);
            this.nidEmployee.TextNameLength = IntConstants.Get(382336);
            this.nidEmployee.Lookup += new LookupEventHandler(this.NameID_Lookup);
            this.nidEmployee.Leave += new EventHandler(this.NameID_Leave);
            // 
            // numQuantity
            // 
            this.numQuantity.BackColor = Color.Transparent;
            this.numQuantity.HelpText = "";
            this.numQuantity.IsChanged = IntConstants.Get(382340) != 0;
            this.numQuantity.LabelLength = IntConstants.Get(382344);
            this.numQuantity.LabelText = StringTable.Get(977898);
            this.numQuantity.Location = new Point(IntConstants.Get(382348), IntConstants.Get(382352));
            this.numQuantity.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(382356)));
            this.numQuantity.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(382360)));
            this.numQuantity.Name = StringTable.Get(977935);
            this.numQuantity.Size = new Size(IntConstants.Get(382364), IntConstants.Get(382368));
            this.numQuantity.TabIndex = IntConstants.Get(382372);
            this.numQuantity.Text = StringTable.Get(977898);
            // 
            // grpRange
            // 
            this.grpRange.Appearance.BackColor = Color.Transparent;
            this.grpRange.Appearance.Options.UseBackColor = IntConstants.Get(382376) != 0;
            this.grpRange.BorderStyle = (BorderStyles)IntConstants.Get(382380);
            this.grpRange.Controls.Add(this.numRangeFrom);
            this.grpRange.Controls.Add(this.numRangeTo);
            this.grpRange.Location = new Point(IntConstants.Get(382384), IntConstants.Get(382388));
            this.grpRange.Name = StringTable.Get(46451);
            this.grpRange.Size = new Size(IntConstants.Get(382392), IntConstants.Get(382396));
            this.grpRange.TabIndex = IntConstants.Get(382400);
            this.grpRange.Text = StringTable.Get(977964);
            // 
            // numRangeFrom
            // 
            this.numRangeFrom.BackColor = Color.Transparent;
            this.numRangeFrom.HelpText = "";
            this.numRangeFrom.IsChanged = IntConstants.Get(382404) != 0;
            this.numRangeFrom.LabelLength = IntConstants.Get(382408);
            this.numRangeFrom.LabelText = StringTable.Get(301146);
            this.numRangeFrom.Location = new Point(IntConstants.Get(382412), IntConstants.Get(382416));
            this.numRangeFrom.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(382420)));
            this.numRangeFrom.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(382424)));
            this.numRangeFrom.Name = StringTable.Get(978003);
            this.numRangeFrom.Size = new Size(IntConstants.Get(382428), IntConstants.Get(382432));
            this.numRangeFrom.TabIndex = IntConstants.Get(382436);
            this.numRangeFrom.Text = StringTable.Get(301146);
            // 
            // numRangeTo
            // 
            this.numRangeTo.BackColor = Color.Transparent;
            this.numRangeTo.HelpText = "";
            this.numRangeTo.IsChanged = IntConstants.Get(382440) != 0;
            this.numRangeTo.LabelLength = IntConstants.Get(382444);
            this.numRangeTo.LabelText = StringTable.Get(301122);
            this.numRangeTo.Location = new Point(IntConstants.Get(382448), IntConstants.Get(382452));
            this.numRangeTo.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(382456)));
            this.numRangeTo.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(382460)));
            this.numRangeTo.Name = StringTable.Get(978034);
            this.numRangeTo.Size = new Size(IntConstants.Get(382464), IntConstants.Get(382468));
            this.numRangeTo.TabIndex = IntConstants.Get(382472);
            this.numRangeTo.Text = StringTable.Get(301122);
            // 
            // nidPosition
            // 
            this.nidPosition.BackColor = Color.Transparent;
            this.nidPosition.DisplayName = "";
            this.nidPosition.HelpText = "";
            this.nidPosition.IsChanged = IntConstants.Get(382476) != 0;
            this.nidPosition.LabelLength = IntConstants.Get(382480);
            this.nidPosition.LabelText = StringTable.Get(978061);
            this.nidPosition.Location = new Point(IntConstants.Get(382484), IntConstants.Get(382488));
            this.nidPosition.Name = StringTable.Get(978094);
            this.nidPosition.Size = new Size(IntConstants.Get(382492), IntConstants.Get(382496));
            this.nidPosition.TabIndex = IntConstants.Get(382500);
            this.nidPosition.Text = StringTable.Get(978061);
            this.nidPosition.TextIDLength = IntConstants.Get(382504);
            this.nidPosition.TextNameLength = IntConstants.Get(382508);
            this.nidPosition.Lookup += new LookupEventHandler(this.NameID_Lookup);
            this.nidPosition.Leave += new EventHandler(this.NameID_Leave);
            // 
            // grpApproval1
            // 
            this.grpApproval1.Appearance.BackColor = Color.Transparent;
            this.grpApproval1.Appearance.Options.UseBackColor = IntConstants.Get(382512) != 0;
            this.grpApproval1.BorderStyle = (BorderStyles)IntConstants.Get(382516);
            this.grpApproval1.Controls.Add(this.numApproved1);
            this.grpApproval1.Controls.Add(this.txtApprovalNote1);
            this.grpApproval1.Controls.Add(this.cboApproval1);
            this.grpApproval1.Location = new Point(IntConstants.Get(382520), IntConstants.Get(382524));
            this.grpApproval1.Name = StringTable.Get(457562);
            this.grpApproval1.Size = new Size(IntConstants.Get(382528), IntConstants.Get(382532));
            this.grpApproval1.TabIndex = IntConstants.Get(382536);
            this.grpApproval1.Text = StringTable.Get(978127);
            // 
            // numApproved1
            // 
            this.numApproved1.BackColor = Color.Transparent;
            this.numApproved1.HelpText = "";
            this.numApproved1.IsChanged = IntConstants.Get(382540) != 0;
            this.numApproved1.LabelLength = IntConstants.Get(382544);
            this.numApproved1.LabelText = StringTable.Get(978180);
            this.numApproved1.Location = new Point(IntConstants.Get(382548), IntConstants.Get(382552));
            this.numApproved1.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(382556)));
            this.numApproved1.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(382560)));
            this.numApproved1.Name = StringTable.Get(978209);
            this.numApproved1.Size = new Size(IntConstants.Get(382564), IntConstants.Get(382568));
            this.numApproved1.TabIndex = IntConstants.Get(382572);
            this.numApproved1.Text = StringTable.Get(978180);
            // 
            // txtApprovalNote1
            // 
            this.txtApprovalNote1.BackColor = Color.Transparent;
            this.txtApprovalNote1.CharacterCasing = (CharacterCasing)IntConstants.Get(382576);
            this.txtApprovalNote1.DisableBackColor = Color.WhiteSmoke;
            this.txtApprovalNote1.HelpText = "";
            this.txtApprovalNote1.LabelLength = IntConstants.Get(382580);
            this.txtApprovalNote1.LabelText = StringTable.Get(8800);
            this.txtApprovalNote1.Location = new Point(IntConstants.Get(382584), IntConstants.Get(382588));
            this.txtApprovalNote1.Name = StringTable.Get(978242);
            this.txtApprovalNote1.Size = new Size(IntConstants.Get(382592), IntConstants.Get(382596));
            this.txtApprovalNote1.TabIndex = IntConstants.Get(382600);
            this.txtApprovalNote1.Text = StringTable.Get(8800);
            // 
            // cboApproval1
            // 
            this.cboApproval1.BackColor = Color.Transparent;
            this.cboApproval1.DisableBackColor = Color.WhiteSmoke;
            this.cboApproval1.HelpText = "";
            this.cboApproval1.IsChanged = IntConstants.Get(382604) != 0;
            this.cboApproval1.LabelLength = IntConstants.Get(382608);
            this.cboApproval1.LabelText = StringTable.Get(960914);
            this.cboApproval1.Location = new Point(IntConstants.Get(382612), IntConstants.Get(382616));
            this.cboApproval1.Name = StringTable.Get(978285);
            this.cboApproval1.Size = new Size(IntConstants.Get(382620), IntConstants.Get(382624));
            this.cboApproval1.TabIndex = IntConstants.Get(382628);
            this.cboApproval1.Text = StringTable.Get(960914);
            // 
            // grpApproval2
            // 
            this.grpApproval2.Appearance.BackColor = Color.Transparent;
            this.grpApproval2.Appearance.Options.UseBackColor = IntConstants.Get(382632) != 0;
            this.grpApproval2.BorderStyle = (BorderStyles)IntConstants.Get(382636);
            this.grpApproval2.Controls.Add(this.numApproved2);
            this.grpApproval2.Controls.Add(this.txtApprovalNote2);
            this.grpApproval2.Controls.Add(this.cboApproval2);
            this.grpApproval2.Location = new Point(IntConstants.Get(382640), IntConstants.Get(382644));
            this.grpApproval2.Name = StringTable.Get(457889);
            this.grpApproval2.Size = new Size(IntConstants.Get(382648), IntConstants.Get(382652));
            this.grpApproval2.TabIndex = IntConstants.Get(382656);
            this.grpApproval2.Text = StringTable.Get(978328);
            // 
            // numApproved2
            // 
            this.numApproved2.BackColor = Color.Transparent;
            this.numApproved2.HelpText = "";
            this.numApproved2.IsChanged = IntConstants.Get(382660) != 0;
            this.numApproved2.LabelLength = IntConstants.Get(382664);
            this.numApproved2.LabelText = StringTable.Get(978180);
            this.numApproved2.Location = new Point(IntConstants.Get(382668), IntConstants.Get(382672));
            this.numApproved2.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(382676)));
            this.numApproved2.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(382680)));
            this.numApproved2.Name = StringTable.Get(978381);
            this.numApproved2.Size = new Size(IntConstants.Get(382684), IntConstants.Get(382688));
            this.numApproved2.TabIndex = IntConstants.Get(382692);
            this.numApproved2.Text = StringTable.Get(978180);
            // 
            // txtApprovalNote2
            // 
            this.txtApprovalNote2.BackColor = Color.Transparent;
            this.txtApprovalNote2.CharacterCasing = (CharacterCasing)IntConstants.Get(382696);
            this.txtApprovalNote2.DisableBackColor = Color.WhiteSmoke;
            this.txtApprovalNote2.HelpText = "";
            this.txtApprovalNote2.LabelLength = IntConstants.Get(382700);
            this.txtApprovalNote2.LabelText = StringTable.Get(8800);
            this.txtApprovalNote2.Location = new Point(IntConstants.Get(382704), IntConstants.Get(382708));
            this.txtApprovalNote2.Name = StringTable.Get(978414);
            this.txtApprovalNote2.Size = new Size(IntConstants.Get(382712), IntConstants.Get(382716));
            this.txtApprovalNote2.TabIndex = IntConstants.Get(382720);
            this.txtApprovalNote2.Text = StringTable.Get(8800);
            // 
            // cboApproval2
            // 
            this.cboApproval2.BackColor = Color.Transparent;
            this.cboApproval2.DisableBackColor = Color.WhiteSmoke;
            this.cboApproval2.HelpText = "";
            this.cboApproval2.IsChanged = IntConstants.Get(382724) != 0;
            this.cboApproval2.LabelLength = IntConstants.Get(382728);
            this.cboApproval2.LabelText = StringTable.Get(960914);
            this.cboApproval2.Location = new Point(IntConstants.Get(382732), IntConstants.Get(382736));
            this.cboApproval2.Name = StringTable.Get(978457);
            this.cboApproval2.Size = new Size(IntConstants.Get(382740), IntConstants.Get(382744));
            this.cboApproval2.TabIndex = IntConstants.Get(382748);
            this.cboApproval2.Text = StringTable.Get(960914);
            // 
            // cboRecruitmentType
            // 
            this.cboRecruitmentType.BackColor = Color.Transparent;
            this.cboRecruitmentType.DisableBackColor = Color.WhiteSmoke;
            this.cboRecruitmentType.HelpText = "";
            this.cboRecruitmentType.IsChanged = IntConstants.Get(382752) != 0;
            this.cboRecruitmentType.LabelLength = IntConstants.Get(382756);
            this.cboRecruitmentType.LabelText = StringTable.Get(978500);
            this.cboRecruitmentType.Location = new Point(IntConstants.Get(382760), IntConstants.Get(382764));
            this.cboRecruitmentType.Name = StringTable.Get(978527);
            this.cboRecruitmentType.Size = new Size(IntConstants.Get(382768), IntConstants.Get(382772));
            this.cboRecruitmentType.TabIndex = IntConstants.Get(382776);
            this.cboRecruitmentType.Text = StringTable.Get(978500);
            // 
            // grpRequest
            // 
            this.grpRequest.Appearance.BackColor = Color.Transparent;
            this.grpRequest.Appearance.Options.UseBackColor = IntConstants.Get(382780) != 0;
            this.grpRequest.BorderStyle = (BorderStyles)IntConstants.Get(382784);
            this.grpRequest.Controls.Add(this.txtRequestNo);
            this.grpRequest.Controls.Add(this.cboRecruitmentType);
            this.grpRequest.Controls.Add(this.grpPeriod);
            this.grpRequest.Controls.Add(this.memReason);
            this.grpRequest.Controls.Add(this.dteTranDate);
            this.grpRequest.Controls.Add(this.nidPosition);
            this.grpRequest.Controls.Add(this.nidRequestUnit);
            this.grpRequest.Controls.Add(this.grpRange);
            this.grpRequest.Controls.Add(this.txtRequestName);
            this.grpRequest.Controls.Add(this.numQuantity);
            this.grpRequest.Controls.Add(this.cboStatus);
            this.grpRequest.Controls.Add(this.nidEmployee);
            this.grpRequest.Location = new Point(IntConstants.Get(382788), IntConstants.Get(382792));
            this.grpRequest.Name = StringTable.Get(457460);
            this.grpRequest.Size = new Size(IntConstants.Get(382796), IntConstants.Get(382800));
            this.grpRequest.TabIndex = IntConstants.Get(382804);
            this.grpRequest.Text = StringTable.Get(978568);
            // 
            // FrmHr_Request_Recruitment
            // 
            this.AutoScaleDimensions = new SizeF(IntConstants.FloatResources(382808), IntConstants.FloatResources(382812));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.Get(382816);
            this.ClientSize = new Size(IntConstants.Get(382820), IntConstants.Get(382824));
            this.Name = StringTable.Get(978603);
            this.Text = StringTable.Get(978603);
            ((ISupportInitialize)(this.groupBottom)).EndInit();
            ((ISupportInitialize)(this.groupBottom0)).EndInit();
            ((ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(IntConstants.Get(382828) != 0);
            ((ISupportInitialize)(this.groupGrid)).EndInit();
            ((ISupportInitialize)(this.palExtTop)).EndInit();
            ((ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(IntConstants.Get(382832) != 0);
            ((ISupportInitialize)(this.grpPeriod)).EndInit();
            this.grpPeriod.ResumeLayout(IntConstants.Get(382836) != 0);
            ((ISupportInitialize)(this.grpRange)).EndInit();
            this.grpRange.ResumeLayout(IntConstants.Get(382840) != 0);
            ((ISupportInitialize)(this.grpApproval1)).EndInit();
            this.grpApproval1.ResumeLayout(IntConstants.Get(382844) != 0);
            ((ISupportInitialize)(this.grpApproval2)).EndInit();
            this.grpApproval2.ResumeLayout(IntConstants.Get(382848) != 0);
            ((ISupportInitialize)(this.grpRequest)).EndInit();
            this.grpRequest.ResumeLayout(IntConstants.Get(382852) != 0);
            this.ResumeLayout(IntConstants.Get(382856) != 0);
        }
    }
}
