/*
 * Edit form for one item barcode record, bound to a Dm_Item_Barcode data object. The constructor
 * records whether the record is new, the parent list and the record id, then builds the controls,
 * adjusts the layout, binds controls to the object's DataSet and sets up the code field. Before
 * anything is loaded, it copies the item id onto the data object. Then it either starts a new
 * record or loads an existing one by id. When an item id is supplied, the form hides the code
 * field, the barcode-type field, the save action and several toolbar buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.ShareBusiness.Acc;
using DevExpress.XtraBars;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Item_Barcode_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        #region Define controls

        GARRERIANameIDCom txtMa;
        GARRERIACheckCom chkuses;
        GARRERIATextCom txten;        
        private GARRERIAComboCom cmbBarcodeType;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Define Variables

        private GARRERIAComboCom cboFISA_Item;
        private GARRERIAComboCom cboFISA_Barcode;
        /// <summary>
        /// Item id passed by the caller; an empty value means the form was not opened for a
        /// specific item.
        /// </summary>
        private string _ItemID = string.Empty;
        

        #endregion

        #region Constructor

        public FrmDm_Item_Barcode_EditDetail() : base()
        {           
            InitializeComponent();
        }

        public FrmDm_Item_Barcode_EditDetail(GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition, string itemid)
            : base(ftsmain, SaveandClose, condition)
        {
            // These fields are set before InitializeComponent and the layout and binding calls,
            // because LoadLayout reads both _ItemID and FlagNew.
            _ItemID = itemid;
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            ((Dm_Item_Barcode)DataObject).ItemID = _ItemID;           
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }

        #endregion

        #region Dispose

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

        #endregion
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txtMa = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.chkuses = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txten = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmbBarcodeType = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboFISA_Barcode = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboFISA_Item = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(700, 28);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtMa);
            this.palMain.Controls.Add(this.txten);
            this.palMain.Controls.Add(this.cboFISA_Item);
            this.palMain.Controls.Add(this.cboFISA_Barcode);
            this.palMain.Controls.Add(this.cmbBarcodeType);
            this.palMain.Controls.Add(this.chkuses);
            this.palMain.Location = new System.Drawing.Point(0, 137);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(700, 297);
            this.palMain.TabIndex = 62;
            // 
            // txtMa
            // 
            this.txtMa.BackColor = System.Drawing.Color.Transparent;
            this.txtMa.HelpText = "";
            this.txtMa.IsChanged = false;
            this.txtMa.LabelLength = 120;
            this.txtMa.LabelText = "Mã (*)";
            this.txtMa.Location = new System.Drawing.Point(12, 10);
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(456, 22);
            this.txtMa.TabIndex = 963;
            this.txtMa.Text = "Mã (*)";
            this.txtMa.TextIDLength = 132;
            this.txtMa.TextNameLength = 252;
            this.txtMa.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtMa_Lookup);
            this.txtMa.Leave += new System.EventHandler(this.txtMa_Leave);
            // 
            // chkuses
            // 
            this.chkuses.BackColor = System.Drawing.Color.Transparent;
            this.chkuses.HelpText = "";
            this.chkuses.LabelText = "Sử dụng";
            this.chkuses.Location = new System.Drawing.Point(5, 30);
            this.chkuses.Name = "chkuses";
            this.chkuses.Size = new System.Drawing.Size(64, 28);
            this.chkuses.TabIndex = 961;
            this.chkuses.Text = "Sử dụng";
            // 
            // txten
            // 
            this.txten.BackColor = System.Drawing.Color.Transparent;
            this.txten.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txten.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txten.HelpText = "";
            this.txten.LabelLength = 120;
            this.txten.LabelText = "Diễn giải";
            this.txten.Location = new System.Drawing.Point(12, 58);
            this.txten.Name = "txten";
            this.txten.Size = new System.Drawing.Size(456, 22);
            this.txten.TabIndex = 965;
            this.txten.Text = "Diễn giải";
            // 
            // cmbBarcodeType
            // 
            this.cmbBarcodeType.BackColor = System.Drawing.Color.Transparent;
            this.cmbBarcodeType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbBarcodeType.HelpText = "";
            this.cmbBarcodeType.IsChanged = false;
            this.cmbBarcodeType.LabelLength = 120;
            this.cmbBarcodeType.LabelText = "Loại barcode";
            this.cmbBarcodeType.Location = new System.Drawing.Point(12, 87);
            this.cmbBarcodeType.Name = "cmbBarcodeType";
            this.cmbBarcodeType.Size = new System.Drawing.Size(456, 22);
            this.cmbBarcodeType.TabIndex = 967;
            this.cmbBarcodeType.Text = "Loại barcode";
            // 
            // cboFISA_Barcode
            // 
            this.cboFISA_Barcode.BackColor = System.Drawing.Color.Transparent;
            this.cboFISA_Barcode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboFISA_Barcode.HelpText = "";
            this.cboFISA_Barcode.IsChanged = false;
            this.cboFISA_Barcode.LabelLength = 120;
            this.cboFISA_Barcode.LabelText = "Barcode";
            this.cboFISA_Barcode.Location = new System.Drawing.Point(12, 144);
            this.cboFISA_Barcode.Name = "cboFISA_Barcode";
            this.cboFISA_Barcode.Size = new System.Drawing.Size(456, 22);
            this.cboFISA_Barcode.TabIndex = 969;
            this.cboFISA_Barcode.Text = "Barcode";
            this.cboFISA_Barcode.Visible = true;
            // 
            // cboFISA_Item
            // 
            this.cboFISA_Item.BackColor = System.Drawing.Color.Transparent;
            this.cboFISA_Item.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboFISA_Item.HelpText = "";
            this.cboFISA_Item.IsChanged = false;
            this.cboFISA_Item.LabelLength = 120;
            this.cboFISA_Item.LabelText = "Hàng hóa";
            this.cboFISA_Item.Location = new System.Drawing.Point(12, 116);
            this.cboFISA_Item.Name = "cboFISA_Item";
            this.cboFISA_Item.Size = new System.Drawing.Size(456, 22);
            this.cboFISA_Item.TabIndex = 968;
            this.cboFISA_Item.Text = "Hàng hóa";
            this.cboFISA_Item.Visible = true;
            // 
            // FrmDm_Item_Barcode_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(700, 434);
            this.Name = "FrmDm_Item_Barcode_EditDetail";
            this.Text = "FrmDm_Item_Barcode_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Standard functions


        // Binding Controls
        public override void BinControls()
        {
            // Each control is bound to a column of the data object's table by building the data
            // member as "TableName.Column". txten and cboFISA_Barcode are both bound to
            // BarcodeName, so they show the same value.
            this.txtMa.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Barcode");
            System.Windows.Forms.Binding BindingControl2 = this.txten.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".BarcodeName");
            System.Windows.Forms.Binding BindingControl5 = this.chkuses.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IsSelect");
            System.Windows.Forms.Binding BindingControl0 = this.cmbBarcodeType.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".BarcodeType");
            System.Windows.Forms.Binding BindingControl1 = this.cboFISA_Barcode.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".BarcodeName");
            System.Windows.Forms.Binding BindingControl00 = this.cboFISA_Item.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ItemID");
        }
        // Load Data
        public override void LoadData()
        {
            // A new Dm_Item_Barcode is created with the FlagNew flag as it stands when this method
            // runs.
            DataObject = new Dm_Item_Barcode(GARRERIAMain, FlagNew);
        }

        // Set control
        public override void SetControls()
        {
            // txtMa is tied to the Barcode column and the new-record flag. The maximum lengths of
            // txtMa and txten come from the field info of their columns.
            this.txtMa.Set(GARRERIAMain, DataObject.DataSet, "Barcode", FlagNew);
            txtMa.SetTextLength(DataObject.GetFieldInfo("Barcode"));
            txten.SetTextLength(DataObject.GetFieldInfo("BarcodeName"));
            FocusControl = txtMa;            
            // The barcode-type choices are loaded through BarcodeType.GetBarcodeTypeList.
            this.cmbBarcodeType.Set(BarcodeType.GetBarcodeTypeList(GARRERIAMain));
        }

        public override void LayoutItems()
        {
            // Flow layout settings for panelmain: a 25-pixel top margin, 3-pixel vertical and
            // 5-pixel horizontal gaps, automatic layout and height, and centred alignment.
            FlowLayout flowLayout = new FlowLayout();
            flowLayout.ContainerControl = this.panelmain;
            flowLayout.TopMargin = 25;
            flowLayout.BottomMargin = 0;
            flowLayout.HorzNearMargin = 2;
            flowLayout.VGap = 3;
            flowLayout.HGap = 5;
            flowLayout.AutoLayout = true;
            flowLayout.AutoHeight = true;
            flowLayout.Alignment = FlowAlignment.Center;
        }

        // Load and arrange layout
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The save-and-new toolbar button is shown only when a new record is being created.
            if (FlagNew)
            {
                this.toolbar.SaveNewVisible = BarItemVisibility.Always;
            }
            else
            {
                this.toolbar.SaveNewVisible = BarItemVisibility.Never;
            }
            // When the form is opened for a given item, the save action, the code and barcode-type
            // fields, and the refresh, Excel import and help buttons are hidden.
            if (!string.IsNullOrEmpty(_ItemID))
            {
                IsShowSave = false;
                txtMa.Visible = false;
                cmbBarcodeType.Visible = false;
                ToolBar.RefreshVisible = BarItemVisibility.Never;
                ToolBar.ImportExcelVisible = BarItemVisibility.Never;
                ToolBar.HelpVisible = BarItemVisibility.Never;
            }
            else
            {
                this.txtMa.Visible = true;
            }
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
        }

        // Load dictionary form list 
        public override Type GetFrmDicList(String tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        // Load dictionary form edit
        public override Type GetFrmDicEditDetail(String tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion        

        #region Control Events

        private void txtMa_Lookup(object sender, EventArgs e)
        {
            // The lookup request from txtMa is passed to the control's own ProcessLookup.
            txtMa.ProcessLookup();
        }

        private void txtMa_Leave(object sender, EventArgs e)
        {
            // When focus leaves txtMa, the control's ProcessMa handles the entered code.
            txtMa.ProcessMa();
        }
        #endregion
    }
}
