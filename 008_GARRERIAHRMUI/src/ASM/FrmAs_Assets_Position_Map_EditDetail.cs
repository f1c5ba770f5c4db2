/*
 * A detail edit form for one asset position map record, bound to an As_Assets_Position_Map
 * business object. The constructor builds the controls, binds each one to a column of the object's
 * DataSet and sets up the status combo. It then either starts a new record or loads the existing
 * one by its ID. When focus leaves any of the three quantity fields, two other numeric fields are
 * recomputed from them, and those results flow back into the bound row.
 */
namespace GARRERIA.HRMUI.ASM
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils.Layout;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utils.XRLabelUtils;
    using GARRERIA.HRMBusiness;
    using GARRERIA.HRMBusiness.ASM;
    using GARRERIA.HRMUI.Systems;

    /// <summary>
    /// Most behaviour (saving, layout, toolbar, palMain) comes from FrmDataEditDetail; this class
    /// supplies the data object, bindings, combo setup and one calculation handler.
    /// </summary>
    public class FrmAs_Assets_Position_Map_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {

		/// <summary>
		/// Holds designer components so that Dispose can release them together; it stays null
		/// unless something is added to it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Releases the designer components only when disposing is true, then always lets the base
		/// form release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary>
		/// Creates the twelve input controls and stacks them in palMain at 25-pixel steps from y=29
		/// to y=304, each 491 wide. It also hooks upDateColumn to the Leave event of the three
		/// quantity fields. Layout is suspended during setup and resumed once at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtAs_AssetsPositionMapID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
			this.txtAddress = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtRepresentative = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtPhoneNumber = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtEmail = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.cboDataStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.nurMaleInQuantity = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.nurWinterNumber = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.nurSpringSummerQuantity = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.garreriaNumericCom9 = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.garreriaNumericCom10 = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.garreriaNumericCom11 = new GARRERIA.Base.Controls.GARRERIANumericCom();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			((System.Windows.Forms.Control)palMain).SuspendLayout();
			base.SuspendLayout();
			((System.Windows.Forms.Control)toolbar).Size = new System.Drawing.Size(500, 28);
			((System.Windows.Forms.Control)palMain).Controls.Add((System.Windows.Forms.Control)this.garreriaNumericCom10);
			((System.Windows.Forms.Control)palMain).Controls.Add((System.Windows.Forms.Control)this.garreriaNumericCom9);
			((System.Windows.Forms.Control)palMain).Controls.Add((System.Windows.Forms.Control)this.nurWinterNumber);
			((System.Windows.Forms.Control)palMain).Controls.Add((System.Windows.Forms.Control)this.nurSpringSummerQuantity);
			((System.Windows.Forms.Control)palMain).Controls.Add((System.Windows.Forms.Control)this.garreriaNumericCom11);
			((System.Windows.Forms.Control)palMain).Controls.Add((System.Windows.Forms.Control)this.nurMaleInQuantity);
			((System.Windows.Forms.Control)palMain).Controls.Add((System.Windows.Forms.Control)this.cboDataStatus);
			((System.Windows.Forms.Control)palMain).Controls.Add((System.Windows.Forms.Control)this.txtEmail);
			((System.Windows.Forms.Control)palMain).Controls.Add((System.Windows.Forms.Control)this.txtRepresentative);
			((System.Windows.Forms.Control)palMain).Controls.Add((System.Windows.Forms.Control)this.txtPhoneNumber);
			((System.Windows.Forms.Control)palMain).Controls.Add((System.Windows.Forms.Control)this.txtAddress);
			((System.Windows.Forms.Control)palMain).Controls.Add((System.Windows.Forms.Control)this.txtAs_AssetsPositionMapID);
			((System.Windows.Forms.Control)palMain).Size = new System.Drawing.Size(500, 331);
			this.txtAs_AssetsPositionMapID.DisplayName = "";
			this.txtAs_AssetsPositionMapID.HelpText = "";
			this.txtAs_AssetsPositionMapID.IsChanged = false;
			this.txtAs_AssetsPositionMapID.LabelText = "Mã Vị trí sử dụng";
			((System.Windows.Forms.Control)this.txtAs_AssetsPositionMapID).Location = new System.Drawing.Point(2, 29);
			((System.Windows.Forms.Control)this.txtAs_AssetsPositionMapID).Name = "txtAs_AssetsPositionMapID";
			((System.Windows.Forms.Control)this.txtAs_AssetsPositionMapID).Size = new System.Drawing.Size(491, 24);
			((System.Windows.Forms.Control)this.txtAs_AssetsPositionMapID).TabIndex = 0;
			((System.Windows.Forms.Control)this.txtAs_AssetsPositionMapID).Text = "Mã Vị trí sử dụng";
			this.txtAs_AssetsPositionMapID.TextIDLength = 0;
			this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtAddress.DisableBackColor = Color.WhiteSmoke;
			this.txtAddress.HelpText = "";
			this.txtAddress.LabelText = "Dịa chỉ";
			((System.Windows.Forms.Control)this.txtAddress).Location = new System.Drawing.Point(2, 54);
			((System.Windows.Forms.Control)this.txtAddress).Name = "txtAddress";
			((System.Windows.Forms.Control)this.txtAddress).Size = new System.Drawing.Size(491, 24);
			((System.Windows.Forms.Control)this.txtAddress).TabIndex = 1;
			((System.Windows.Forms.Control)this.txtAddress).Text = "Dịa chỉ";
			this.txtRepresentative.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtRepresentative.DisableBackColor = Color.WhiteSmoke;
			this.txtRepresentative.HelpText = "";
			this.txtRepresentative.LabelText = "Người đại diện";
			((System.Windows.Forms.Control)this.txtRepresentative).Location = new System.Drawing.Point(2, 79);
			((System.Windows.Forms.Control)this.txtRepresentative).Name = "txtRepresentative";
			((System.Windows.Forms.Control)this.txtRepresentative).Size = new System.Drawing.Size(491, 24);
			((System.Windows.Forms.Control)this.txtRepresentative).TabIndex = 2;
			((System.Windows.Forms.Control)this.txtRepresentative).Text = "Người đại diện";
			this.txtPhoneNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtPhoneNumber.DisableBackColor = Color.WhiteSmoke;
			this.txtPhoneNumber.HelpText = "";
			this.txtPhoneNumber.LabelText = "Điện thoại";
			((System.Windows.Forms.Control)this.txtPhoneNumber).Location = new System.Drawing.Point(2, 104);
			((System.Windows.Forms.Control)this.txtPhoneNumber).Name = "txtPhoneNumber";
			((System.Windows.Forms.Control)this.txtPhoneNumber).Size = new System.Drawing.Size(491, 24);
			((System.Windows.Forms.Control)this.txtPhoneNumber).TabIndex = 3;
			((System.Windows.Forms.Control)this.txtPhoneNumber).Text = "Điện thoại";
			this.txtEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtEmail.DisableBackColor = Color.WhiteSmoke;
			this.txtEmail.HelpText = "";
			this.txtEmail.LabelText = "Email";
			((System.Windows.Forms.Control)this.txtEmail).Location = new System.Drawing.Point(2, 129);
			((System.Windows.Forms.Control)this.txtEmail).Name = "txtEmail";
			((System.Windows.Forms.Control)this.txtEmail).Size = new System.Drawing.Size(491, 24);
			((System.Windows.Forms.Control)this.txtEmail).TabIndex = 4;
			((System.Windows.Forms.Control)this.txtEmail).Text = "Email";
			this.cboDataStatus.DisableBackColor = Color.WhiteSmoke;
			this.cboDataStatus.HelpText = "";
			this.cboDataStatus.IsChanged = false;
			this.cboDataStatus.LabelText = "Tình trạng";
			((System.Windows.Forms.Control)this.cboDataStatus).Location = new System.Drawing.Point(2, 154);
			((System.Windows.Forms.Control)this.cboDataStatus).Name = "cboDataStatus";
			((System.Windows.Forms.Control)this.cboDataStatus).Size = new System.Drawing.Size(491, 24);
			((System.Windows.Forms.Control)this.cboDataStatus).TabIndex = 7;
			((System.Windows.Forms.Control)this.cboDataStatus).Text = "Tình trạng";
			this.nurMaleInQuantity.HelpText = "";
			this.nurMaleInQuantity.IsChanged = false;
			this.nurMaleInQuantity.LabelText = "Số lượng nam";
			((System.Windows.Forms.Control)this.nurMaleInQuantity).Location = new System.Drawing.Point(2, 179);
			this.nurMaleInQuantity.Max = new decimal(new int[4] { 1000000000, 0, 0, 0 });
			this.nurMaleInQuantity.Min = new decimal(new int[4]);
			((System.Windows.Forms.Control)this.nurMaleInQuantity).Name = "nurMaleInQuantity";
			((System.Windows.Forms.Control)this.nurMaleInQuantity).Size = new System.Drawing.Size(491, 24);
			((System.Windows.Forms.Control)this.nurMaleInQuantity).TabIndex = 8;
			((System.Windows.Forms.Control)this.nurMaleInQuantity).Text = "Số lượng nam";
			((System.Windows.Forms.Control)this.nurMaleInQuantity).Leave += upDateColumn;
			this.nurWinterNumber.HelpText = "";
			this.nurWinterNumber.IsChanged = false;
			this.nurWinterNumber.LabelText = "Số lượng nữ";
			((System.Windows.Forms.Control)this.nurWinterNumber).Location = new System.Drawing.Point(2, 204);
			this.nurWinterNumber.Max = new decimal(new int[4] { 1000000000, 0, 0, 0 });
			this.nurWinterNumber.Min = new decimal(new int[4]);
			((System.Windows.Forms.Control)this.nurWinterNumber).Name = "nurWinterNumber";
			((System.Windows.Forms.Control)this.nurWinterNumber).Size = new System.Drawing.Size(491, 24);
			((System.Windows.Forms.Control)this.nurWinterNumber).TabIndex = 9;
			((System.Windows.Forms.Control)this.nurWinterNumber).Text = "Số lượng nữ";
			((System.Windows.Forms.Control)this.nurWinterNumber).Leave += upDateColumn;
			this.nurSpringSummerQuantity.HelpText = "";
			this.nurSpringSummerQuantity.IsChanged = false;
			this.nurSpringSummerQuantity.LabelText = "Số lượng nhân sự";
			((System.Windows.Forms.Control)this.nurSpringSummerQuantity).Location = new System.Drawing.Point(2, 229);
			this.nurSpringSummerQuantity.Max = new decimal(new int[4] { 1000000000, 0, 0, 0 });
			this.nurSpringSummerQuantity.Min = new decimal(new int[4]);
			((System.Windows.Forms.Control)this.nurSpringSummerQuantity).Name = "nurSpringSummerQuantity";
			((System.Windows.Forms.Control)this.nurSpringSummerQuantity).Size = new System.Drawing.Size(491, 24);
			((System.Windows.Forms.Control)this.nurSpringSummerQuantity).TabIndex = 10;
			((System.Windows.Forms.Control)this.nurSpringSummerQuantity).Text = "Số lượng nhân sự";
			((System.Windows.Forms.Control)this.nurSpringSummerQuantity).Leave += upDateColumn;
			this.garreriaNumericCom9.HelpText = "";
			this.garreriaNumericCom9.IsChanged = false;
			this.garreriaNumericCom9.LabelText = "Số điện thoại sử dụng";
			((System.Windows.Forms.Control)this.garreriaNumericCom9).Location = new System.Drawing.Point(2, 254);
			this.garreriaNumericCom9.Max = new decimal(new int[4] { 1000000000, 0, 0, 0 });
			this.garreriaNumericCom9.Min = new decimal(new int[4]);
			((System.Windows.Forms.Control)this.garreriaNumericCom9).Name = "garreriaNumericCom9";
			((System.Windows.Forms.Control)this.garreriaNumericCom9).Size = new System.Drawing.Size(491, 24);
			((System.Windows.Forms.Control)this.garreriaNumericCom9).TabIndex = 11;
			((System.Windows.Forms.Control)this.garreriaNumericCom9).Text = "Số điện thoại sử dụng";
			this.garreriaNumericCom10.HelpText = "";
			this.garreriaNumericCom10.IsChanged = false;
			this.garreriaNumericCom10.LabelText = "Số tài khoản";
			((System.Windows.Forms.Control)this.garreriaNumericCom10).Location = new System.Drawing.Point(2, 279);
			this.garreriaNumericCom10.Max = new decimal(new int[4] { 1000000000, 0, 0, 0 });
			this.garreriaNumericCom10.Min = new decimal(new int[4]);
			((System.Windows.Forms.Control)this.garreriaNumericCom10).Name = "garreriaNumericCom10";
			((System.Windows.Forms.Control)this.garreriaNumericCom10).Size = new System.Drawing.Size(491, 24);
			((System.Windows.Forms.Control)this.garreriaNumericCom10).TabIndex = 12;
			((System.Windows.Forms.Control)this.garreriaNumericCom10).Text = "Số tài khoản";
			this.garreriaNumericCom11.HelpText = "";
			this.garreriaNumericCom11.IsChanged = false;
			this.garreriaNumericCom11.LabelText = "Số dư";
			((System.Windows.Forms.Control)this.garreriaNumericCom11).Location = new System.Drawing.Point(2, 304);
			this.garreriaNumericCom11.Max = new decimal(new int[4] { 1000000000, 0, 0, 0 });
			this.garreriaNumericCom11.Min = new decimal(new int[4]);
			((System.Windows.Forms.Control)this.garreriaNumericCom11).Name = "garreriaNumericCom11";
			((System.Windows.Forms.Control)this.garreriaNumericCom11).Size = new System.Drawing.Size(491, 24);
			((System.Windows.Forms.Control)this.garreriaNumericCom11).TabIndex = 13;
			((System.Windows.Forms.Control)this.garreriaNumericCom11).Text = "Số dư";
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.ClientSize = new System.Drawing.Size(500, 363);
			base.Name = "FrmBusinessPartner_EditDetail";
			this.Text = "FrmBusinessPartner_EditDetail";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			((System.Windows.Forms.Control)palMain).ResumeLayout(false);
			base.ResumeLayout(false);
		}
		
		#endregion

        #region Field
        /// <summary>
        /// Each field below is bound to one column in BinControls; garreriaNumericCom10 and
        /// garreriaNumericCom11 are also written by upDateColumn.
        /// </summary>
        private GARRERIANameIDCom txtAs_AssetsPositionMapID;
		private GARRERIATextCom txtAddress;
		private GARRERIATextCom txtRepresentative;
		private GARRERIATextCom txtPhoneNumber;
		private GARRERIATextCom txtEmail;
		private GARRERIAComboCom cboDataStatus;
		private GARRERIANumericCom nurMaleInQuantity;
		private GARRERIANumericCom nurWinterNumber;
		private GARRERIANumericCom nurSpringSummerQuantity;
		private GARRERIANumericCom garreriaNumericCom9;
		private GARRERIANumericCom garreriaNumericCom10;
		private GARRERIANumericCom garreriaNumericCom11;
		#endregion


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain">garreriaMain object</param>
        /// <param name="frm">Parent Form</param>
        /// <param name="isnew">New Record</param>
        public FrmAs_Assets_Position_Map_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition) :
            base(ftsmain, SaveandClose, condition) 
        {
            // FlagNew, FrmParent and IdValue are set before the controls are built, so later steps
            // can read them.
            FlagNew = isnew;
            //Set Parent Form
            FrmParent = frm;
            //Set ID Value
            IdValue = id;
            // Controls must exist before LoadLayout, LayoutItems and the bindings run, or those
            // calls would find null fields.
            InitializeComponent();
            //Add Controls to Layout
            LoadLayout();
            //Layout Control Items
            LayoutItems();
            // Bindings come before SetControls and before NewRecord or LoadDataByID, so the loaded
            // or new row appears in the controls.
            BinControls();
            SetControls();
           

            //Check New Record
            if (FlagNew)
                NewRecord();
            else
                //Binding ID
                DataObject.LoadDataByID(IdValue);
        }
        #region Override Base
        /// <summary>
        /// Load Data
        /// </summary>
        public override void LoadData()
        {         
            // Supplies the business object whose DataSet and TableName BinControls and SetControls
            // read, so it must be set before they run.
            this.DataObject = new HRMBusiness.ASM.As_Assets_Position_Map(base.GARRERIAMain, SaveandClose);           
        }
        /// <summary>
        /// Bind Info from Table to Controls
        /// </summary>
        public override void BinControls() 
        {
            //Mã vị trí
            txtAs_AssetsPositionMapID.txtID.DataBindings.Add(tbConsts.INDATA_VALUE, DataObject.DataSet, DataObject.TableName + tbConsts.DOT_CHAR + As_Assets_Position_MapTable.As_Assets_Position_MapIDFN);
            //Địa chỉ
            txtAddress.Textbox.DataBindings.Add(tbConsts.INDATA_VALUE, DataObject.DataSet, DataObject.TableName + tbConsts.DOT_CHAR + As_Assets_Position_MapTable.AddressFN);
            //Người đại diện
            txtRepresentative.Textbox.DataBindings.Add(tbConsts.INDATA_VALUE, DataObject.DataSet, DataObject.TableName + tbConsts.DOT_CHAR + As_Assets_Position_MapTable.RepresentativeFN);
            //Điện thoại
            txtPhoneNumber.Textbox.DataBindings.Add(tbConsts.INDATA_VALUE, DataObject.DataSet, DataObject.TableName + tbConsts.DOT_CHAR + As_Assets_Position_MapTable.PhoneNumberFN);
            //Email
            txtEmail.Textbox.DataBindings.Add(tbConsts.INDATA_VALUE, DataObject.DataSet, DataObject.TableName + tbConsts.DOT_CHAR + As_Assets_Position_MapTable.EmailFN);
            //Tình trạng
            cboDataStatus.ComboBox.DataBindings.Add(tbConsts.INDATA_VALUE, DataObject.DataSet, DataObject.TableName + tbConsts.DOT_CHAR + As_Assets_Position_MapTable.DataStatusFN);
            //Số lượng nam
            nurMaleInQuantity.NumericTextBox.DataBindings.Add(tbConsts.INDATA_VALUE, DataObject.DataSet, DataObject.TableName + tbConsts.DOT_CHAR + As_Assets_Position_MapTable.MaleInQuantityFN);
            //Số lượng nữ
            nurWinterNumber.NumericTextBox.DataBindings.Add(tbConsts.INDATA_VALUE, DataObject.DataSet, DataObject.TableName + tbConsts.DOT_CHAR + As_Assets_Position_MapTable.WinterNumberFN);
            //Số lượng nhân sự
            nurSpringSummerQuantity.NumericTextBox.DataBindings.Add(tbConsts.INDATA_VALUE, DataObject.DataSet, DataObject.TableName + tbConsts.DOT_CHAR + As_Assets_Position_MapTable.SpringSummerQuantityFN);
            //Số điện thoại
            garreriaNumericCom9.NumericTextBox.DataBindings.Add(tbConsts.INDATA_VALUE, DataObject.DataSet, DataObject.TableName + tbConsts.DOT_CHAR + As_Assets_Position_MapTable.UsingPhoneNumberFN);
            //Số tài khoản
            garreriaNumericCom10.NumericTextBox.DataBindings.Add(tbConsts.INDATA_VALUE, DataObject.DataSet, DataObject.TableName + tbConsts.DOT_CHAR + As_Assets_Position_MapTable.AccNumberFN);
            //Số dư
            garreriaNumericCom11.NumericTextBox.DataBindings.Add(tbConsts.INDATA_VALUE, DataObject.DataSet, DataObject.TableName + tbConsts.DOT_CHAR + As_Assets_Position_MapTable.Balance_01FN);

        }
        /// <summary>
        /// Set Property for Controls. Eg: LOV, Combo Box...
        /// </summary>
        public override void SetControls()
        {
            //Set Focus to First Control
            FocusControl = txtAs_AssetsPositionMapID;

            
            // Fills the status combo from the DataObject's DataSet, using the "DataStatus" value
            // for both arguments and NameOnly display.
            cboDataStatus.Set(GARRERIAMain
                , "cboDataStatus"
                , DataObject.DataSet
                , "DataStatus"
                , "DataStatus"
                , ComboComType.NameOnly, true);

        }
        /// <summary>
        /// Load Layout
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain Object</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Adds nothing to the base layout; it is kept as an override point.
            base.LoadLayout(ftsmain);
        }
        
        /// <summary>
        /// Update User Info
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();           
        }
        /// <summary>
        /// Resolves dictionary edit forms by table name through the HRM lookup.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Resolves dictionary list forms through the shared UI lookup rather than the HRM one.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        #endregion
        /// <summary>
        /// Runs on Leave of any of the three quantity fields, so it recomputes whichever of them
        /// changed.
        /// </summary>
        private void upDateColumn(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToDecimal turns a null EditValue into 0, but a DBNull or non-numeric
                // value throws and falls to the catch block.
                decimal _nurWinterNumber = System.Convert.ToDecimal(nurWinterNumber.NumericTextBox.EditValue);
                decimal _nurSpringSummerQuantity = System.Convert.ToDecimal(nurSpringSummerQuantity.NumericTextBox.EditValue);
                decimal _nurMaleInQuantity = System.Convert.ToDecimal(nurMaleInQuantity.NumericTextBox.EditValue);
                // For WinterNumber=2, SpringSummerQuantity=3 and MaleInQuantity=4, this gives 2*3
                // - 2*4 + 3*4 = 6 - 8 + 12 = 10.
                decimal _garreriaNumericCom11 = _nurWinterNumber * _nurSpringSummerQuantity - _nurWinterNumber * _nurMaleInQuantity + _nurSpringSummerQuantity * _nurMaleInQuantity;
                // With the same inputs 2, 3 and 4, the product is 24. Three values at the 1e9
                // maximum give 1e27, which still fits in decimal.
                decimal _garreriaNumericCom10 = _nurWinterNumber * _nurSpringSummerQuantity * _nurMaleInQuantity;
                garreriaNumericCom11.NumericTextBox.EditValue = _garreriaNumericCom11;
                garreriaNumericCom10.NumericTextBox.EditValue = _garreriaNumericCom10;
            }
            catch (Exception ex)
            {
                // On any failure, neither result field is updated, and the exception is passed to
                // the main exception manager instead of escaping the event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
