/*
 * Edits one account record held in a Dm_Account data object. Text boxes, check boxes, combos and
 * an up-down control are bound to columns of the object's table. The three balance radio buttons
 * are unbound: UpdateInfo copies the stored balance type into them, and EndEdit writes the choice
 * back before the base commit. The full constructor sets the new-record flag, parent list and id
 * first, then builds, lays out, binds and configures the controls. Last, it either starts a new
 * record or loads the existing one by id.
 */
namespace GARRERIA.ShareUI.Acc
{
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Layout;
    using GARRERIA.ShareBusiness.Acc;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.ShareUI.Common;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using GARRERIA.Base.Forms;
    using GARRERIA.ShareBusiness;

    /// <summary>
    /// DataObject is assigned only in LoadData, yet BinControls, SetControls, EndEdit and
    /// UpdateInfo all dereference it. It must therefore exist before the full constructor reaches
    /// BinControls.
    /// </summary>
    public class FrmDm_Account_EditDetail : FrmDataEditDetail
    {
        private IContainer components;
        private GARRERIATextCom ucText_Header;
        private GARRERIACheckCom ucCheck_DropDown;
        private GARRERIATextCom ucText_Account;
        private GARRERIAGroupBox ucGroup_groupProperty;
        private GARRERIAGroupBox ucGroup_GroupNote;
        private GARRERIATextCom ucText_NhatKytheoYeuCau;
        private GARRERIATextCom ucText_Note;
        private GARRERIATextCom ucText_NoteNuoc;
        private GARRERIAUpDownCom ucUpDown_PrtLevel;
        private GARRERIATextCom ucText_AccountDetail;
        private GARRERIACheckCom ucCheck_PlAcc;
        private GARRERIACheckCom ucCheck_PlAccDEB;
        private GARRERIACheckCom ucCheck_PlAccCRD;
        private GARRERIACheckCom ucCheck_IsCostCode;
        private GARRERIACheckCom ucCheck_UsedForLoan;
        private GARRERIACheckCom ucCheck_NotUsedAHandAB;
        private GARRERIACheckCom ucCheck_Cancel;
        private GARRERIAGroupBox ucGroup_BalanceQuantity;
        /// <summary>
        /// The three balance radio buttons have no data binding; they reach the record only through
        /// the DebitCredit mapping in UpdateInfo and EndEdit.
        /// </summary>
        private GARRERIARadioButton ucRadioButton_Deb;
        private GARRERIARadioButton ucRadioButton_Cre;
        private GARRERIARadioButton ucRadioButton_DebCre;
        private GARRERIAComboCom ucCombo_AcType;
        private GARRERIAComboCom ucCombo_AccountCat;
        private GARRERIAComboCom ucCombo_PlTp;
        private GARRERIAComboCom ucCombo_CostmethodCode;
        private GARRERIATextCom ucText_Subheader;
        private GARRERIATextCom ucText_AccountDetailDif;
        private GARRERIATextCom ucText_AccountName;
        private GARRERIACheckCom ucCheck_IsTax;
        private GARRERIACheckCom ucCheck_CheckBankAccount;
        private GARRERIACheckCom ucCheck_NonCheckShipment;
        private GARRERIACheckCom ucCheck_NonCheck;
        private GARRERIACheckCom ucCheck_WaitingAccount;

        /// <summary>
        /// Builds the controls only; no data object is bound and no record is loaded.
        /// </summary>
        public FrmDm_Account_EditDetail()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmDm_Account_EditDetail"/> class.
        /// </summary>
        public FrmDm_Account_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew and IdValue are set before the other steps because SetControls branches on
            // FlagNew and the final load step reads IdValue.
            this.FlagNew = isnew;
            FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();

            SetControls();

            // A new record gets a fresh row, while an existing one is fetched by its id into the
            // same table the controls are bound to.
            if (this.FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }

        }

