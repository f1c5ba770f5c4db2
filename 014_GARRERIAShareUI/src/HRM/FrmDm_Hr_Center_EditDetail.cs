/*
 * Edit form for one HR center record, with five text boxes bound to columns of the data object's
 * table. The constructor records whether the record is new, builds the controls, then sets up the
 * layout, bindings and field limits, and only then creates a blank record or loads one by id.
 * Configuration values decide the code box's casing and when it can be edited, and give the flag
 * passed to the data object.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Hr_Center_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components;
        private GARRERIATextCom Fcd_code;
        private GARRERIA.Base.Controls.GARRERIATextCom Fcd_name;
        private GARRERIA.Base.Controls.GARRERIATextCom Ftin;
        private GARRERIA.Base.Controls.GARRERIATextCom Faccount;
        private GARRERIA.Base.Controls.GARRERIATextCom Faddress;

        public FrmDm_Hr_Center_EditDetail()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// FlagNew, FrmParent and IdValue are assigned before anything else because LoadLayout
        /// reads FlagNew to pick the toolbar buttons.
        /// </summary>
        public FrmDm_Hr_Center_EditDetail(GARRERIAMain ftsmain, Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();


            // Bindings and field limits use DataObject, so it must already exist here. The record
            // is created or loaded last, after the bindings exist.
            LoadLayout(ftsmain);
            LayoutItems();
            BinControls();
            SetControls();

            if (this.FlagNew == true)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }

        #region abstract methods

        public override void BinControls()
        {
            // Each box's Text is bound to the column TableName + ".column". The mapping goes by
            // column rather than field name: Faccount is bound to tel and Ftin to contact.
            Binding myBind = this.Fcd_code.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".cd_center");
            Binding myBind1 = this.Fcd_name.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".cd_name");
            Binding newBinding6 = this.Faddress.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".address");
            Binding newBinding4 = this.Faccount.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".tel");
            Binding newBinding5 = this.Ftin.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".contact");
        }

        public override void LoadData()
        {
            // Any nonzero LockCtCompany value passes true to the data object. For example, "1"
            // gives true and "0" gives false.
            DataObject = new Dm_Hr_Center(GARRERIAMain, Convert.ToInt32(GARRERIA.Base.Globals.GetValueConfiguration("LockCtCompany")) != 0 ? true : false);
        }

        public override void SetControls()
        {
            // The casing rule is on when SetFormatCode2 is nonzero. Each length limit comes from
            // the same column the box is bound to.
            this.Fcd_code.SetCase(Convert.ToInt32(GARRERIA.Base.Globals.GetValueConfiguration("SetFormatCode2")) != 0 ? true : false);
            Fcd_code.SetTextLength(this.DataObject.GetFieldInfo("cd_center"));
            Fcd_name.SetTextLength(this.DataObject.GetFieldInfo("cd_name"));
            Faddress.SetTextLength(this.DataObject.GetFieldInfo("address"));
            Faccount.SetTextLength(this.DataObject.GetFieldInfo("tel"));
            Ftin.SetTextLength(this.DataObject.GetFieldInfo("contact"));
            FocusControl = Fcd_code;
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            //Hien thi nut Ghi va Tao moi, chi hien thi An trong nhap moi
            if (FlagNew)
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // After the base update, an existing record's code box is editable only when
            // LockCtCompany is nonzero. A new record's code box is editable only when CtEForm is
            // nonzero.
            if (!FlagNew)
            {
                Fcd_code.Enabled = Convert.ToInt32(Base.Globals.GetValueConfiguration("LockCtCompany")) != 0;
            }
            else
            {
                Fcd_code.Enabled = Convert.ToInt32(Base.Globals.GetValueConfiguration("CtEForm")) != 0;
            }
        }

        /// <summary>
        /// Table-name lookups go to Common.GetTypeDic, which returns the form types.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion

        /// <summary>
        /// The components container is released only on explicit disposal and only when it exists.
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
        /// TabIndex follows vertical position, so Ftin (y 67) comes before Faccount (y 89).
        /// </summary>
        private void InitializeComponent()
        {
            this.Fcd_code = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.Fcd_name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.Faddress = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.Faccount = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.Ftin = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(575, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.Fcd_code);
            this.palMain.Controls.Add(this.Fcd_name);
            this.palMain.Controls.Add(this.Faddress);
            this.palMain.Controls.Add(this.Faccount);
            this.palMain.Controls.Add(this.Ftin);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(575, 120);
            // 
            // Fcd_code
            // 
            this.Fcd_code.BackColor = System.Drawing.Color.Transparent;
            this.Fcd_code.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Fcd_code.HelpText = "";
            this.Fcd_code.LabelText = "Mã:";
            this.Fcd_code.Location = new System.Drawing.Point(24, 1);
            this.Fcd_code.Name = "Fcd_code";
            this.Fcd_code.Size = new System.Drawing.Size(460, 20);
            this.Fcd_code.TabIndex = 0;
            this.Fcd_code.Text = "Mã:";
            // 
            // Fcd_name
            // 
            this.Fcd_name.BackColor = System.Drawing.Color.Transparent;
            this.Fcd_name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Fcd_name.HelpText = "";
            this.Fcd_name.LabelText = "Tên:";
            this.Fcd_name.Location = new System.Drawing.Point(24, 23);
            this.Fcd_name.Name = "Fcd_name";
            this.Fcd_name.Size = new System.Drawing.Size(460, 20);
            this.Fcd_name.TabIndex = 1;
            this.Fcd_name.Text = "Tên:";
            // 
            // Faddress
            // 
            this.Faddress.BackColor = System.Drawing.Color.Transparent;
            this.Faddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Faddress.HelpText = "";
            this.Faddress.LabelText = "Địa chỉ:";
            this.Faddress.Location = new System.Drawing.Point(24, 45);
            this.Faddress.Name = "Faddress";
            this.Faddress.Size = new System.Drawing.Size(460, 20);
            this.Faddress.TabIndex = 2;
            this.Faddress.Text = "Địa chỉ:";
            // 
            // Faccount
            // 
            this.Faccount.BackColor = System.Drawing.Color.Transparent;
            this.Faccount.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Faccount.HelpText = "";
            this.Faccount.LabelText = "Đ.Thoại:";
            this.Faccount.Location = new System.Drawing.Point(24, 89);
            this.Faccount.Name = "Faccount";
            this.Faccount.Size = new System.Drawing.Size(460, 20);
            this.Faccount.TabIndex = 4;
            this.Faccount.Text = "Đ.Thoại:";
            // 
            // Ftin
            // 
            this.Ftin.BackColor = System.Drawing.Color.Transparent;
            this.Ftin.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Ftin.HelpText = "";
            this.Ftin.LabelText = "T.Nhân";
            this.Ftin.Location = new System.Drawing.Point(24, 67);
            this.Ftin.Name = "Ftin";
            this.Ftin.Size = new System.Drawing.Size(460, 20);
            this.Ftin.TabIndex = 3;
            this.Ftin.Text = "T.Nhân";
            // 
            // FrmDm_Hr_Center_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 455);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmDm_Hr_Center_EditDetail";
            this.Text = "Thông tin Khoản mục chi phí";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
