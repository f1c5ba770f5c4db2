/*
 * Shows an add/edit form for one employee level record, with four text boxes for code, name,
 * internal note and remark. The constructor stores the new/existing flag, parent list and record
 * id, builds the controls, binds each box to a column of the business object's table, applies text
 * limits, then starts a blank record or loads the one with the given id. BinControls and
 * SetControls both read DataObject, which LoadData creates as a Dm_Employee_Level.
 */
namespace GARRERIA.ShareUI.HRM
{
    #region << using list >>
    using Base.Classes;
    using Base.Controls;
    using Base.Forms;
    using Base.Systems;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using GARRERIA.ShareBusiness.HR;
    using GARRERIA.ShareUI.Common;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    #endregion

    public class FrmDm_Employee_Level_EditDetail : FrmDataEditDetail
    {
        private IContainer components;

        #region << Form Controls >>
        /// <summary>
        /// Each of these four text controls is bound in BinControls to one column of the
        /// Dm_Employee_Level table.
        /// </summary>
        private GARRERIATextCom txtemplevelcode;
        private GARRERIATextCom txtemplevelname;
        private GARRERIATextCom cremark;
        private GARRERIATextCom cinoteinternal;
        #endregion

        public FrmDm_Employee_Level_EditDetail()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Lấy cấu trúc hiển thị dữ liệu Add/Edit, cần khai báo các control trên form.
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="frm"></param>
        /// <param name="isnew"></param>
        /// <param name="SaveandClose"> </param>
        /// <param name="id"></param>
        /// <param name="condition"> </param>
        public FrmDm_Employee_Level_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // Set these before the calls below, because the LoadLayout(GARRERIAMain) override and
            // the final branch both read FlagNew.
            FlagNew = isnew;
            FrmParent = frm;
            // The id is read only when the form edits an existing record, where it selects the row
            // to load.
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            this.LayoutItems();
            // Binding runs before SetControls and before the record is started or loaded, so the
            // rows that follow are shown through the bindings already in place.
            BinControls();
            SetControls();

            // A new record starts empty; otherwise the row with IdValue is loaded into
            // DataObject's DataSet and appears in the bound boxes.
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }

        #region << Bind Controls >>
        public override void BinControls()
        {
            // The data member is the table name, a dot and the column name, so each binding
            // follows that column of the table inside DataObject.DataSet.
            txtemplevelcode.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Employee_Level.FieldName.emplevelcode);
            txtemplevelname.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Employee_Level.FieldName.emplevelname);
            cinoteinternal.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Employee_Level.FieldName.noteinternal);
            cremark.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Employee_Level.FieldName.remark);
        }
        #endregion

        #region << Load data >>
        public override void LoadData()
        {
            // The bindings and text limits in this form all read the object created here.
            DataObject = new Dm_Employee_Level(GARRERIAMain, true);
        }
        #endregion

        #region << Set Control state >>

        public override void SetControls()
        {
            txtemplevelcode.SetCase(true);
            // Each box's maximum text length is taken from the field info of its own column.
            txtemplevelcode.SetTextLength(DataObject.GetFieldInfo(Dm_Employee_Level.FieldName.emplevelcode));
            txtemplevelname.SetTextLength(DataObject.GetFieldInfo(Dm_Employee_Level.FieldName.emplevelname));
            cinoteinternal.SetTextLength(DataObject.GetFieldInfo(Dm_Employee_Level.FieldName.noteinternal));
            cremark.SetTextLength(DataObject.GetFieldInfo(Dm_Employee_Level.FieldName.remark));
           
            // The code box is named as the control to focus.
            this.FocusControl = txtemplevelcode;
        }

        #endregion

        #region <<  Form Event >>
        /// <summary>
        /// Cài đặt lại Toolbar
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The save-and-new toolbar item is hidden when adding a record and always shown when
            // editing one.
            if (FlagNew)
            {
                toolbar.SaveNewVisible = BarItemVisibility.Never;
            }
            else
            {
                toolbar.SaveNewVisible = BarItemVisibility.Always;
            }
        }
        /// <summary>
        /// Cài đặt trạng thái cho code tự sinh
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The code box can be edited only for a new record; for an existing record it is
            // disabled, so the code stays as loaded.
            if (!FlagNew)
            {
                txtemplevelcode.Enabled = false;
            }
            else
            {
                txtemplevelcode.Enabled = true;
            }
        }

        /// <summary>
        /// Lấy Type của Form List, chưa các mã tự sinh (nếu có)
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            // The list form type is looked up by table name through GetTypeDic.
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Lấy Type của Form Add/Edit, phục vụ mở form mdi
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // The add/edit form type is likewise looked up by table name through GetTypeDic.
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose and only when one was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region " Windows Form Designer generated code "
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        #endregion

        private void InitializeComponent()
        {
            this.txtemplevelcode = new Base.Controls.GARRERIATextCom();
            this.txtemplevelname = new Base.Controls.GARRERIATextCom();
            this.cinoteinternal = new Base.Controls.GARRERIATextCom();
            this.cremark = new Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();

            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(623, 35);

            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.cremark);
            this.palMain.Controls.Add(this.cinoteinternal);
            this.palMain.Controls.Add(this.txtemplevelcode);
            this.palMain.Controls.Add(this.txtemplevelname);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(623, 211);
            // 
            // txtemplevelcode
            // 
            this.txtemplevelcode.BackColor = System.Drawing.Color.Transparent;
            this.txtemplevelcode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtemplevelcode.HelpText = "";
            this.txtemplevelcode.LabelLength = 100;
            this.txtemplevelcode.LabelText = "Mã cấp độ";
            this.txtemplevelcode.Location = new System.Drawing.Point(34, 21);
            this.txtemplevelcode.Name = "txtemplevelcode";
            this.txtemplevelcode.Size = new System.Drawing.Size(291, 25);
            this.txtemplevelcode.TabIndex = 0;
            this.txtemplevelcode.Text = "Mã cấp độ";
            // 
            // txtemplevelname
            // 
            this.txtemplevelname.BackColor = System.Drawing.Color.Transparent;
            this.txtemplevelname.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtemplevelname.HelpText = "";
            this.txtemplevelname.LabelLength = 100;
            this.txtemplevelname.LabelText = "Tên cấp độ";
            this.txtemplevelname.Location = new System.Drawing.Point(34, 52);
            this.txtemplevelname.Name = "txtemplevelname";
            this.txtemplevelname.Size = new System.Drawing.Size(291, 25);
            this.txtemplevelname.TabIndex = 1;
            this.txtemplevelname.Text = "Tên cấp độ";
            // 
            // cinoteinternal
            // 
            this.cinoteinternal.BackColor = System.Drawing.Color.Transparent;
            this.cinoteinternal.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cinoteinternal.HelpText = "";
            this.cinoteinternal.LabelLength = 100;
            this.cinoteinternal.LabelText = "Ghi chú nội bộ";
            this.cinoteinternal.Location = new System.Drawing.Point(34, 83);
            this.cinoteinternal.Name = "cinoteinternal";
            this.cinoteinternal.Size = new System.Drawing.Size(291, 25);
            this.cinoteinternal.TabIndex = 2;
            this.cinoteinternal.Text = "Ghi chú nội bộ";
            // 
            // cremark
            // 
            this.cremark.BackColor = System.Drawing.Color.Transparent;
            this.cremark.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cremark.HelpText = "";
            this.cremark.LabelLength = 100;
            this.cremark.LabelText = "Ghi chú";
            this.cremark.Location = new System.Drawing.Point(34, 114);
            this.cremark.Name = "cremark";
            this.cremark.Size = new System.Drawing.Size(291, 25);
            this.cremark.TabIndex = 3;
            this.cremark.Text = "Ghi chú";
            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(621, 230);
            this.Name = "FrmDm_Employee_Level_EditDetail";
            this.Text = "Thêm mới/sửa dữ liệu Dm_Employee_Level";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