        /// <summary>
        /// Each binding path is the table name plus a column, so with a TableName of T the type
        /// combo follows T.AcType in the DataSet's current row. Combos bind SelectedValue, so the
        /// stored value must match an item value supplied in SetControls. The returned Binding
        /// locals are not read again; registration happens inside DataBindings.Add.
        /// </summary>
        public override void BinControls()
        {
            Binding binding = this.ucCombo_AcType.ComboBox.DataBindings.Add("SelectedValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "AcType");
            Binding binding2 = this.ucCombo_AccountCat.ComboBox.DataBindings.Add("SelectedValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "AccountCat_ID");
            Binding binding3 = this.ucText_Header.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + "Header");
            Binding binding4 = this.ucText_Subheader.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + "Subheader");
            Binding binding5 = this.ucText_Account.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + "Account");
            Binding binding6 = this.ucText_AccountDetail.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + "AccountDetail");
            Binding binding7 = this.ucText_AccountDetailDif.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + "AccountDetailDif");
            Binding binding8 = this.ucText_AccountName.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + "AccountName");
            Binding binding9 = this.ucCheck_DropDown.CheckBox.DataBindings.Add("Checked", this.DataObject.DataSet, this.DataObject.TableName + "." + "DropDown");
            Binding binding10 = this.ucUpDown_PrtLevel.UpDown.DataBindings.Add("Value", this.DataObject.DataSet, this.DataObject.TableName + "." + "PrtLevel");
            Binding binding11 = this.ucCheck_PlAcc.CheckBox.DataBindings.Add("Checked", this.DataObject.DataSet, this.DataObject.TableName + "." + "PlAcc");
            Binding binding12 = this.ucCombo_PlTp.ComboBox.DataBindings.Add("SelectedValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "PlTp");
            Binding binding13 = this.ucCheck_Cancel.CheckBox.DataBindings.Add("Checked", this.DataObject.DataSet, this.DataObject.TableName + "." + "Cancel");
            Binding binding14 = this.ucCheck_IsTax.CheckBox.DataBindings.Add("Checked", this.DataObject.DataSet, this.DataObject.TableName + "." + "IsTax");
            Binding binding15 = this.ucCheck_NotUsedAHandAB.CheckBox.DataBindings.Add("Checked", this.DataObject.DataSet, this.DataObject.TableName + "." + "NotUsedAHandAB");
            Binding binding16 = this.ucCheck_CheckBankAccount.CheckBox.DataBindings.Add("Checked", this.DataObject.DataSet, this.DataObject.TableName + "." + "CheckBankAccount");
            Binding binding17 = this.ucCheck_UsedForLoan.CheckBox.DataBindings.Add("Checked", this.DataObject.DataSet, this.DataObject.TableName + "." + "UsedForLoan");
            Binding binding18 = this.ucCheck_IsCostCode.CheckBox.DataBindings.Add("Checked", this.DataObject.DataSet, this.DataObject.TableName + "." + "IsCostCode");
            Binding binding19 = this.ucCheck_NonCheck.CheckBox.DataBindings.Add("Checked", this.DataObject.DataSet, this.DataObject.TableName + "." + "NonCheck");
            Binding binding20 = this.ucCheck_PlAccCRD.CheckBox.DataBindings.Add("Checked", this.DataObject.DataSet, this.DataObject.TableName + "." + "PlAccCRD");
            Binding binding21 = this.ucCheck_PlAccDEB.CheckBox.DataBindings.Add("Checked", this.DataObject.DataSet, this.DataObject.TableName + "." + "PlAccDEB");
            Binding binding22 = this.ucCheck_NonCheckShipment.CheckBox.DataBindings.Add("Checked", this.DataObject.DataSet, this.DataObject.TableName + "." + "NonCheckShipment");
            Binding binding27 = this.ucCheck_WaitingAccount.CheckBox.DataBindings.Add("Checked", this.DataObject.DataSet, this.DataObject.TableName + "." + "WaitingAccount");
            Binding binding23 = this.ucText_Note.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + "Note");
            Binding binding24 = this.ucText_NoteNuoc.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + "NoteNuoc");
            Binding binding25 = this.ucText_NhatKytheoYeuCau.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + "." + "NhatKytheoYeuCau");
            Binding binding26 = this.ucCombo_CostmethodCode.ComboBox.DataBindings.Add("SelectedValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "CostmethodCode");
        }

        /// <summary>
        /// Creates the object as a Dm_Account, which EndEdit and UpdateInfo depend on when they
        /// cast DataObject to that type.
        /// </summary>
        public override void LoadData()
        {
            this.DataObject = new Dm_Account(base.GARRERIAMain, AppClientGlobal.IsUserDefinedType);
        }

        /// <summary>
        /// Header and Subheader casing follow the global upper-case setting. Category and
        /// balance-property combos are filled from lookup tables in the same DataSet, showing names
        /// only, with an ID column as the value. Text lengths come from the field info of the named
        /// columns. Only a new record gets the extra Header setup against the data table.
        /// </summary>
        public override void SetControls()
        {
            this.ucText_Header.SetCase(AppClientGlobal.IsUpperCase);
            this.ucText_Subheader.SetCase(AppClientGlobal.IsUpperCase);
            this.ucCombo_AcType.Set(AccountType.GetAccountTypeList(base.GARRERIAMain));
            this.ucCombo_AccountCat.Set(GARRERIAMain, "Dm_AccountCat", base.DataObject.DataSet, "Dm_AccountCat_ID", "Dm_AccountCat_NameView", "Dm_AccountCat_NameViewU", ComboComType.NameOnly, true);
            this.ucCombo_PlTp.Set(base.GARRERIAMain, "Dm_PlTp", base.DataObject.DataSet, "Dm_PlTp_ID", "Dm_PlTp_NameView", "Dm_PlTp_NameViewU", ComboComType.NameOnly, true);
            this.ucText_Header.SetTextLength(base.DataObject.GetFieldInfo("Header"));
            if (base.FlagNew)
            {
                this.ucText_Header.Set(base.GARRERIAMain, base.DataObject.DataTable, base.DataObject.TableName);
            }
            this.ucText_Account.SetTextLength(base.DataObject.GetFieldInfo("AcType"));
            this.ucText_Note.SetTextLength(base.DataObject.GetFieldInfo("Note"));
            this.ucText_NoteNuoc.SetTextLength(base.DataObject.GetFieldInfo("NoteNuoc"));
            this.ucText_NhatKytheoYeuCau.SetTextLength(base.DataObject.GetFieldInfo("NhatKytheoYeuCau"));
            this.ucCombo_CostmethodCode.Set(CostMethod.GetCostMethodList(GARRERIAMain));
            // Sets the Header box as the control the base form focuses.
            base.FocusControl = this.ucText_Header;
        }

        /// <summary>
        /// Configures a flow layout on panelmain with 4-pixel top, bottom and near margins, 5-pixel
        /// gaps and automatic layout. No reference to it is kept after the method returns.
        /// </summary>
        public override void LayoutItems()
        {
            FlowLayout layout = new FlowLayout();
            layout.ContainerControl = base.panelmain;
            layout.TopMargin = 4;
            layout.BottomMargin = 4;
            layout.VGap = 5;
            layout.HorzNearMargin = 4;
            layout.HGap = 5;
            layout.AutoLayout = true;
            layout.Alignment = FlowAlignment.Near;
        }

        /// <summary>
        /// Resolves the list form type for a table name through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the edit-detail form type for a table name in the same way.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Ends the edit.
        /// </summary>
        public override void EndEdit()
        {
            // The balance type is written before base.EndEdit so the row holds it when the base
            // finishes the edit. Each radio is tested separately; if none is checked, the stored
            // balance type is left unchanged.
            if (this.ucRadioButton_Cre.Checked)
            {
                ((Dm_Account)base.DataObject).SetBalanceType(DebitCredit.CRD);
            }
            if (this.ucRadioButton_Deb.Checked)
            {
                ((Dm_Account)base.DataObject).SetBalanceType(DebitCredit.DEB);
            }
            if (this.ucRadioButton_DebCre.Checked)
            {
                ((Dm_Account)base.DataObject).SetBalanceType(DebitCredit.DEBCRD);
            }
            base.EndEdit();
        }

        /// <summary>
        /// Updates the info.
        /// </summary>
        public override void UpdateInfo()
        {
            // The base update runs first, then Header is enabled only for a new record, so an
            // existing record's Header cannot be retyped.
            base.UpdateInfo();
            if (!base.FlagNew)
            {
                this.ucText_Header.Enabled = false;
            }
            else
            {
                this.ucText_Header.Enabled = true;
            }
            // GetBalanceType reads row 0, so the radios are refreshed only when that row is valid;
            // otherwise they keep their previous state. For example, a stored DEB sets Deb to true
            // and Cre and DebCre to false.
            if (base.DataObject.IsValidRow(0))
            {
                this.ucRadioButton_Cre.Checked = ((Dm_Account)base.DataObject).GetBalanceType() == DebitCredit.CRD;
                this.ucRadioButton_Deb.Checked = ((Dm_Account)base.DataObject).GetBalanceType() == DebitCredit.DEB;
                this.ucRadioButton_DebCre.Checked = ((Dm_Account)base.DataObject).GetBalanceType() == DebitCredit.DEBCRD;
            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The balance-property combo is shown only when the main object uses foreign currency.
            if (base.GARRERIAMain.UseForeignCurrency)
            {
                this.ucCombo_PlTp.Visible = true;
            }
            else
            {
                this.ucCombo_PlTp.Visible = false;
            }
            // The save-and-new toolbar item is shown only while creating a record and is hidden
            // when editing an existing one.
            if (base.FlagNew)
            {
                this.toolbar.SaveNewVisible = BarItemVisibility.Always;
            }
            else
            {
                this.toolbar.SaveNewVisible = BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Disposes the components container only when disposing is requested and the container
        /// exists, then lets the base release the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and places them on palMain or inside the property, note and
        /// balance group boxes. The cost-method combo is placed inside the category combo's
        /// Controls. Initialization and layout are suspended until all properties are set and
        /// resumed at the end. Sizes and positions are given in hexadecimal pixels. The
        /// parent-level up-down is limited to 0 through 9 by decimals built from int arrays whose
        /// low word is 9 and 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucText_Header = new GARRERIATextCom();
            this.ucCheck_DropDown = new GARRERIACheckCom();
            this.ucText_Account = new GARRERIATextCom();
            this.ucGroup_groupProperty = new GARRERIAGroupBox();
            this.ucCheck_NonCheck = new GARRERIACheckCom();
            this.ucCheck_Cancel = new GARRERIACheckCom();
            this.ucCheck_IsTax = new GARRERIACheckCom();
            this.ucCheck_NotUsedAHandAB = new GARRERIACheckCom();
            this.ucCheck_UsedForLoan = new GARRERIACheckCom();
            this.ucCheck_IsCostCode = new GARRERIACheckCom();
            this.ucCheck_PlAccCRD = new GARRERIACheckCom();
            this.ucCheck_PlAccDEB = new GARRERIACheckCom();
            this.ucCheck_CheckBankAccount = new GARRERIACheckCom();
            this.ucCheck_NonCheckShipment = new GARRERIACheckCom();
            this.ucGroup_GroupNote = new GARRERIAGroupBox();
            this.ucText_NhatKytheoYeuCau = new GARRERIATextCom();
            this.ucText_Note = new GARRERIATextCom();
            this.ucText_NoteNuoc = new GARRERIATextCom();
            this.ucText_AccountDetail = new GARRERIATextCom();
            this.ucUpDown_PrtLevel = new GARRERIAUpDownCom();
            this.ucCheck_PlAcc = new GARRERIACheckCom();
            this.ucGroup_BalanceQuantity = new GARRERIAGroupBox();
            this.ucRadioButton_Deb = new GARRERIARadioButton();
            this.ucRadioButton_Cre = new GARRERIARadioButton();
            this.ucRadioButton_DebCre = new GARRERIARadioButton();
            this.ucText_AccountName = new GARRERIATextCom();
            this.ucCombo_AcType = new GARRERIAComboCom();
            this.ucCombo_AccountCat = new GARRERIAComboCom();
            this.ucCombo_PlTp = new GARRERIAComboCom();
            this.ucCombo_CostmethodCode = new GARRERIAComboCom();
            this.ucText_Subheader = new GARRERIATextCom();
            this.ucText_AccountDetailDif = new GARRERIATextCom();
            this.ucCheck_WaitingAccount = new GARRERIACheckCom();
            this.palMain.BeginInit();
            this.palMain.SuspendLayout();
            this.ucGroup_groupProperty.BeginInit();
            this.ucGroup_groupProperty.SuspendLayout();
            this.ucGroup_GroupNote.BeginInit();
            this.ucGroup_GroupNote.SuspendLayout();
            this.ucGroup_BalanceQuantity.BeginInit();
            this.ucGroup_BalanceQuantity.SuspendLayout();
            this.ucCombo_AccountCat.SuspendLayout();
            base.SuspendLayout();
            this.palMain.Appearance.BackColor = SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.ucText_Header);
            this.palMain.Controls.Add(this.ucCheck_DropDown);
            this.palMain.Controls.Add(this.ucText_Account);
            this.palMain.Controls.Add(this.ucText_Subheader);
            this.palMain.Controls.Add(this.ucText_AccountDetail);
            this.palMain.Controls.Add(this.ucText_AccountDetailDif);
            this.palMain.Controls.Add(this.ucText_AccountName);
            this.palMain.Controls.Add(this.ucCombo_AcType);
            this.palMain.Controls.Add(this.ucUpDown_PrtLevel);
            this.palMain.Controls.Add(this.ucCheck_PlAcc);
            this.palMain.Controls.Add(this.ucCombo_AccountCat);
            this.palMain.Controls.Add(this.ucCombo_PlTp);
            this.palMain.Controls.Add(this.ucGroup_BalanceQuantity);
            this.palMain.Controls.Add(this.ucGroup_groupProperty);
            this.palMain.Controls.Add(this.ucGroup_GroupNote);
            this.palMain.Size = new System.Drawing.Size(0x26e, 0x114);
            this.ucText_Header.BackColor = Color.Transparent;
            this.ucText_Header.CharacterCasing = CharacterCasing.Upper;
            this.ucText_Header.DisableBackColor = Color.WhiteSmoke;
            this.ucText_Header.HelpText = "";
            this.ucText_Header.LabelText = "Mã chi tiết cấp 1";
            this.ucText_Header.Location = new Point(4, 0x1d);
            this.ucText_Header.Name = "ucText_Header";
            this.ucText_Header.Size = new Size(0xd7, 0x15);
            this.ucText_Header.TabIndex = 1;
            this.ucText_Header.Text = "Mã chi tiết cấp 1";
            this.ucCheck_DropDown.BackColor = Color.Transparent;
            this.ucCheck_DropDown.HelpText = "";
            this.ucCheck_DropDown.LabelLenght = 140;
            this.ucCheck_DropDown.LabelText = "Tự II toán";
            this.ucCheck_DropDown.Location = new Point(0x19d, 0x66);
            this.ucCheck_DropDown.Name = "ucCheck_DropDown";
            this.ucCheck_DropDown.Size = new Size(0xcb, 0x15);
            this.ucCheck_DropDown.TabIndex = 6;
            this.ucCheck_DropDown.Text = "Tự II toán";
            this.ucText_Account.BackColor = Color.Transparent;
            this.ucText_Account.CharacterCasing = CharacterCasing.Upper;
            this.ucText_Account.DisableBackColor = Color.WhiteSmoke;
            this.ucText_Account.HelpText = "";
            this.ucText_Account.LabelText = "Mã tài khoản";
            this.ucText_Account.Location = new Point(0xd7, 0x1d);
            this.ucText_Account.Name = "ucText_Account";
            this.ucText_Account.Size = new Size(0x44, 0x15);
            this.ucText_Account.TabIndex = 3;
            this.ucText_Account.Text = "Mã tài khoản";
            this.ucGroup_groupProperty.Controls.Add(this.ucCheck_WaitingAccount);
            this.ucGroup_groupProperty.Controls.Add(this.ucCheck_NonCheck);
            this.ucGroup_groupProperty.Controls.Add(this.ucCheck_Cancel);
            this.ucGroup_groupProperty.Controls.Add(this.ucCheck_IsTax);
            this.ucGroup_groupProperty.Controls.Add(this.ucCheck_NotUsedAHandAB);
            this.ucGroup_groupProperty.Controls.Add(this.ucCheck_UsedForLoan);
            this.ucGroup_groupProperty.Controls.Add(this.ucCheck_IsCostCode);
            this.ucGroup_groupProperty.Controls.Add(this.ucCheck_PlAccCRD);
            this.ucGroup_groupProperty.Controls.Add(this.ucCheck_PlAccDEB);
            this.ucGroup_groupProperty.Controls.Add(this.ucCheck_CheckBankAccount);
            this.ucGroup_groupProperty.Controls.Add(this.ucCheck_NonCheckShipment);
            this.ucGroup_groupProperty.Location = new Point(8, 0xcc);
            this.ucGroup_groupProperty.Name = "ucGroup_groupProperty";
            this.ucGroup_groupProperty.Size = new Size(0x111, 200);
            this.ucGroup_groupProperty.TabIndex = 11;
            this.ucGroup_groupProperty.Text = "Tùy chọn kế toán";
            this.ucCheck_NonCheck.BackColor = Color.Transparent;
            this.ucCheck_NonCheck.HelpText = "";
            this.ucCheck_NonCheck.LabelLenght = 140;
            this.ucCheck_NonCheck.LabelText = "Tài khoản bắt buộc theo dõi chi tiết theo hợp đồng";
            this.ucCheck_NonCheck.Location = new Point(8, 0xa1);
            this.ucCheck_NonCheck.Name = "ucCheck_NonCheck";
            this.ucCheck_NonCheck.Size = new Size(0x107, 0x15);
            this.ucCheck_NonCheck.TabIndex = 0x16;
            this.ucCheck_NonCheck.Text = "Tài khoản bắt buộc theo dõi chi tiết theo hợp đồng";
            this.ucCheck_Cancel.BackColor = Color.Transparent;
            this.ucCheck_Cancel.HelpText = "";
            this.ucCheck_Cancel.LabelLenght = 140;
            this.ucCheck_Cancel.LabelText = "Ngừng sử dụng";
            this.ucCheck_Cancel.Location = new Point(8, 0x83);
            this.ucCheck_Cancel.Name = "ucCheck_Cancel";
            this.ucCheck_Cancel.Size = new Size(0x107, 0x15);
            this.ucCheck_Cancel.TabIndex = 20;
            this.ucCheck_Cancel.Text = "Ngừng sử dụng";
            this.ucCheck_IsTax.BackColor = Color.Transparent;
            this.ucCheck_IsTax.HelpText = "";
            this.ucCheck_IsTax.LabelLenght = 140;
            this.ucCheck_IsTax.LabelText = "Là tài khoản thuế";
            this.ucCheck_IsTax.Location = new Point(8, 0x2f);
            this.ucCheck_IsTax.Name = "ucCheck_IsTax";
            this.ucCheck_IsTax.Size = new Size(0x107, 0x15);
            this.ucCheck_IsTax.TabIndex = 0x12;
            this.ucCheck_IsTax.Text = "Là tài khoản thuế";
            this.ucCheck_NotUsedAHandAB.BackColor = Color.Transparent;
            this.ucCheck_NotUsedAHandAB.HelpText = "";
            this.ucCheck_NotUsedAHandAB.LabelLenght = 140;
            this.ucCheck_NotUsedAHandAB.LabelText = "Không sử dụng âm trên bảng kê CĐKT và KQKD";
            this.ucCheck_NotUsedAHandAB.Location = new Point(8, 0x67);
            this.ucCheck_NotUsedAHandAB.Name = "ucCheck_NotUsedAHandAB";
            this.ucCheck_NotUsedAHandAB.Size = new Size(0x107, 0x15);
            this.ucCheck_NotUsedAHandAB.TabIndex = 0x15;
            this.ucCheck_NotUsedAHandAB.Text = "Không sử dụng âm trên bảng kê CĐKT và KQKD";
            this.ucCheck_UsedForLoan.BackColor = Color.Transparent;
            this.ucCheck_UsedForLoan.HelpText = "";
            this.ucCheck_UsedForLoan.LabelLenght = 140;
            this.ucCheck_UsedForLoan.LabelText = "Dùng là tài khoản vay tiền";
            this.ucCheck_UsedForLoan.Location = new Point(8, 0x1b);
            this.ucCheck_UsedForLoan.Name = "ucCheck_UsedForLoan";
            this.ucCheck_UsedForLoan.Size = new Size(0x107, 0x15);
            this.ucCheck_UsedForLoan.TabIndex = 0x11;
            this.ucCheck_UsedForLoan.Text = "Dùng là tài khoản vay tiền";
            this.ucCheck_IsCostCode.BackColor = Color.Transparent;
            this.ucCheck_IsCostCode.HelpText = "";
            this.ucCheck_IsCostCode.LabelLenght = 140;
            this.ucCheck_IsCostCode.LabelText = "Là tài khoản chi phí";
            this.ucCheck_IsCostCode.Location = new Point(8, 0x43);
            this.ucCheck_IsCostCode.Name = "ucCheck_IsCostCode";
            this.ucCheck_IsCostCode.Size = new Size(0x107, 0x15);
            this.ucCheck_IsCostCode.TabIndex = 20;
            this.ucCheck_IsCostCode.Text = "Là tài khoản chi phí";
            this.ucCheck_PlAccCRD.BackColor = Color.Transparent;
            this.ucCheck_PlAccCRD.HelpText = "";
            this.ucCheck_PlAccCRD.LabelLenght = 140;
            this.ucCheck_PlAccCRD.LabelText = "Thẻ có đólẽ ghĩa dư bên CÓ";
            this.ucCheck_PlAccCRD.Location = new Point(8, 0x4f);
            this.ucCheck_PlAccCRD.Name = "ucCheck_PlAccCRD";
            this.ucCheck_PlAccCRD.Size = new Size(0x107, 0x15);
            this.ucCheck_PlAccCRD.TabIndex = 0x13;
            this.ucCheck_PlAccCRD.Text = "Thẻ có đólẽ ghĩa dư bên CÓ";
            this.ucCheck_PlAccDEB.BackColor = Color.Transparent;
            this.ucCheck_PlAccDEB.HelpText = "";
            this.ucCheck_PlAccDEB.LabelLenght = 0x8c;
            this.ucCheck_PlAccDEB.LabelText = "Thẻ có đólẽ ghĩa dư bên NỢ";
            this.ucCheck_PlAccDEB.Location = new Point(8, 0x5f);
            this.ucCheck_PlAccDEB.Name = "ucCheck_PlAccDEB";
            this.ucCheck_PlAccDEB.Size = new Size(0x107, 0x15);
            this.ucCheck_PlAccDEB.TabIndex = 20;
            this.ucCheck_PlAccDEB.Text = "Thẻ có đólẽ ghĩa dư bên NỢ";
            this.ucCheck_CheckBankAccount.BackColor = Color.Transparent;
            this.ucCheck_CheckBankAccount.HelpText = "";
            this.ucCheck_CheckBankAccount.LabelLenght = 140;
            this.ucCheck_CheckBankAccount.LabelText = "Kiểm tra tồn tại tài khoản ngân hàng";
            this.ucCheck_CheckBankAccount.Location = new Point(8, 0x7b);
            this.ucCheck_CheckBankAccount.Name = "ucCheck_CheckBankAccount";
            this.ucCheck_CheckBankAccount.Size = new Size(0x107, 0x15);
            this.ucCheck_CheckBankAccount.TabIndex = 0x17;
            this.ucCheck_CheckBankAccount.Text = "Kiểm tra tồn tại tài khoản ngân hàng";
            this.ucCheck_NonCheckShipment.BackColor = Color.Transparent;
            this.ucCheck_NonCheckShipment.HelpText = "";
            this.ucCheck_NonCheckShipment.LabelLenght = 140;
            this.ucCheck_NonCheckShipment.LabelText = "Tài khoản không bắt buộc phát sinh lô hàng";
            this.ucCheck_NonCheckShipment.Location = new Point(8, 0x8d);
            this.ucCheck_NonCheckShipment.Name = "ucCheck_NonCheckShipment";
            this.ucCheck_NonCheckShipment.Size = new Size(0x107, 0x15);
            this.ucCheck_NonCheckShipment.TabIndex = 0x18;
            this.ucCheck_NonCheckShipment.Text = "Tài khoản không bắt buộc phát sinh lô hàng";
            this.ucGroup_GroupNote.Controls.Add(this.ucText_NhatKytheoYeuCau);
            this.ucGroup_GroupNote.Controls.Add(this.ucText_Note);
            this.ucGroup_GroupNote.Controls.Add(this.ucText_NoteNuoc);
            this.ucGroup_GroupNote.Location = new Point(0x127, 4);
            this.ucGroup_GroupNote.Name = "ucGroup_GroupNote";
            this.ucGroup_GroupNote.Size = new Size(0x143, 0xc4);
            this.ucGroup_GroupNote.TabIndex = 12;
            this.ucGroup_GroupNote.Text = "Ghi chú";
            this.ucText_NhatKytheoYeuCau.BackColor = Color.Transparent;
            this.ucText_NhatKytheoYeuCau.CharacterCasing = CharacterCasing.Upper;
            this.ucText_NhatKytheoYeuCau.DisableBackColor = Color.WhiteSmoke;
            this.ucText_NhatKytheoYeuCau.HelpText = "";
            this.ucText_NhatKytheoYeuCau.LabelText = "Nhật ký";
            this.ucText_NhatKytheoYeuCau.Location = new Point(8, 0xa6);
            this.ucText_NhatKytheoYeuCau.Name = "ucText_NhatKytheoYeuCau";
            this.ucText_NhatKytheoYeuCau.Size = new Size(0x137, 20);
            this.ucText_NhatKytheoYeuCau.TabIndex = 0x1b;
            this.ucText_NhatKytheoYeuCau.Text = "Nhật ký";
            this.ucText_Note.BackColor = Color.Transparent;
            this.ucText_Note.CharacterCasing = CharacterCasing.Upper;
            this.ucText_Note.DisableBackColor = Color.WhiteSmoke;
            this.ucText_Note.HelpText = "";
            this.ucText_Note.LabelText = "Ghi chú";
            this.ucText_Note.Location = new Point(8, 0xcb);
            this.ucText_Note.Name = "ucText_Note";
            this.ucText_Note.Size = new Size(0x137, 0x35);
            this.ucText_Note.TabIndex = 0x19;
            this.ucText_Note.Text = "Ghi chú";
            this.ucText_NoteNuoc.BackColor = Color.Transparent;
            this.ucText_NoteNuoc.CharacterCasing = CharacterCasing.Upper;
            this.ucText_NoteNuoc.DisableBackColor = Color.WhiteSmoke;
            this.ucText_NoteNuoc.HelpText = "";
            this.ucText_NoteNuoc.LabelText = "Ghi chú (VN)";
            this.ucText_NoteNuoc.Location = new Point(8, 0x74);
            this.ucText_NoteNuoc.Name = "ucText_NoteNuoc";
            this.ucText_NoteNuoc.Size = new Size(0x137, 0x35);
            this.ucText_NoteNuoc.TabIndex = 0x1a;
            this.ucText_NoteNuoc.Text = "Ghi chú (VN)";
            this.ucText_AccountDetail.BackColor = Color.Transparent;
            this.ucText_AccountDetail.CharacterCasing = CharacterCasing.Upper;
            this.ucText_AccountDetail.DisableBackColor = Color.WhiteSmoke;
            this.ucText_AccountDetail.HelpText = "";
            this.ucText_AccountDetail.LabelText = "Mã chi tiết cấp 2";
            this.ucText_AccountDetail.Location = new Point(0x103, 0x1d);
            this.ucText_AccountDetail.Name = "ucText_AccountDetail";
            this.ucText_AccountDetail.Size = new Size(0xe6, 0x15);
            this.ucText_AccountDetail.TabIndex = 5;
            this.ucText_AccountDetail.Text = "Mã chi tiết cấp 2";
            this.ucUpDown_PrtLevel.BackColor = Color.Transparent;
            this.ucUpDown_PrtLevel.HelpText = "";
            this.ucUpDown_PrtLevel.IsChanged = true;
            this.ucUpDown_PrtLevel.LabelText = "Cấp cha";
            this.ucUpDown_PrtLevel.Location = new Point(8, 0x7d);
            GARRERIAUpDownCom com = this.ucUpDown_PrtLevel;
            int[] bits = new int[4];
            bits[0] = 9;
            com.MaxValue = new decimal(bits);
            GARRERIAUpDownCom com2 = this.ucUpDown_PrtLevel;
            int[] numArray2 = new int[4];
            numArray2[0] = 0;
            com2.MinValue = new decimal(numArray2);
            this.ucUpDown_PrtLevel.Name = "ucUpDown_PrtLevel";
            this.ucUpDown_PrtLevel.Size = new Size(0x6c, 0x15);
            this.ucUpDown_PrtLevel.TabIndex = 15;
            this.ucUpDown_PrtLevel.Text = "Cấp cha";
            this.ucCheck_PlAcc.BackColor = Color.Transparent;
            this.ucCheck_PlAcc.HelpText = "";
            this.ucCheck_PlAcc.LabelLenght = 140;
            this.ucCheck_PlAcc.LabelText = "Tài khoản chi tiết là K/c";
            this.ucCheck_PlAcc.Location = new Point(8, 0x7d);
            this.ucCheck_PlAcc.Name = "ucCheck_PlAcc";
            this.ucCheck_PlAcc.Size = new Size(0x107, 0x15);
            this.ucCheck_PlAcc.TabIndex = 0x10;
            this.ucCheck_PlAcc.Text = "Tài khoản chi tiết là K/c";
            this.ucGroup_BalanceQuantity.Controls.Add(this.ucRadioButton_Deb);
            this.ucGroup_BalanceQuantity.Controls.Add(this.ucRadioButton_Cre);
            this.ucGroup_BalanceQuantity.Controls.Add(this.ucRadioButton_DebCre);
            this.ucGroup_BalanceQuantity.Location = new Point(0x127, 0xcc);
            this.ucGroup_BalanceQuantity.Name = "ucGroup_BalanceQuantity";
            this.ucGroup_BalanceQuantity.Size = new Size(0x111, 0x3e);
            this.ucGroup_BalanceQuantity.TabIndex = 14;
            this.ucGroup_BalanceQuantity.Text = "Số dư";
            this.ucRadioButton_Deb.AutoSize = true;
            this.ucRadioButton_Deb.HelpText = "";
            this.ucRadioButton_Deb.Location = new Point(8, 0x29);
            this.ucRadioButton_Deb.Name = "ucRadioButton_Deb";
            this.ucRadioButton_Deb.Size = new Size(0x8e, 20);
            this.ucRadioButton_Deb.TabIndex = 14;
            this.ucRadioButton_Deb.TabStop = true;
            this.ucRadioButton_Deb.Text = "ucRadioButton_Deb";
            this.ucRadioButton_Deb.UseVisualStyleBackColor = true;
            this.ucRadioButton_Cre.AutoSize = true;
            this.ucRadioButton_Cre.HelpText = "";
            this.ucRadioButton_Cre.Location = new Point(8, 15);
            this.ucRadioButton_Cre.Name = "ucRadioButton_Cre";
            this.ucRadioButton_Cre.Size = new Size(0x8e, 20);
            this.ucRadioButton_Cre.TabIndex = 14;
            this.ucRadioButton_Cre.TabStop = true;
            this.ucRadioButton_Cre.Text = "ucRadioButton_Cre";
            this.ucRadioButton_Cre.UseVisualStyleBackColor = true;
            this.ucRadioButton_DebCre.AutoSize = true;
            this.ucRadioButton_DebCre.HelpText = "";
            this.ucRadioButton_DebCre.Location = new Point(8, 0x43);
            this.ucRadioButton_DebCre.Name = "ucRadioButton_DebCre";
            this.ucRadioButton_DebCre.Size = new Size(0xb0, 20);
            this.ucRadioButton_DebCre.TabIndex = 14;
            this.ucRadioButton_DebCre.TabStop = true;
            this.ucRadioButton_DebCre.Text = "ucRadioButton_DebCre";
            this.ucRadioButton_DebCre.UseVisualStyleBackColor = true;
            this.ucText_AccountName.BackColor = Color.Transparent;
            this.ucText_AccountName.CharacterCasing = CharacterCasing.Upper;
            this.ucText_AccountName.DisableBackColor = Color.WhiteSmoke;
            this.ucText_AccountName.HelpText = "";
            this.ucText_AccountName.LabelText = "Tên tài khoản";
            this.ucText_AccountName.Location = new Point(0x127, 0x1d);
            this.ucText_AccountName.Name = "ucText_AccountName";
            this.ucText_AccountName.Size = new Size(0x143, 0x15);
            this.ucText_AccountName.TabIndex = 7;
            this.ucText_AccountName.Text = "Tên tài khoản";
            this.ucCombo_AcType.BackColor = Color.Transparent;
            this.ucCombo_AcType.DisableBackColor = Color.WhiteSmoke;
            this.ucCombo_AcType.HelpText = "";
            this.ucCombo_AcType.IsChanged = true;
            this.ucCombo_AcType.LabelText = "Tính chất";
            this.ucCombo_AcType.Location = new Point(8, 0x40);
            this.ucCombo_AcType.Name = "ucCombo_AcType";
            this.ucCombo_AcType.Size = new Size(0xd7, 0x15);
            this.ucCombo_AcType.TabIndex = 9;
            this.ucCombo_AcType.Text = "Tính chất";
            this.ucCombo_AccountCat.BackColor = Color.Transparent;
            this.ucCombo_AccountCat.Controls.Add(this.ucCombo_CostmethodCode);
            this.ucCombo_AccountCat.DisableBackColor = Color.WhiteSmoke;
            this.ucCombo_AccountCat.HelpText = "";
            this.ucCombo_AccountCat.IsChanged = true;
            this.ucCombo_AccountCat.LabelText = "Nhóm tài khoản";
            this.ucCombo_AccountCat.Location = new Point(8, 0x58);
            this.ucCombo_AccountCat.Name = "ucCombo_AccountCat";
            this.ucCombo_AccountCat.Size = new Size(0xd7, 0x15);
            this.ucCombo_AccountCat.TabIndex = 10;
            this.ucCombo_AccountCat.Text = "Nhóm tài khoản";
            this.ucCombo_PlTp.BackColor = Color.Transparent;
            this.ucCombo_PlTp.DisableBackColor = Color.WhiteSmoke;
            this.ucCombo_PlTp.HelpText = "";
            this.ucCombo_PlTp.IsChanged = true;
            this.ucCombo_PlTp.LabelText = "Tính chất số dư";
            this.ucCombo_PlTp.Location = new Point(8, 0x88);
            this.ucCombo_PlTp.Name = "ucCombo_PlTp";
            this.ucCombo_PlTp.Size = new Size(0xd7, 0x15);
            this.ucCombo_PlTp.TabIndex = 0x22;
            this.ucCombo_PlTp.Text = "Tính chất số dư";
            this.ucCombo_CostmethodCode.BackColor = Color.Transparent;
            this.ucCombo_CostmethodCode.DisableBackColor = Color.WhiteSmoke;
            this.ucCombo_CostmethodCode.HelpText = "";
            this.ucCombo_CostmethodCode.IsChanged = true;
            this.ucCombo_CostmethodCode.LabelText = "Phương pháp tính Xuất";
            this.ucCombo_CostmethodCode.Location = new Point(8, 0x507f);
            this.ucCombo_CostmethodCode.Name = "ucCombo_CostmethodCode";
            this.ucCombo_CostmethodCode.Size = new Size(0xd7, 0x15);
            this.ucCombo_CostmethodCode.TabIndex = 0x23;
            this.ucCombo_CostmethodCode.Text = "Phương pháp tính Xuất";
            this.ucText_Subheader.BackColor = Color.Transparent;
            this.ucText_Subheader.CharacterCasing = CharacterCasing.Upper;
            this.ucText_Subheader.DisableBackColor = Color.WhiteSmoke;
            this.ucText_Subheader.HelpText = "";
            this.ucText_Subheader.LabelText = "Mã chi tiết cấp 2";
            this.ucText_Subheader.Location = new Point(4, 0x34);
            this.ucText_Subheader.Name = "ucText_Subheader";
            this.ucText_Subheader.Size = new Size(0xd7, 0x15);
            this.ucText_Subheader.TabIndex = 2;
            this.ucText_Subheader.Text = "Mã chi tiết cấp 2";
            this.ucText_AccountDetailDif.BackColor = Color.Transparent;
            this.ucText_AccountDetailDif.CharacterCasing = CharacterCasing.Upper;
            this.ucText_AccountDetailDif.DisableBackColor = Color.WhiteSmoke;
            this.ucText_AccountDetailDif.HelpText = "";
            this.ucText_AccountDetailDif.LabelText = "Mã chi tiết cấp 3";
            this.ucText_AccountDetailDif.Location = new Point(0x103, 0x34);
            this.ucText_AccountDetailDif.Name = "ucText_AccountDetailDif";
            this.ucText_AccountDetailDif.Size = new Size(0xe6, 0x15);
            this.ucText_AccountDetailDif.TabIndex = 6;
            this.ucText_AccountDetailDif.Text = "Mã chi tiết cấp 3";
            this.ucCheck_WaitingAccount.BackColor = Color.Transparent;
            this.ucCheck_WaitingAccount.HelpText = "";
            this.ucCheck_WaitingAccount.LabelLenght = 140;
            this.ucCheck_WaitingAccount.LabelText = "Tài khoản tạm";
            this.ucCheck_WaitingAccount.Location = new Point(8, 180);
            this.ucCheck_WaitingAccount.Name = "ucCheck_WaitingAccount";
            this.ucCheck_WaitingAccount.Size = new Size(0x107, 0x15);
            this.ucCheck_WaitingAccount.TabIndex = 0x17;
            this.ucCheck_WaitingAccount.Text = "Tài khoản tạm";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x274, 0x118);
            base.Name = "FrmDm_Account_TsdmEditDetail";
            this.Text = "FrmDm_Account_TsdmEditDetail";
            this.palMain.EndInit();
            this.palMain.ResumeLayout(false);
            this.ucGroup_groupProperty.EndInit();
            this.ucGroup_groupProperty.ResumeLayout(false);
            this.ucGroup_GroupNote.EndInit();
            this.ucGroup_GroupNote.ResumeLayout(false);
            this.ucGroup_BalanceQuantity.EndInit();
            this.ucGroup_BalanceQuantity.ResumeLayout(false);
            this.ucGroup_BalanceQuantity.PerformLayout();
            this.ucCombo_AccountCat.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
