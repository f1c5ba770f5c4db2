/*
 * Edit form for a single Dm_Task record. The constructor stores the mode (new or existing), the
 * parent list form and the record id. It then builds the controls and runs the layout, binding and
 * control setup. Finally it either starts a new record or loads the existing one by id. Each
 * control is bound to a column of the DataObject's table in its DataSet, so edits go into that
 * DataSet. Add or edit permission decides whether the code box is enabled and whether the
 * save-and-new button is shown.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.EVALUATION;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Tools;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.EVALUATION
{
    public class FrmDm_Task_EditDetail : FrmDataEditDetail
    {
        #region Field
        /// <summary>
        /// Refers to the same object as DataObject, cast to Dm_Task; it is assigned in LoadData.
        /// </summary>
        public Dm_Task mDm_Task;
        #endregion

        #region Private        
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIATextCom ftstxtMaDanhGia;
        private GARRERIA.Base.Controls.GARRERIATextCom ftstxtTenDanhGia;
        private GARRERIA.Base.Controls.GARRERIADateCom fstxtDenNgay;
        private GARRERIA.Base.Controls.GARRERIAPercentCom fstxtTyTrong;
        private GARRERIA.Base.Controls.GARRERIAMemoCom fstxtMemoCom;
        private GARRERIA.Base.Controls.GARRERIAComboCom fsLoaiDanhGia;
        #endregion

        #region Contructor
        public FrmDm_Task_EditDetail()
        {
            InitializeComponent();
        }

        public FrmDm_Task_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            :
            base(ftsmain, SaveandClose, condition)
        {
            // The mode, parent and id are stored before any setup runs, so the setup calls that
            // follow can read them.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();

            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();

            // Save-and-new is shown only when the user holds the add permission.
            this.toolbar.SaveNewVisible = FunctionsInForms.CheckPermissionForButton(pPermissionValue.ThemMoi, false) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;

            if (FlagNew)
            {
                NewRecord();                
            }
            else
            {
                // An existing record is loaded into DataObject by IdValue, and the bound controls
                // then display it.
                this.DataObject.LoadDataByID(IdValue);
                                
            }
        }
        #endregion
                
        #region Loaddata, BinControls, SetControls
        public override void LoadData()
        {
            // The second constructor argument comes from Inits.HasVisit for the current user id.
            this.DataObject = new Dm_Task(GARRERIAMain, Inits.HasVisit(GARRERIAMain.UserId));
            this.mDm_Task = (GARRERIA.HRMBusiness.EVALUATION.Dm_Task)this.DataObject;           
        }

        public override void BinControls()
        {
            // BinControls needs DataObject already set, because it reads DataObject.DataSet and
            // DataObject.TableName. Each data member is the table name plus a column name; for a
            // table named T, this line gives "T.MaDanhGia". fstxtTyTrong gets no binding.
            System.Windows.Forms.Binding MaDanhGia = ftstxtMaDanhGia.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".MaDanhGia");
            System.Windows.Forms.Binding TenDanhGia = ftstxtTenDanhGia.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".TenDanhGia");
            System.Windows.Forms.Binding Loaidanhgia = fsLoaiDanhGia.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".LoaiDanhGia");
            System.Windows.Forms.Binding NoiDung = fstxtMemoCom.Memo.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".NoiDung");
            System.Windows.Forms.Binding DenNgay = fstxtDenNgay.DateTime.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".DenNgay");
        }

        public override void SetControls()
        {
            FocusControl = ftstxtMaDanhGia;
            // The combo is filled from the pLoaiDanhGia list, with MaCode as the value and TenCode
            // as the shown text. The add permission is passed along as well.
            fsLoaiDanhGia.Set(this.GARRERIAMain, "pLoaiDanhGia", DataObject.DataSet, "MaCode", "TenCode", (GARRERIA.Base.Controls.ComboComType)pCombo.CUSTOMERCOM, FunctionsInForms.CheckPermissionForButton(pPermissionValue.ThemMoi, false));
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // A new record is checked against the add permission, and an existing one against the
            // edit permission. The result sets both the code box and the save-and-new button.
            if (FlagNew == true)
            {
                this.ftstxtMaDanhGia.Enabled = FunctionsInForms.CheckPermissionForButton(pPermissionValue.ThemMoi, false);
                this.toolbar.SaveNewVisible = FunctionsInForms.CheckPermissionForButton(pPermissionValue.ThemMoi, false) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                this.ftstxtMaDanhGia.Enabled = FunctionsInForms.CheckPermissionForButton(pPermissionValue.SuaThongTin, false);
                this.toolbar.SaveNewVisible = FunctionsInForms.CheckPermissionForButton(pPermissionValue.SuaThongTin, false) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }
        #endregion

        #region Events
        public override void UpdateInfo()
        {
            base.UpdateInfo();
        }

        /// <summary>
        /// Maps a table name to the matching HRM dictionary edit form type.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Maps a table name to the matching shared dictionary list form type.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        #endregion

        #region Dispose

        /// <summary>
        /// The designer components are released before the base form is disposed.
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

        #endregion

        /// <summary>
        /// Creates the six controls and adds them to palMain. fstxtTyTrong is placed at the panel's
        /// origin.
        /// </summary>
        private void InitializeComponent()
        {
            this.ftstxtMaDanhGia = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ftstxtTenDanhGia = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.fstxtDenNgay = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.fstxtTyTrong = new GARRERIA.Base.Controls.GARRERIAPercentCom();
            this.fstxtMemoCom = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.fsLoaiDanhGia = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(632, 48);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.fsLoaiDanhGia);
            this.palMain.Controls.Add(this.fstxtMemoCom);
            this.palMain.Controls.Add(this.fstxtTyTrong);
            this.palMain.Controls.Add(this.fstxtDenNgay);
            this.palMain.Controls.Add(this.ftstxtTenDanhGia);
            this.palMain.Controls.Add(this.ftstxtMaDanhGia);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(628, 424);
            // 
            // ftstxtMaDanhGia
            // 
            this.ftstxtMaDanhGia.BackColor = System.Drawing.Color.Transparent;
            this.ftstxtMaDanhGia.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ftstxtMaDanhGia.HelpText = "";
            this.ftstxtMaDanhGia.LabelText = "Mã đánh giá";
            this.ftstxtMaDanhGia.Location = new System.Drawing.Point(168, 40);
            this.ftstxtMaDanhGia.Name = "ftstxtMaDanhGia";
            this.ftstxtMaDanhGia.Size = new System.Drawing.Size(250, 20);
            this.ftstxtMaDanhGia.TabIndex = 0;
            this.ftstxtMaDanhGia.Text = "Mã đánh giá";
            // 
            // ftstxtTenDanhGia
            // 
            this.ftstxtTenDanhGia.BackColor = System.Drawing.Color.Transparent;
            this.ftstxtTenDanhGia.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ftstxtTenDanhGia.HelpText = "";
            this.ftstxtTenDanhGia.LabelText = "Tên đánh giá";
            this.ftstxtTenDanhGia.Location = new System.Drawing.Point(168, 64);
            this.ftstxtTenDanhGia.Name = "ftstxtTenDanhGia";
            this.ftstxtTenDanhGia.Size = new System.Drawing.Size(376, 20);
            this.ftstxtTenDanhGia.TabIndex = 1;
            this.ftstxtTenDanhGia.Text = "Tên đánh giá";
            // 
            // fstxtDenNgay
            // 
            this.fstxtDenNgay.BackColor = System.Drawing.Color.Transparent;
            this.fstxtDenNgay.HelpText = "";
            this.fstxtDenNgay.IsChanged = false;
            this.fstxtDenNgay.LabelText = "Đến ngày";
            this.fstxtDenNgay.Location = new System.Drawing.Point(264, 112);
            this.fstxtDenNgay.Name = "fstxtDenNgay";
            this.fstxtDenNgay.Size = new System.Drawing.Size(128, 20);
            this.fstxtDenNgay.TabIndex = 2;
            this.fstxtDenNgay.Text = "Đến ngày";
            // 
            // fstxtTyTrong
            // 
            this.fstxtTyTrong.BackColor = System.Drawing.Color.Transparent;
            this.fstxtTyTrong.HelpText = "";
            this.fstxtTyTrong.LabelLength = 120;
            this.fstxtTyTrong.LabelText = "Đến Ngày";
            this.fstxtTyTrong.Location = new System.Drawing.Point(0, 0);
            this.fstxtTyTrong.Name = "fstxtTyTrong";
            this.fstxtTyTrong.Size = new System.Drawing.Size(262, 20);
            this.fstxtTyTrong.TabIndex = 3;
            this.fstxtTyTrong.Text = "Đến Ngày";
            // 
            // fstxtMemoCom
            // 
            this.fstxtMemoCom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.fstxtMemoCom.HelpText = "";
            this.fstxtMemoCom.LabelText = "Nội dung";
            this.fstxtMemoCom.Location = new System.Drawing.Point(168, 152);
            this.fstxtMemoCom.Name = "fstxtMemoCom";
            this.fstxtMemoCom.Size = new System.Drawing.Size(288, 248);
            this.fstxtMemoCom.TabIndex = 4;
            this.fstxtMemoCom.Text = "Nội dung";
            // 
            // fsLoaiDanhGia
            // 
            this.fsLoaiDanhGia.BackColor = System.Drawing.Color.Transparent;
            this.fsLoaiDanhGia.HelpText = "";
            this.fsLoaiDanhGia.IsChanged = false;
            this.fsLoaiDanhGia.LabelText = "Loại đánh giá";
            this.fsLoaiDanhGia.Location = new System.Drawing.Point(168, 88);
            this.fsLoaiDanhGia.Name = "fsLoaiDanhGia";
            this.fsLoaiDanhGia.Size = new System.Drawing.Size(376, 20);
            this.fsLoaiDanhGia.TabIndex = 5;
            this.fsLoaiDanhGia.Text = "Loại đánh giá";
            // 
            // FrmDm_Task_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(0F, 0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(628, 472);
            this.Name = "FrmDm_Task_EditDetail";
            this.Text = "FrmDm_Task_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
