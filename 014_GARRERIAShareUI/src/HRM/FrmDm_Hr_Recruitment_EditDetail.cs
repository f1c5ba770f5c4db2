/*
 * A Windows Forms dialog for editing one recruitment record. The constructor records whether the
 * record is new, which list form opened it and the record id. It then builds the controls, applies
 * the layout, binds each input to a column of the data object's table and sets input rules.
 * Finally it either starts a new record or loads the existing one by id. Because inputs are
 * data-bound, edits go into the DataSet held by DataObject rather than into separate fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Hr_Recruitment_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIATextCom txtMa;
        private GARRERIA.Base.Controls.GARRERIATextCom txtTen;
        private GARRERIA.Base.Controls.GARRERIANumericCom nudCTD;
        private GARRERIA.Base.Controls.GARRERIADateCom dtpNgayThayDoi;
        private GARRERIA.Base.Controls.GARRERIADateCom dtpNgaythang;
        private GARRERIA.Base.Controls.GARRERIANumericCom nudSLTD;
        private GARRERIA.Base.Controls.GARRERIATextCom txtDienGiai;

        public FrmDm_Hr_Recruitment_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FlagNew, FrmParent and IdValue are assigned before the layout and binding steps, so
        /// those steps can read them. BinControls and SetControls use DataObject, so it must
        /// already exist when they run.
        /// </summary>
        public FrmDm_Hr_Recruitment_EditDetail(GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm,
                bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            this.LayoutItems();
            BinControls();
            SetControls();

            // A new record starts empty; otherwise the row with IdValue is loaded into the bound
            // DataSet.
            if (FlagNew) NewRecord();
            else DataObject.LoadDataByID(IdValue);
        }

        #region BinControls

        /// <summary>
        /// Each binding ties a control's Text property to a path of the form table name, dot,
        /// column name. For example, with a table named T, txtMa shows and edits T.Ma.
        /// </summary>
        public override void BinControls()
        {

            Binding tbnMa = txtMa.Textbox.DataBindings.Add(GARRERIAConsts.TEXT, DataObject.DataSet, DataObject.TableName + ".Ma");
            Binding tbnTen = txtTen.Textbox.DataBindings.Add(GARRERIAConsts.TEXT, DataObject.DataSet, DataObject.TableName + ".Ten");
            Binding tbnNgaythang = dtpNgaythang.DateTime.DataBindings.Add(GARRERIAConsts.TEXT, DataObject.DataSet, DataObject.TableName + ".Ngaythang");
            Binding tbnNgayThayDoi = dtpNgayThayDoi.DateTime.DataBindings.Add(GARRERIAConsts.TEXT, DataObject.DataSet, DataObject.TableName + ".NgayThayDoi");
            // This numeric box is bound to the column TD, not a column named SLTD.
            Binding tbnSLTD = nudSLTD.NumericTextBox.DataBindings.Add(GARRERIAConsts.TEXT, DataObject.DataSet, DataObject.TableName + ".TD");
            Binding tbnSLCTD = nudCTD.NumericTextBox.DataBindings.Add(GARRERIAConsts.TEXT, DataObject.DataSet, DataObject.TableName + ".CTD");
            Binding tbnDienGiai = txtDienGiai.Textbox.DataBindings.Add(GARRERIAConsts.TEXT, DataObject.DataSet, DataObject.TableName + ".DienGiai");
        }

        #endregion

        #region LoadData

        public override void LoadData()
        {
            // The data object created here supplies the DataSet, table name and field info used by
            // the binding and control setup.
            DataObject = new Dm_Hr_Recruitment(GARRERIAMain, true);
        }

        #endregion

        #region SetControls

        public override void SetControls()
        {
            txtMa.SetCase(true);
            // The maximum text length comes from the field info for the matching column, so the
            // limit follows the data definition.
            txtMa.SetTextLength(DataObject.GetFieldInfo("Ma"));
            txtTen.SetTextLength(DataObject.GetFieldInfo("Ten"));

            // Marks txtMa as the control the base form should focus.
            FocusControl = txtMa;
        }

        #endregion

        #region LoadLayout

        /// <summary>
        /// Save-and-new is shown only while creating a record and is hidden when editing an
        /// existing one.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew)
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }
        #endregion

        #region UpdateInfo

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // Both branches enable txtMa, so the code stays editable for new and existing records.
            if (!FlagNew)
            {
                txtMa.Enabled = true;
            }
            else
            {
                txtMa.Enabled = true;
            }
        }

        #endregion

        #region GetFrmDicList

        /// <summary>
        /// Looks up, by table name, the list form type for a related dictionary.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        #endregion

        #region GetFrmDicEditDetail

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the designer's component container when present, then lets the base
                // form release its own resources.
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent

        /// <summary>
        /// The seven inputs are stacked at x=12, 26 pixels apart from y=12 to y=168. Their tab
        /// order runs 0 to 6 from top to bottom, and both numeric boxes accept 0 to 999999999.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtMa = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTen = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.nudCTD = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.nudSLTD = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.dtpNgaythang = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dtpNgayThayDoi = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtDienGiai = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(454, 28);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.dtpNgayThayDoi);
            this.palMain.Controls.Add(this.dtpNgaythang);
            this.palMain.Controls.Add(this.nudSLTD);
            this.palMain.Controls.Add(this.nudCTD);
            this.palMain.Controls.Add(this.txtMa);
            this.palMain.Controls.Add(this.txtDienGiai);
            this.palMain.Controls.Add(this.txtTen);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(454, 200);
            // 
            // txtMa
            // 
            this.txtMa.BackColor = System.Drawing.Color.Transparent;
            this.txtMa.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMa.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtMa.HelpText = "";
            this.txtMa.LabelText = "Mã";
            this.txtMa.Location = new System.Drawing.Point(12, 12);
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(430, 20);
            this.txtMa.TabIndex = 0;
            this.txtMa.Text = "Mã";
            // 
            // txtTen
            // 
            this.txtTen.BackColor = System.Drawing.Color.Transparent;
            this.txtTen.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTen.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTen.HelpText = "";
            this.txtTen.LabelText = "Tên";
            this.txtTen.Location = new System.Drawing.Point(12, 38);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(430, 20);
            this.txtTen.TabIndex = 1;
            this.txtTen.Text = "Tên";
            // 
            // nudCTD
            // 
            this.nudCTD.BackColor = System.Drawing.Color.Transparent;
            this.nudCTD.HelpText = "";
            this.nudCTD.IsChanged = false;
            this.nudCTD.LabelText = "SL cần tuyển dụng";
            this.nudCTD.Location = new System.Drawing.Point(12, 142);
            this.nudCTD.Max = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudCTD.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudCTD.Name = "nudCTD";
            this.nudCTD.Size = new System.Drawing.Size(430, 20);
            this.nudCTD.TabIndex = 5;
            this.nudCTD.Text = "SL cần tuyển dụng";
            // 
            // nudSLTD
            // 
            this.nudSLTD.BackColor = System.Drawing.Color.Transparent;
            this.nudSLTD.HelpText = "";
            this.nudSLTD.IsChanged = false;
            this.nudSLTD.LabelText = "SL tuyển dụng";
            this.nudSLTD.Location = new System.Drawing.Point(12, 116);
            this.nudSLTD.Max = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudSLTD.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudSLTD.Name = "nudSLTD";
            this.nudSLTD.Size = new System.Drawing.Size(430, 20);
            this.nudSLTD.TabIndex = 4;
            this.nudSLTD.Text = "SL tuyển dụng";
            // 
            // dtpNgaythang
            // 
            this.dtpNgaythang.BackColor = System.Drawing.Color.Transparent;
            this.dtpNgaythang.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpNgaythang.HelpText = "";
            this.dtpNgaythang.IsChanged = false;
            this.dtpNgaythang.LabelText = "Ngày tháng";
            this.dtpNgaythang.Location = new System.Drawing.Point(12, 64);
            this.dtpNgaythang.Name = "dtpNgaythang";
            this.dtpNgaythang.Size = new System.Drawing.Size(430, 20);
            this.dtpNgaythang.TabIndex = 2;
            this.dtpNgaythang.Text = "Ngày tháng";
            // 
            // dtpNgayThayDoi
            // 
            this.dtpNgayThayDoi.BackColor = System.Drawing.Color.Transparent;
            this.dtpNgayThayDoi.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpNgayThayDoi.HelpText = "";
            this.dtpNgayThayDoi.IsChanged = false;
            this.dtpNgayThayDoi.LabelText = "Ngày thay đổi";
            this.dtpNgayThayDoi.Location = new System.Drawing.Point(12, 90);
            this.dtpNgayThayDoi.Name = "dtpNgayThayDoi";
            this.dtpNgayThayDoi.Size = new System.Drawing.Size(430, 20);
            this.dtpNgayThayDoi.TabIndex = 3;
            this.dtpNgayThayDoi.Text = "Ngày thay đổi";
            // 
            // txtDienGiai
            // 
            this.txtDienGiai.BackColor = System.Drawing.Color.Transparent;
            this.txtDienGiai.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDienGiai.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDienGiai.HelpText = "";
            this.txtDienGiai.LabelText = "Diễn giải";
            this.txtDienGiai.Location = new System.Drawing.Point(12, 168);
            this.txtDienGiai.Name = "txtDienGiai";
            this.txtDienGiai.Size = new System.Drawing.Size(430, 20);
            this.txtDienGiai.TabIndex = 6;
            this.txtDienGiai.Text = "Diễn giải";
            // 
            // FrmDm_Hr_Recruitment_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 228);
            this.Name = "FrmDm_Hr_Recruitment_EditDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tuyển dụng";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
