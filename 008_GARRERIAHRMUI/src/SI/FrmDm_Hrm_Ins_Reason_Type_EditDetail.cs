/*
 * Edit form for a single insurance reason type record. The constructor stores the new/edit flag,
 * parent list form and record id, builds the controls, then runs LoadLayout, BinControls and
 * SetControls. Only after that does it either start a blank record or load the existing one. Four
 * controls are bound to columns of the DataObject's table, so values loaded into or typed over
 * that DataSet show up on both sides without manual copying.
 */
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.SI;
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace GARRERIA.HRMUI.SI
{
    public class FrmDm_Hrm_Ins_Reason_Type_EditDetail : FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIATextCom tCode;
        private GARRERIA.Base.Controls.GARRERIATextCom tName;
        private GARRERIA.Base.Controls.GARRERIACheckCom cActive;
        private GARRERIA.Base.Controls.GARRERIAComboCom cTran_Type_Id;
        public FrmDm_Hrm_Ins_Reason_Type_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FlagNew is set before LoadLayout because LoadLayout reads it to pick toolbar buttons.
        /// Bindings are attached before NewRecord or LoadDataByID, so the row those calls fill is
        /// what the controls display.
        /// </summary>
        public FrmDm_Hrm_Ins_Reason_Type_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();
            LoadLayout(ftsmain);
            BinControls();
            SetControls();
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                this.DataObject.LoadDataByID(this.IdValue);
            }
        }

        public override void BinControls()
        {
            // Each binding joins a control's EditValue to the column path TableName plus field
            // name. BinControls and SetControls both read this.DataObject, so it must already
            // exist when the constructor calls them.
            tCode.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Txt_Code");
            tName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Txt_Name");
            cTran_Type_Id.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Int_Tran_Type_Id");
            cActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Bit_Active");

        }


        public override void LoadData()
        {
            this.DataObject = new Dm_Hrm_Ins_Reason_Type(this.GARRERIAMain, true);
        }


        public override void SetControls()
        {
            tCode.SetCase(true);
            // The maximum input length comes from the Txt_Code field metadata rather than a fixed
            // number.
            tCode.SetTextLength(this.DataObject.GetFieldInfo("Txt_Code"));
            // The combo's list comes from Si_Tran_Type.GetTranTypeList. The chosen value is
            // written to Int_Tran_Type_Id through the binding above.
            cTran_Type_Id.Set(Si_Tran_Type.GetTranTypeList(GARRERIAMain));
            this.FocusControl = tCode;
        }


        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // New mode hides Save-and-Close and edit mode hides Save-and-New. This runs after
            // base.LoadLayout so it overrides whatever the base set.
            if (this.FlagNew)
            {
                this.toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }


        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // After the base update, the code can be typed only when FlagNew is true; for a loaded
            // record the field is disabled.
            if (!FlagNew)
            {
                this.tCode.Enabled = false;
            }
            else
            {
                this.tCode.Enabled = true;
            }
        }


        /// <summary>
        /// Form types for dictionary lookups are resolved by table name through GetTypeDic.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }


        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }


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
        private void InitializeComponent()
        {
            this.tCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.tName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cTran_Type_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();

            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(344, 31);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.cTran_Type_Id);
            this.palMain.Controls.Add(this.tCode);
            this.palMain.Controls.Add(this.tName);
            this.palMain.Controls.Add(this.cActive);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(328, 114);
            // 
            // tCode
            // 
            this.tCode.BackColor = System.Drawing.Color.Transparent;
            this.tCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tCode.HelpText = "";
            this.tCode.LabelText = "Mã loại lý do bảo hiểm";
            this.tCode.Location = new System.Drawing.Point(8, 9);
            this.tCode.Name = "tCode";
            this.tCode.Size = new System.Drawing.Size(312, 22);
            this.tCode.TabIndex = 0;
            this.tCode.Text = "Mã loại lý do bảo hiểm";
            // 
            // tName
            // 
            this.tName.BackColor = System.Drawing.Color.Transparent;
            this.tName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tName.HelpText = "";
            this.tName.LabelText = "Tên";
            this.tName.Location = new System.Drawing.Point(8, 31);
            this.tName.Name = "tName";
            this.tName.Size = new System.Drawing.Size(312, 22);
            this.tName.TabIndex = 1;
            this.tName.Text = "Tên";
            // 
            // cActive
            // 
            this.cActive.BackColor = System.Drawing.Color.Transparent;
            this.cActive.HelpText = "";
            this.cActive.LabelLenght = 90;
            this.cActive.LabelText = "Có hiệu lực";
            this.cActive.Location = new System.Drawing.Point(8, 77);
            this.cActive.Name = "cActive";
            this.cActive.Size = new System.Drawing.Size(312, 24);
            this.cActive.TabIndex = 3;
            this.cActive.Text = "Có hiệu lực";
            // 
            // cTran_Type_Id
            // 
            this.cTran_Type_Id.BackColor = System.Drawing.Color.Transparent;
            this.cTran_Type_Id.HelpText = "";
            this.cTran_Type_Id.IsChanged = true;
            this.cTran_Type_Id.LabelText = "Hành động";
            this.cTran_Type_Id.Location = new System.Drawing.Point(8, 54);
            this.cTran_Type_Id.Name = "cTran_Type_Id";
            this.cTran_Type_Id.Size = new System.Drawing.Size(312, 22);
            this.cTran_Type_Id.TabIndex = 2;
            this.cTran_Type_Id.Text = "Hành động";


            // 
            // FrmDm_Hrm_Ins_Reason_Type_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(328, 167);
            this.Name = "FrmDm_Hrm_Ins_Reason_Type_EditDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tên màn hình";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
