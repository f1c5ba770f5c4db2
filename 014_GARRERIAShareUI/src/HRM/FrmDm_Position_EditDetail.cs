/*
 * A WinForms edit form for one position row, built on FrmDataEditDetail, with text, combo,
 * numeric, ID and memo controls bound to columns of DataObject's table. Each full constructor
 * stores the new-or-edit flag, parent and ID, then runs layout, binding and control setup before
 * either adding a blank row or loading the row by ID. NewRecord fills FOrganizationID from a
 * parent node that only the second constructor supplies. FlagNew decides both whether Save-and-New
 * is shown and whether the Vietnamese name can be edited.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Position_EditDetail : FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIATextCom txtNameVN;
        private GARRERIA.Base.Controls.GARRERIATextCom txtNameEN;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtOrganizationType;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtSection;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtDepartment;
        private GARRERIA.Base.Controls.GARRERIATextCom txtCode;
        private GARRERIA.Base.Controls.GARRERIATextCom txtUserName;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtOrganization;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtDisplayOrder;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtID;
        private GARRERIA.Base.Controls.GARRERIAMemoCom memJobDescription;
        /// <summary>
        /// Empty unless the second constructor sets it; NewRecord copies it into FOrganizationID of
        /// every row it adds, so rows added through the first constructor get an empty string.
        /// </summary>
        private string _FOrganizationID = string.Empty;
      
        /// <summary>
        /// Builds the controls only: nothing is bound and no row is loaded or added.
        /// </summary>
        public FrmDm_Position_EditDetail()  {   InitializeComponent();  }

        /// <summary>
        /// FlagNew and IdValue are set before the setup calls because UpdateInfo, reached through
        /// NewRecord, reads FlagNew, and the else branch needs IdValue.
        /// </summary>
        public FrmDm_Position_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            this.InitializeComponent();            
            this.LoadLayout();
            this.LayoutItems();
            this.BinControls();
            this.SetControls();
            if (this.FlagNew)
            {
                this.NewRecord();
            }
            else
            {
                this.DataObject.LoadDataByID(this.IdValue);                
            }

        }

        /// <summary>
        /// Same sequence as the other full constructor, but this one stores parentNode for new
        /// rows. It also forces Save-and-New visible after SetControls, so the flag that
        /// SetControls passes to txtID still reflects the earlier toolbar state.
        /// </summary>
        public FrmDm_Position_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.GARRERIAForm frm, bool isnew, bool SaveandClose, object id, string parentNode, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            this._FOrganizationID = parentNode;
            InitializeComponent();
            this.LoadLayout();
            this.LayoutItems();
            this.BinControls();
            this.SetControls();
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            if (this.FlagNew)
            {
                this.NewRecord();
            }
            else
            {
                this.DataObject.LoadDataByID(this.IdValue);
            }
        }

        public override void BinControls()
        {
            #region Bing Controls from Datasource

            // Each binding ties a control's Text to a column of DataObject.TableName in the shared
            // DataSet, so edits land in the current row once the binding pushes them.
            Binding bindNameVnmsxKxs = this.txtNameVN.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + "NameVN");
            Binding bindNameENTisLtLP = this.txtNameEN.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + "NameEN");
            Binding bindUserCreateyUemcWX = this.txtUserName.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + "UserCreate");
            Binding bindCodePZpdmoz = this.txtCode.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + "Code");
            Binding bindDisplayOrderZGQeOC = this.txtDisplayOrder.NumericTextBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + "DisplayOrder");
            // Combos are bound through their Text property, so the ID columns receive whatever
            // text the combo shows.
            Binding bindOrganizationTypeIDIEAWAR = this.txtOrganizationType.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + "OrganizationTypeID");
            Binding bindSectionIDFSgtmf = this.txtSection.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + "SectionID");
            Binding bindFOrganizationStructureGGSCvM = this.txtDepartment.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + "FOrganizationStructure");
            Binding bindFOrganizationIDVWrfpTH = this.txtOrganization.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + "FOrganizationID");
            // The ID control's inner textbox is bound to FPositionID, and the memo below it to
            // JobDescription.
            Binding bindJobDescriptionfNITvI = this.txtID.txtID.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + "FPositionID");
            Binding bindFPositionParentIDzDNZic = this.memJobDescription.Memo.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + "JobDescription");


            #endregion
        }

        public override void LoadData()
        {
            #region Load Data from tables

            // The second argument is true only while Save-and-New is hidden (Never), so the
            // toolbar state at the time this runs shapes the data object.
            this.DataObject = new Dm_Position(this.GARRERIAMain, this.toolbar.SaveNewVisible == DevExpress.XtraBars.BarItemVisibility.Never); ;
#endregion
        }

        public override void SetControls()
        {
            #region Set Controls

            txtNameVN.SetCase(false);
            // Maximum input length is taken from the column metadata rather than hard-coded.
            txtNameVN.SetTextLength(this.DataObject.GetFieldInfo("NameVN"));
            
            txtNameEN.SetTextLength(this.DataObject.GetFieldInfo("NameEN"));
            txtOrganizationType.Set(GARRERIA.Base.Business.Hr_Organization_Type.GetOrganizationTypeList(this.GARRERIAMain));
            txtID.Set(this.GARRERIAMain, this.DataObject.DataSet, DataInfo.Dm_Position, DataInfo.gListDmPosition, this.toolbar.SaveNewVisible == DevExpress.XtraBars.BarItemVisibility.Never);
            txtSection.Set(this.GARRERIAMain, DataInfo.Dm_Section, this.DataObject.DataSet, DataInfo.Sec_Section, DataInfo.NameVN, ComboComType.NameOnly, false, GARRERIAComboCom.GARRERIAComboComMode.Both);
            txtDepartment.Set(this.GARRERIAMain, DataInfo.Dm_Department, this.DataObject.DataSet, DataInfo.Sec_Department, DataInfo.NameVN, ComboComType.NameOnly, false, GARRERIAComboCom.GARRERIAComboComMode.Both);
            // Unlike the section and department combos, the display columns here are given as
            // literal names.
            txtOrganization.Set(this.GARRERIAMain, DataInfo.Hr_Organization, this.DataObject.DataSet, "NameVN", "NameEN", ComboComType.NameOnly, false, GARRERIAComboCom.GARRERIAComboComMode.Both);
            // NewRecord focuses this control after adding a row.
            this.FocusControl = txtNameVN;
            #endregion
        }

        public override void NewRecord()
        {
            // A row is added only when CheckChanged returns something other than NoChanged.
            if (CheckChanged() != ChangedStatus.NoChanged)
            {
                DataRow dr = this.DataObject.AddNew();
                dr["FOrganizationID"] = this._FOrganizationID;
                // EndEdit commits the FOrganizationID assignment to the row before the form moves
                // to it.
                dr.EndEdit();
                // Setting Position to Rows.Count, one past the last index, is clamped by the
                // binding manager to the last row: with 3 existing rows the new one makes 4,
                // Position 4 becomes 3, the added row.
                this.BindingContext[this.DataObject.DataSet, DataObject.TableName].Position =
                        this.DataObject.DataTable.Rows.Count;
                this.UpdateInfo();
                this.ConfigAction();

                if (this.FocusControl != null)
                {
                    // The success result of Focus is not used.
                    bool bl = this.FocusControl.Focus();
                }
            }
        }

        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {

            base.LoadLayout(ftsmain);

            // Save-and-New is offered only when the form opens for a new record.
            if (this.FlagNew)
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            else
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;

        }

        public override void UpdateInfo()
        {
            // The base runs first so the enabled state set below is not overridden by it.
            base.UpdateInfo();

            // An existing record's Vietnamese name is locked; only new records let it be typed.
            if (!this.FlagNew)
            {
                this.txtNameVN.Enabled = false;
               
            }
            else
            {
                this.txtNameVN.Enabled = true;
            }
        }

        #region Process Events

        /// <summary>
        /// Maps a table name to the list form type through the shared GetTypeDic lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }


        /// <summary>
        /// Maps a table name to the edit form type the same way.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion // Process Events

        /// <summary>
        /// Runs the ID control's lookup; if the value changed, EndCurrentEdit pushes the bound
        /// control values into the current row. GARRERIAException is caught before the general
        /// case, and both are handed to the exception manager rather than propagated.
        /// </summary>
        private void txtFPositionID_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).IsChanged)
                {
                    BindingContext[this.DataObject.DataSet, this.DataObject.TableName].EndCurrentEdit();
                }

            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); }
            catch (Exception ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }

        /// <summary>
        /// Wired to txtID's Leave event in InitializeComponent, but does nothing.
        /// </summary>
        private void txtFPositionID_Leave(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Releases the designer container, if one exists, before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the panel, suspending layout until every control is placed. Display order is
        /// limited to 0 through 1000000, txtID sits first in tab order, and its Lookup and Leave
        /// events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtNameVN = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtNameEN = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtUserName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtOrganizationType = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtSection = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtDepartment = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtOrganization = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtDisplayOrder = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.memJobDescription = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(4);
            this.toolbar.Size = new System.Drawing.Size(600, 28);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.memJobDescription);
            this.palMain.Controls.Add(this.txtNameVN);
            this.palMain.Controls.Add(this.txtNameEN);
            this.palMain.Controls.Add(this.txtCode);
            this.palMain.Controls.Add(this.txtUserName);
            this.palMain.Controls.Add(this.txtDisplayOrder);
            this.palMain.Controls.Add(this.txtOrganization);
            this.palMain.Controls.Add(this.txtDepartment);
            this.palMain.Controls.Add(this.txtOrganizationType);
            this.palMain.Controls.Add(this.txtID);
            this.palMain.Controls.Add(this.txtSection);
            this.palMain.Margin = new System.Windows.Forms.Padding(4);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(600, 420);
            // 
            // txtNameVN
            // 
            this.txtNameVN.BackColor = System.Drawing.Color.Transparent;
            this.txtNameVN.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNameVN.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNameVN.HelpText = "";
            this.txtNameVN.LabelLength = 120;
            this.txtNameVN.LabelText = "Name (VN)";
            this.txtNameVN.Location = new System.Drawing.Point(12, 40);
            this.txtNameVN.Margin = new System.Windows.Forms.Padding(4);
            this.txtNameVN.Name = "txtNameVN";
            this.txtNameVN.Size = new System.Drawing.Size(560, 24);
            this.txtNameVN.TabIndex = 1;
            this.txtNameVN.Text = "Name (VN)";
            // 
            // txtNameEN
            // 
            this.txtNameEN.BackColor = System.Drawing.Color.Transparent;
            this.txtNameEN.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNameEN.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNameEN.HelpText = "";
            this.txtNameEN.LabelLength = 120;
            this.txtNameEN.LabelText = "Name (EN)";
            this.txtNameEN.Location = new System.Drawing.Point(12, 68);
            this.txtNameEN.Margin = new System.Windows.Forms.Padding(4);
            this.txtNameEN.Name = "txtNameEN";
            this.txtNameEN.Size = new System.Drawing.Size(560, 24);
            this.txtNameEN.TabIndex = 2;
            this.txtNameEN.Text = "Name (EN)";
            // 
            // txtUserName
            // 
            this.txtUserName.BackColor = System.Drawing.Color.Transparent;
            this.txtUserName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtUserName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtUserName.HelpText = "";
            this.txtUserName.LabelLength = 120;
            this.txtUserName.LabelText = "User";
            this.txtUserName.Location = new System.Drawing.Point(12, 264);
            this.txtUserName.Margin = new System.Windows.Forms.Padding(4);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(560, 24);
            this.txtUserName.TabIndex = 9;
            this.txtUserName.Text = "User";
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.Transparent;
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCode.HelpText = "";
            this.txtCode.LabelLength = 120;
            this.txtCode.LabelText = "Code";
            this.txtCode.Location = new System.Drawing.Point(12, 236);
            this.txtCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(560, 24);
            this.txtCode.TabIndex = 8;
            this.txtCode.Text = "Code";
            // 
            // txtOrganizationType
            // 
            this.txtOrganizationType.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganizationType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtOrganizationType.HelpText = "";
            this.txtOrganizationType.IsChanged = false;
            this.txtOrganizationType.LabelLength = 120;
            this.txtOrganizationType.LabelText = "Organization type";
            this.txtOrganizationType.Location = new System.Drawing.Point(12, 96);
            this.txtOrganizationType.Margin = new System.Windows.Forms.Padding(4);
            this.txtOrganizationType.Name = "txtOrganizationType";
            this.txtOrganizationType.Size = new System.Drawing.Size(560, 24);
            this.txtOrganizationType.TabIndex = 3;
            this.txtOrganizationType.Text = "Organization type";
            // 
            // txtSection
            // 
            this.txtSection.BackColor = System.Drawing.Color.Transparent;
            this.txtSection.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtSection.HelpText = "";
            this.txtSection.IsChanged = false;
            this.txtSection.LabelLength = 120;
            this.txtSection.LabelText = "Section";
            this.txtSection.Location = new System.Drawing.Point(12, 180);
            this.txtSection.Margin = new System.Windows.Forms.Padding(4);
            this.txtSection.Name = "txtSection";
            this.txtSection.Size = new System.Drawing.Size(560, 24);
            this.txtSection.TabIndex = 6;
            this.txtSection.Text = "Section";
            // 
            // txtDepartment
            // 
            this.txtDepartment.BackColor = System.Drawing.Color.Transparent;
            this.txtDepartment.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDepartment.HelpText = "";
            this.txtDepartment.IsChanged = false;
            this.txtDepartment.LabelLength = 120;
            this.txtDepartment.LabelText = "Department";
            this.txtDepartment.Location = new System.Drawing.Point(12, 152);
            this.txtDepartment.Margin = new System.Windows.Forms.Padding(4);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Size = new System.Drawing.Size(560, 24);
            this.txtDepartment.TabIndex = 5;
            this.txtDepartment.Text = "Department";
            // 
            // txtOrganization
            // 
            this.txtOrganization.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtOrganization.HelpText = "";
            this.txtOrganization.IsChanged = false;
            this.txtOrganization.LabelLength = 120;
            this.txtOrganization.LabelText = "Organization";
            this.txtOrganization.Location = new System.Drawing.Point(12, 124);
            this.txtOrganization.Margin = new System.Windows.Forms.Padding(4);
            this.txtOrganization.Name = "txtOrganization";
            this.txtOrganization.Size = new System.Drawing.Size(560, 24);
            this.txtOrganization.TabIndex = 4;
            this.txtOrganization.Text = "Organization";
            // 
            // txtDisplayOrder
            // 
            this.txtDisplayOrder.HelpText = "";
            this.txtDisplayOrder.IsChanged = false;
            this.txtDisplayOrder.LabelLength = 120;
            this.txtDisplayOrder.LabelText = "Display order";
            this.txtDisplayOrder.Location = new System.Drawing.Point(12, 208);
            this.txtDisplayOrder.Margin = new System.Windows.Forms.Padding(4);
            this.txtDisplayOrder.Max = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.txtDisplayOrder.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtDisplayOrder.Name = "txtDisplayOrder";
            this.txtDisplayOrder.Size = new System.Drawing.Size(300, 24);
            this.txtDisplayOrder.TabIndex = 7;
            this.txtDisplayOrder.Text = "Display order";
            // 
            // txtID
            // 
            this.txtID.DisplayName = "";
            this.txtID.HelpText = "";
            this.txtID.IsChanged = false;
            this.txtID.LabelLength = 120;
            this.txtID.LabelText = "Position";
            this.txtID.Location = new System.Drawing.Point(12, 12);
            this.txtID.Margin = new System.Windows.Forms.Padding(4);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(560, 24);
            this.txtID.TabIndex = 0;
            this.txtID.Text = "Position";
            this.txtID.TextIDLength = 120;
            this.txtID.TextNameLength = 300;
            this.txtID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtFPositionID_Lookup);
            this.txtID.Leave += new System.EventHandler(this.txtFPositionID_Leave);
            // 
            // memJobDescription
            // 
            this.memJobDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.memJobDescription.HelpText = "";
            this.memJobDescription.LabelLength = 120;
            this.memJobDescription.LabelText = "Job description";
            this.memJobDescription.Location = new System.Drawing.Point(12, 292);
            this.memJobDescription.Margin = new System.Windows.Forms.Padding(4);
            this.memJobDescription.Name = "memJobDescription";
            this.memJobDescription.Size = new System.Drawing.Size(560, 100);
            this.memJobDescription.TabIndex = 10;
            this.memJobDescription.Text = "Job description";
            // 
            // FrmDm_Position_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 448);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmDm_Position_EditDetail";
            this.Text = "Position";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
