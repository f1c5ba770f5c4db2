/*
 * Edit form for one item-criteria record. The constructor builds the designer controls, binds each
 * one to a column of the DataObject's table, and then either starts a new record or loads the
 * record identified by the passed id. New-versus-existing mode, held in FlagNew, decides whether
 * the code field can be edited and whether the save-and-new toolbar button shows. Form types for
 * dictionary tables come from two shared lookup resolvers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmDm_Item_Criteria_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private GARRERIATextCom txtCode;
        private GARRERIAMemoCom txtRemarks;
        private GARRERIATextCom txtName;
        private GARRERIACheckCom chkInactive;
        private GARRERIATextCom  txtCodeP;
        private GARRERIAMemoCom  txtDesE;
        private GARRERIAMemoCom  txtDesL;
        private GARRERIAMemoCom  txtCloseCheck;
        private GARRERIANumericCom  txtOrder;
        private GARRERIACheckCom  chkIsEmpty;
        
        public FrmDm_Item_Criteria_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FlagNew, FrmParent and IdValue are assigned before the layout and binding steps, so
        /// those steps already see the chosen mode. InitializeComponent must run before
        /// BinControls, because binding reads the control fields it creates.
        /// </summary>
        public FrmDm_Item_Criteria_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
            // Binding happens first so that the blank new row, or the row loaded by IdValue, shows
            // in the controls as soon as it lands in DataObject.DataSet.
            if (FlagNew) NewRecord(); else DataObject.LoadDataByID(IdValue);
            // Puts the caret in the code box so typing starts there.
            txtCode.Textbox.Select();
        }

        /// <summary>
        /// Binds each control's EditValue to a column path of the form TableName plus ".column",
        /// for example txtCode to ".code" and txtOrder to ".order_no". The column names must exist
        /// in DataObject's table.
        /// </summary>
        public override void BinControls()
        {
            Binding bp = txtCode.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".code");
            Binding bz = txtName.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".name");
            Binding cj = txtCodeP.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".code_p");
            Binding ct = txtRemarks.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".remarks");
            Binding dd = txtDesL.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".des_l");
            Binding dn = txtDesE.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".des_e");
            Binding dx = txtCloseCheck.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".close_check");
            Binding eh = chkInactive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".inactive");
            Binding er = chkIsEmpty.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".is_empty");
            Binding fb = txtOrder.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".order_no");
        }
        
        public override void LoadData()
        {
            // Builds the business object for this table from the main instance. The data set and
            // table name that BinControls reads come from this object.
            DataObject = new Dm_Item_Criteria(GARRERIAMain, true);
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Save-and-new is hidden while a new record is being created and shown when an
            // existing one is edited.
            if (FlagNew)
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            else
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
        }
        
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The code can only be typed while creating a record. For an existing record it is
            // shown but locked.
            if (!FlagNew) 
                txtCode.Enabled = false;
            else
                txtCode.Enabled = true;
        }

        /// <summary>
        /// Form type for listing a dictionary table comes from the shared resolver, while the
        /// edit-detail type below comes from the HRM resolver.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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

        /// <summary>
        /// Lays out ten bound controls in two columns inside palMain.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkInactive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtCodeP = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtRemarks = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtDesE = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtDesL = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtCloseCheck = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtOrder = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.chkIsEmpty = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(684, 57);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.chkIsEmpty);
            this.palMain.Controls.Add(this.txtOrder);
            this.palMain.Controls.Add(this.txtCloseCheck);
            this.palMain.Controls.Add(this.txtDesE);
            this.palMain.Controls.Add(this.txtDesL);
            this.palMain.Controls.Add(this.txtRemarks);
            this.palMain.Controls.Add(this.txtCodeP);
            this.palMain.Controls.Add(this.chkInactive);
            this.palMain.Controls.Add(this.txtName);
            this.palMain.Controls.Add(this.txtCode);
            this.palMain.Size = new System.Drawing.Size(684, 310);
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCode.HelpText = "";
            this.txtCode.LabelText = "butonCodehere";
            this.txtCode.Location = new System.Drawing.Point(12, 12);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(324, 24);
            this.txtCode.TabIndex = 100;
            this.txtCode.TabStop = false;
            this.txtCode.Text = "butonCodehere";
            // 
            // txtName
            // 
            this.txtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtName.HelpText = "";
            this.txtName.LabelText = "butonNamehere";
            this.txtName.Location = new System.Drawing.Point(12, 42);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(324, 24);
            this.txtName.TabIndex = 101;
            this.txtName.TabStop = false;
            this.txtName.Text = "butonNamehere";
            // 
            // chkInactive
            // 
            this.chkInactive.HelpText = "";
            this.chkInactive.LabelLenght = 201;
            this.chkInactive.LabelText = "butonInactivehere";
            this.chkInactive.Location = new System.Drawing.Point(12, 136);
            this.chkInactive.Name = "chkInactive";
            this.chkInactive.Size = new System.Drawing.Size(324, 21);
            this.chkInactive.TabIndex = 107;
            this.chkInactive.TabStop = false;
            this.chkInactive.Text = "butonInactivehere";
            // 
            // txtCodeP
            // 
            this.txtCodeP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodeP.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCodeP.HelpText = "";
            this.txtCodeP.LabelText = "Mã tiêu chí cha";
            this.txtCodeP.Location = new System.Drawing.Point(12, 72);
            this.txtCodeP.Name = "txtCodeP";
            this.txtCodeP.Size = new System.Drawing.Size(324, 24);
            this.txtCodeP.TabIndex = 102;
            this.txtCodeP.TabStop = false;
            this.txtCodeP.Text = "Mã tiêu chí cha";
            // 
            // txtRemarks
            // 
            this.txtRemarks.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRemarks.HelpText = "";
            this.txtRemarks.LabelText = "Ghi chú";
            this.txtRemarks.Location = new System.Drawing.Point(348, 16);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(324, 46);
            this.txtRemarks.TabIndex = 108;
            this.txtRemarks.TabStop = false;
            this.txtRemarks.Text = "Ghi chú";
            // 
            // txtDesE
            // 
            this.txtDesE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDesE.HelpText = "";
            this.txtDesE.LabelText = "txtDesE";
            this.txtDesE.Location = new System.Drawing.Point(12, 217);
            this.txtDesE.Name = "txtDesE";
            this.txtDesE.Size = new System.Drawing.Size(324, 64);
            this.txtDesE.TabIndex = 104;
            this.txtDesE.TabStop = false;
            this.txtDesE.Text = "txtDesE";
            // 
            // txtDesL
            // 
            this.txtDesL.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDesL.HelpText = "";
            this.txtDesL.LabelText = "txtDesL";
            this.txtDesL.Location = new System.Drawing.Point(348, 87);
            this.txtDesL.Name = "txtDesL";
            this.txtDesL.Size = new System.Drawing.Size(324, 64);
            this.txtDesL.TabIndex = 103;
            this.txtDesL.TabStop = false;
            this.txtDesL.Text = "txtDesL";
            // 
            // txtCloseCheck
            // 
            this.txtCloseCheck.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCloseCheck.HelpText = "";
            this.txtCloseCheck.LabelText = "IF_SUM()";
            this.txtCloseCheck.Location = new System.Drawing.Point(348, 157);
            this.txtCloseCheck.Name = "txtCloseCheck";
            this.txtCloseCheck.Size = new System.Drawing.Size(324, 73);
            this.txtCloseCheck.TabIndex = 106;
            this.txtCloseCheck.TabStop = false;
            this.txtCloseCheck.Text = "IF_SUM()";
            // 
            // txtOrder
            // 
            this.txtOrder.HelpText = "";
            this.txtOrder.IsChanged = false;
            this.txtOrder.LabelText = "Số thứ tự hiển thị";
            this.txtOrder.Location = new System.Drawing.Point(12, 294);
            this.txtOrder.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtOrder.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtOrder.Name = "txtOrder";
            this.txtOrder.Size = new System.Drawing.Size(324, 24);
            this.txtOrder.TabIndex = 109;
            this.txtOrder.Text = "Số thứ tự hiển thị";
            // 
            // chkIsEmpty
            // 
            this.chkIsEmpty.HelpText = "";
            this.chkIsEmpty.LabelLenght = 144;
            this.chkIsEmpty.LabelText = "Tiêu chí rỗng";
            this.chkIsEmpty.Location = new System.Drawing.Point(348, 239);
            this.chkIsEmpty.Name = "chkIsEmpty";
            this.chkIsEmpty.Size = new System.Drawing.Size(324, 21);
            this.chkIsEmpty.TabIndex = 110;
            this.chkIsEmpty.TabStop = false;
            this.chkIsEmpty.Text = "Tiêu chí rỗng";
            // 
            // FrmDm_Item_Criteria_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 367);
            this.Name = "FrmDm_Item_Criteria_EditDetail";
            this.Text = "FrmDm_Item_Criteria_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
