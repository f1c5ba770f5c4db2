/*
 * An edit form for one Dm_Hr_Mission record: it binds a set of editor controls to columns of the
 * business object's DataSet and lets the base edit form load and save them. The constructor fixes
 * the mode (new or existing), builds and lays out the controls, binds them, configures the code
 * box and lookups, then either starts a blank record or loads the one matching IdValue. FlagNew is
 * read later by LoadLayout and UpdateInfo to choose toolbar buttons and whether the code can be
 * edited. Before the base save runs, UpdateRecord rewrites the code column of every row.
 */
using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Tools;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public class FrmDm_Hr_Mission_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Builds the controls only; nothing is bound and no record is loaded on this path.
        /// </summary>
        public FrmDm_Hr_Mission_EditDetail()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stays null here because InitializeComponent never assigns it, so Dispose skips it.
        /// </summary>
        IContainer components = null;
        #region NEW
        /// <summary>
        /// Opens one organisation or union record. FlagNew, FrmParent and IdValue are set before
        /// the layout step, because LoadLayout(GARRERIAMain) reads FlagNew to pick the toolbar
        /// buttons.
        /// </summary>
        public FrmDm_Hr_Mission_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // New mode starts an empty record; otherwise the row whose key equals IdValue is
            // loaded into DataObject.
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }
        #endregion
        #region BINCONTROLS
        /// <summary>
        /// Every control binds the same property, DefineTables.TextValue, to one column, named by
        /// DataObject.TableName joined to the field name. Edits therefore land in the data rows
        /// that UpdateRecord walks before saving. DataObject must already exist when this runs.
        /// </summary>
        public override void BinControls()
        {
            Binding a5 = txtCompany__c.Textbox.DataBindings.Add(DefineTables.TextValue, DataObject.DataSet,
                DataObject.TableName + Dm_Hr_Mission.DefineField.Company__c);
            Binding a1 = txtHr_Ben__c.Textbox.DataBindings.Add(DefineTables.TextValue, DataObject.DataSet,
                DataObject.TableName + Dm_Hr_Mission.DefineField.Hr_Ben__c);
            Binding a2 = txtName.Textbox.DataBindings.Add(DefineTables.TextValue, DataObject.DataSet,
                DataObject.TableName + Dm_Hr_Mission.DefineField.Name);
            Binding a4 = ccFinance_Project__c_Code__c.ComboBox.DataBindings.Add(DefineTables.TextValue, DataObject.DataSet,
                DataObject.TableName + Dm_Hr_Mission.DefineField.Finance_Project__c);
            Binding a3 = txtAbbreviation.Textbox.DataBindings.Add(DefineTables.TextValue, DataObject.DataSet,
                DataObject.TableName + Dm_Hr_Mission.DefineField.Abbreviation);

            Binding a7 = textMemo.Memo.DataBindings.Add(DefineTables.TextValue, DataObject.DataSet,
                DataObject.TableName + Dm_Hr_Mission.DefineField.Note);
            Binding a8 = ctlGroup.PopupEdit.DataBindings.Add(DefineTables.TextValue, DataObject.DataSet,
                DataObject.TableName + Dm_Hr_Mission.DefineField.Hr_Ben__Group__c);
            Binding a21 = cDateToEdd.DateTime.DataBindings.Add(DefineTables.TextValue, DataObject.DataSet,
                DataObject.TableName + Dm_Hr_Mission.DefineField.Dateto);
            Binding a20 = cDateEddFrom.DateTime.DataBindings.Add(DefineTables.TextValue, DataObject.DataSet,
                DataObject.TableName + Dm_Hr_Mission.DefineField.Datefrom);

            Binding a22 = txtDescriptionEng.Textbox.DataBindings.Add(DefineTables.TextValue, DataObject.DataSet,
               DataObject.TableName + Dm_Hr_Mission.DefineField.Description);
            Binding a24 = IsshowTimekeeping.CheckBox.DataBindings.Add(DefineTables.TextValue, DataObject.DataSet,
               DataObject.TableName + Dm_Hr_Mission.DefineField.Isshow_Timekeeping);
            Binding a23 = IsUsed.CheckBox.DataBindings.Add(DefineTables.TextValue, DataObject.DataSet,
               DataObject.TableName + Dm_Hr_Mission.DefineField.IsUsed);
        }
        #endregion
        #region LOAD DATA
        public override void LoadData()
        {
            // Creates the business object that every binding and save in this form works on.
            DataObject = new GARRERIA.HRMBusiness.HR.Dm_Hr_Mission(GARRERIAMain, PublicConstants.ModyfyCodeKeepAuto);
        }
        #endregion

        #region SETCONTROLS
        public override void SetControls()
        {
            // The record code is forced to upper case, and its maximum length comes from the
            // field's metadata, so user input cannot exceed the column.
            txtHr_Ben__c.SetCase(PublicConstants.CharacterCasingUpper);
            txtHr_Ben__c.SetTextLength(DataObject.GetFieldInfo(Dm_Hr_Mission.DefineField.Hr_Ben__c));
            FocusControl = txtHr_Ben__c;

            // The combo is filled from FinanceProject_Code_Question(), and Finance_Project__c is
            // both the stored value and the display column.
            ccFinance_Project__c_Code__c.Set(GARRERIAMain, FinanceProject_Code_Question(), DataObject.DataSet,
                Dm_Hr_Mission.DefineField.Finance_Project__c, Dm_Hr_Mission.DefineField.Finance_Project__c, 
                ComboComType.IDName, PublicConstants.StudioMode);
            // The check list stores its selection in Hr_Ben__Group__c and offers
            // Dm_Hr_Mission_Group codes with their names.
            ctlGroup.Set(GARRERIAMain, DataObject.DataSet, Dm_Hr_Mission.DefineField.Hr_Ben__Group__c,

                     Dm_Hr_Mission_Group.DefineField.Hr_Ben__c, Dm_Hr_Mission_Group.DefineField.Name, "1");
        }
        #endregion
        #region LOAD LAYOUT
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // A new record offers Save-and-New. An existing record hides that button and shows
            // Delete instead.
            if (FlagNew)
            {
                toolbar.SaveNewVisible = BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = BarItemVisibility.Never;
                toolbar.DeleteVisible = BarItemVisibility.Always;
            }
           
        }
        #endregion
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // Whether the code can be edited depends on the mode: EnableIDFold for an existing
            // record, EnableIDNew for a new one.
            if (!FlagNew)
                txtHr_Ben__c.Enabled = PublicConstants.EnableIDFold;
            else
                txtHr_Ben__c.Enabled = PublicConstants.EnableIDNew;
        }
        public override void UpdateRecord()
        {
            // Runs on every row in the table, not just the current one. Example: a 60-character
            // code keeps its first 20 characters (60 − 40), and single quotes are turned into
            // double quotes. A 50-character code is left untouched.
            foreach (DataRow Myrow in DataObject.DataTable.Rows)
            {
                //Neu do dai chuoi nhieu hon 50 ky tu thi tru phan so thua cua Hr_Ben__c ra
                string hr_ben_c_values = Myrow[Dm_Hr_Mission.DefineField.Hr_Ben__c].ToString();
                if (hr_ben_c_values.Length > 50)
                    Myrow[Dm_Hr_Mission.DefineField.Hr_Ben__c] =
                        hr_ben_c_values.Substring(0, hr_ben_c_values.Length - 40).Replace('\'', '"');
                else Myrow[Dm_Hr_Mission.DefineField.Hr_Ben__c] = hr_ben_c_values;

                // Commits any pending edit on the row so the base save sees the rewritten value.
                Myrow.EndEdit();
            }
            base.UpdateRecord();
        }

        #region GetFrmDicList
        /// <summary>
        /// Maps a table name to the list form type through the shared lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        #endregion

        #region GetFrmDicEditDetail
        /// <summary>
        /// Maps a table name to the edit-detail form type through the HRM lookup.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion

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

        #region Mã hóa MÃ TỔ chức đoàn thể

        /// <summary>
        /// The controls are added to the inherited palMain panel inside BeginInit/EndInit and
        /// Suspend/ResumeLayout, so layout is calculated once at the end. Codes, names and dates
        /// sit in the left column at x=4; company, project, group and flags sit in the right column
        /// at x=593.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtHr_Ben__c = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtCompany__c = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtDescriptionEng = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.IsUsed = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ccFinance_Project__c_Code__c = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtAbbreviation = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.textMemo = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.ctlGroup = new GARRERIA.Base.Controls.GARRERIACheckListCom();
            this.cDateToEdd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cDateEddFrom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.IsshowTimekeeping = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            this.toolbar.Size = new System.Drawing.Size(1232, 35);
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.cDateEddFrom);
            this.palMain.Controls.Add(this.cDateToEdd);
            this.palMain.Controls.Add(this.ctlGroup);
            this.palMain.Controls.Add(this.textMemo);
            this.palMain.Controls.Add(this.ccFinance_Project__c_Code__c);
            this.palMain.Controls.Add(this.IsshowTimekeeping);
            this.palMain.Controls.Add(this.IsUsed);
            this.palMain.Controls.Add(this.txtCompany__c);
            this.palMain.Controls.Add(this.txtDescriptionEng);
            this.palMain.Controls.Add(this.txtAbbreviation);
            this.palMain.Controls.Add(this.txtName);
            this.palMain.Controls.Add(this.txtHr_Ben__c);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(1232, 596);
            // 
            // txtHr_Ben__c
            // 
            this.txtHr_Ben__c.BackColor = System.Drawing.Color.Transparent;
            this.txtHr_Ben__c.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtHr_Ben__c.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtHr_Ben__c.HelpText = "";
            this.txtHr_Ben__c.LabelLength = 100;
            this.txtHr_Ben__c.LabelText = "Mã";
            this.txtHr_Ben__c.Location = new System.Drawing.Point(4, 3);
            this.txtHr_Ben__c.Name = "txtHr_Ben__c";
            this.txtHr_Ben__c.Size = new System.Drawing.Size(480, 25);
            this.txtHr_Ben__c.TabIndex = 0;
            this.txtHr_Ben__c.Text = "Mã";
            // 
            // txtCompany__c
            // 
            this.txtCompany__c.BackColor = System.Drawing.Color.Transparent;
            this.txtCompany__c.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCompany__c.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCompany__c.HelpText = "";
            this.txtCompany__c.LabelLength = 100;
            this.txtCompany__c.LabelText = "Mã công ty";
            this.txtCompany__c.Location = new System.Drawing.Point(593, 27);
            this.txtCompany__c.Name = "txtCompany__c";
            this.txtCompany__c.Size = new System.Drawing.Size(480, 25);
            this.txtCompany__c.TabIndex = 104;
            this.txtCompany__c.Text = "Mã công ty";
            // 
            // txtDescriptionEng
            // 
            this.txtDescriptionEng.BackColor = System.Drawing.Color.Transparent;
            this.txtDescriptionEng.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDescriptionEng.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDescriptionEng.HelpText = "";
            this.txtDescriptionEng.LabelLength = 100;
            this.txtDescriptionEng.LabelText = "Mô Tả";
            this.txtDescriptionEng.Location = new System.Drawing.Point(4, 75);
            this.txtDescriptionEng.Name = "txtDescriptionEng";
            this.txtDescriptionEng.Size = new System.Drawing.Size(480, 25);
            this.txtDescriptionEng.TabIndex = 105;
            this.txtDescriptionEng.Text = "Mô Tả";
            // 
            // IsUsed
            // 
            this.IsUsed.BackColor = System.Drawing.Color.Transparent;
            this.IsUsed.HelpText = "";
            this.IsUsed.LabelLenght = 100;
            this.IsUsed.LabelText = "Có sử dụng";
            this.IsUsed.Location = new System.Drawing.Point(593, 199);
            this.IsUsed.Name = "IsUsed";
            this.IsUsed.Size = new System.Drawing.Size(283, 22);
            this.IsUsed.TabIndex = 103;
            this.IsUsed.Text = "Có sử dụng";
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.Transparent;
            this.txtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtName.HelpText = "";
            this.txtName.LabelLength = 100;
            this.txtName.LabelText = "Tên";
            this.txtName.Location = new System.Drawing.Point(4, 27);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(480, 25);
            this.txtName.TabIndex = 2;
            this.txtName.Text = "Tên";
            // 
            // ccFinance_Project__c_Code__c
            // 
            this.ccFinance_Project__c_Code__c.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ccFinance_Project__c_Code__c.HelpText = "";
            this.ccFinance_Project__c_Code__c.IsChanged = true;
            this.ccFinance_Project__c_Code__c.LabelLength = 100;
            this.ccFinance_Project__c_Code__c.LabelText = "Mã dự án tài chính";
            this.ccFinance_Project__c_Code__c.Location = new System.Drawing.Point(593, 51);
            this.ccFinance_Project__c_Code__c.Name = "ccFinance_Project__c_Code__c";
            this.ccFinance_Project__c_Code__c.Size = new System.Drawing.Size(480, 25);
            this.ccFinance_Project__c_Code__c.TabIndex = 106;
            this.ccFinance_Project__c_Code__c.Text = "Mã dự án tài chính";
            // 
            // txtAbbreviation
            // 
            this.txtAbbreviation.BackColor = System.Drawing.Color.Transparent;
            this.txtAbbreviation.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAbbreviation.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAbbreviation.HelpText = "";
            this.txtAbbreviation.LabelLength = 100;
            this.txtAbbreviation.LabelText = "Viết tắt";
            this.txtAbbreviation.Location = new System.Drawing.Point(4, 51);
            this.txtAbbreviation.Name = "txtAbbreviation";
            this.txtAbbreviation.Size = new System.Drawing.Size(480, 25);
            this.txtAbbreviation.TabIndex = 98;
            this.txtAbbreviation.Text = "Viết tắt";
            // 
            // textMemo
            // 
            this.textMemo.BackColor = System.Drawing.Color.Azure;
            this.textMemo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textMemo.HelpText = "";
            this.textMemo.IsEnterBreakLine = false;
            this.textMemo.LabelLength = 100;
            this.textMemo.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.textMemo.LabelText = "Ghi chú";
            this.textMemo.Location = new System.Drawing.Point(4, 123);
            this.textMemo.Name = "textMemo";
            this.textMemo.Size = new System.Drawing.Size(480, 58);
            this.textMemo.TabIndex = 107;
            this.textMemo.Text = "Ghi chú";
            // 
            // ctlGroup
            // 
            this.ctlGroup.LabelLength = 100;
            this.ctlGroup.LabelText = "Nhóm";
            this.ctlGroup.Location = new System.Drawing.Point(593, 3);
            this.ctlGroup.Name = "ctlGroup";
            this.ctlGroup.Size = new System.Drawing.Size(480, 25);
            this.ctlGroup.TabIndex = 108;
            this.ctlGroup.Text = "Nhóm";
            // 
            // cDateToEdd
            // 
            this.cDateToEdd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cDateToEdd.HelpText = "";
            this.cDateToEdd.IsChanged = true;
            this.cDateToEdd.LabelLength = 100;
            this.cDateToEdd.LabelText = "Đến ngày";
            this.cDateToEdd.Location = new System.Drawing.Point(4, 183);
            this.cDateToEdd.Name = "cDateToEdd";
            this.cDateToEdd.Size = new System.Drawing.Size(480, 24);
            this.cDateToEdd.TabIndex = 109;
            this.cDateToEdd.Text = "Đến ngày";
            // 
            // cDateEddFrom
            // 
            this.cDateEddFrom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cDateEddFrom.HelpText = "";
            this.cDateEddFrom.IsChanged = true;
            this.cDateEddFrom.LabelLength = 100;
            this.cDateEddFrom.LabelText = "Ngày có hiệu lực";
            this.cDateEddFrom.Location = new System.Drawing.Point(4, 159);
            this.cDateEddFrom.Name = "cDateEddFrom";
            this.cDateEddFrom.Size = new System.Drawing.Size(480, 24);
            this.cDateEddFrom.TabIndex = 110;
            this.cDateEddFrom.Text = "Ngày có hiệu lực";
            // 
            // IsshowTimekeeping
            // 
            this.IsshowTimekeeping.BackColor = System.Drawing.Color.Transparent;
            this.IsshowTimekeeping.HelpText = "";
            this.IsshowTimekeeping.LabelLenght = 100;
            this.IsshowTimekeeping.LabelText = "Hiển thị nơi thực hiện chấm công";
            this.IsshowTimekeeping.Location = new System.Drawing.Point(593, 221);
            this.IsshowTimekeeping.Name = "IsshowTimekeeping";
            this.IsshowTimekeeping.Size = new System.Drawing.Size(283, 22);
            this.IsshowTimekeeping.TabIndex = 111;
            this.IsshowTimekeeping.Text = "Hiển thị nơi thực hiện chấm công";
            // 
            // FrmDm_Hr_Mission_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1232, 596);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmDm_Hr_Mission_EditDetail";
            this.Text = "Tổ chức/ Đoàn thể";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// The editor controls below are each bound to one Dm_Hr_Mission column in BinControls.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom txtHr_Ben__c;
        private GARRERIA.Base.Controls.GARRERIATextCom txtAbbreviation;
        private GARRERIA.Base.Controls.GARRERIATextCom txtName;
        private GARRERIA.Base.Controls.GARRERIACheckCom IsUsed;
        private GARRERIA.Base.Controls.GARRERIATextCom txtCompany__c;
        private GARRERIA.Base.Controls.GARRERIATextCom txtDescriptionEng;
        private GARRERIA.Base.Controls.GARRERIAComboCom ccFinance_Project__c_Code__c;
        private GARRERIA.Base.Controls.GARRERIAMemoCom textMemo;
        private GARRERIA.Base.Controls.GARRERIACheckListCom ctlGroup;
        private GARRERIA.Base.Controls.GARRERIADateCom cDateToEdd;
        private GARRERIA.Base.Controls.GARRERIADateCom cDateEddFrom;
        private GARRERIA.Base.Controls.GARRERIACheckCom IsshowTimekeeping;

        #endregion
    }
}
