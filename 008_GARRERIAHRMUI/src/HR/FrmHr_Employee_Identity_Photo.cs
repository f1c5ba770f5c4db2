/*
 * Displays one employee's identity-card record as read-only text fields, plus a picture box that
 * shows one of two stored photo byte arrays. The rdBefore/rdAfter radio pair chooses which array,
 * IDENTITY_BEFORE_PHOTO or IDENTITY_AFTER_PHOTO. pHr_Image and DataObject are assigned in
 * LoadData, and the employee constructors use them after the LoadLayout, LayoutItems, BinControls,
 * SetControls sequence. Double-clicking the picture, or pressing btnSaveToFile, opens an image,
 * shows it and stores its bytes into whichever field the radio pair selects. btnOpenImage writes
 * the selected bytes to a file. Closing the form asks whether to save when the data object reports
 * changes.
 */
#region

using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraEditors;
using Resources;

#endregion

namespace GARRERIA.HRMUI.HR {
    /// <summary>
    /// Detail form built on FrmDataEditDetail; the text fields are bound through BinControls, while
    /// photos are moved between the picture box and pHr_Image by hand.
    /// </summary>
    public class FrmHr_Employee_Identity_Photo : FrmDataEditDetail {
        #region Form Designer Generated Code

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                    typeof(FrmHr_Employee_Identity_Photo));
            this.imgEmployee_Photo = new GARRERIAPictureEdit();
            this.groupControl2 = new GARRERIAShadowPanel();
            this.rdAfter = new GARRERIARadioButton();
            this.rdBefore = new GARRERIARadioButton();
            this.groupControl1 = new GARRERIAShadowPanel();
            this.btnOpenImage = new GARRERIAButton();
            this.btnSaveToFile = new GARRERIAButton();
            this.txtemployee_full_name = new GARRERIATextCom();
            this.txtemployee_status_name = new GARRERIATextCom();
            this.txtem_code = new GARRERIATextCom();
            this.txtIdentity_issue_place = new GARRERIATextCom();
            this.txtIdentity_issue_date = new GARRERIADateCom();
            this.txtIdentity_For_Number = new GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgEmployee_Photo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();

            // toolbar

            this.toolbar.Size = new System.Drawing.Size(1028, 34);

            // palMain

            this.palMain.Controls.Add(this.groupControl2);
            this.palMain.Controls.Add(this.imgEmployee_Photo);
            this.palMain.Size = new System.Drawing.Size(1028, 621);

            // imgEmployee_Photo

            this.imgEmployee_Photo.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgEmployee_Photo.Location = new System.Drawing.Point(0, 0);
            this.imgEmployee_Photo.Name = "imgEmployee_Photo";
            this.imgEmployee_Photo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.imgEmployee_Photo.Size = new System.Drawing.Size(238, 238);
            this.imgEmployee_Photo.TabIndex = 3;
            this.imgEmployee_Photo.EditValueChanged += new System.EventHandler(this.imgEmployee_Photo_EditValueChanged);
            this.imgEmployee_Photo.DoubleClick += new System.EventHandler(this.ImgEmployee_Photo_EditValueChanged);

            // groupControl2

            this.groupControl2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupControl2.Appearance.Options.UseBackColor = true;
            this.groupControl2.BorderColor = System.Drawing.Color.Empty;
            this.groupControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupControl2.Controls.Add(this.txtIdentity_For_Number);
            this.groupControl2.Controls.Add(this.txtIdentity_issue_date);
            this.groupControl2.Controls.Add(this.txtIdentity_issue_place);
            this.groupControl2.Controls.Add(this.rdBefore);
            this.groupControl2.Controls.Add(this.rdAfter);
            this.groupControl2.Controls.Add(this.groupControl1);
            this.groupControl2.Controls.Add(this.txtem_code);
            this.groupControl2.Controls.Add(this.txtemployee_status_name);
            this.groupControl2.Controls.Add(this.txtemployee_full_name);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupControl2.Location = new System.Drawing.Point(238, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.NoBorderColor = true;
            this.groupControl2.ShowCaption = false;
            this.groupControl2.Size = new System.Drawing.Size(790, 238);
            this.groupControl2.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupControl2.TabIndex = 1;

            // rdAfter

            this.rdAfter.AutoSize = true;
            this.rdAfter.HelpText = "";
            this.rdAfter.Location = new System.Drawing.Point(116, 162);
            this.rdAfter.Name = "rdAfter";
            this.rdAfter.Size = new System.Drawing.Size(110, 17);
            this.rdAfter.TabIndex = 34;
            this.rdAfter.TabStop = true;
            this.rdAfter.Text = "Sau sửa đổi/bổ xung";
            this.rdAfter.UseVisualStyleBackColor = true;

            // rdBefore

            this.rdBefore.AutoSize = true;
            this.rdBefore.Checked = true;
            this.rdBefore.HelpText = "";
            this.rdBefore.Location = new System.Drawing.Point(4, 162);
            this.rdBefore.Name = "rdBefore";
            this.rdBefore.Size = new System.Drawing.Size(106, 17);
            this.rdBefore.TabIndex = 33;
            this.rdBefore.TabStop = true;
            this.rdBefore.Text = "Hình gốc trước đó";
            this.rdBefore.UseVisualStyleBackColor = true;
            this.rdBefore.CheckedChanged += new System.EventHandler(this.rdCaptialSource_CheckedChanged);

            // groupControl1

            this.groupControl1.BorderColor = System.Drawing.Color.Empty;
            this.groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupControl1.Controls.Add(this.btnOpenImage);
            this.groupControl1.Controls.Add(this.btnSaveToFile);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl1.Location = new System.Drawing.Point(0, 185);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.NoBorderColor = true;
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(788, 51);
            this.groupControl1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupControl1.TabIndex = 32;
            this.groupControl1.Text = "groupControl1";

            // btnOpenImage

            this.btnOpenImage.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOpenImage.HelpText = "";
            this.btnOpenImage.Image =
                ((System.Drawing.Image)(resources.GetObject("GARRERIAButton2.Image")));
            this.btnOpenImage.Location = new System.Drawing.Point(531, 2);
            this.btnOpenImage.Name = "btnOpenImage";
            this.btnOpenImage.Size = new System.Drawing.Size(255, 47);
            this.btnOpenImage.TabIndex = 29;
            this.btnOpenImage.Text = "Xem hình lên website";
            this.btnOpenImage.ToolTip = "Save to file Image .jpg";
            this.btnOpenImage.Click += new System.EventHandler(this.btnOpenImage_Click);

            // btnSaveToFile

            this.btnSaveToFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSaveToFile.Appearance.Options.UseTextOptions = true;
            this.btnSaveToFile.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSaveToFile.HelpText = "";
            this.btnSaveToFile.Image =
                ((System.Drawing.Image)(resources.GetObject("GARRERIAButton1.Image")));
            this.btnSaveToFile.Location = new System.Drawing.Point(0, 0);
            this.btnSaveToFile.Name = "btnSaveToFile";
            this.btnSaveToFile.Size = new System.Drawing.Size(100, 51);
            this.btnSaveToFile.TabIndex = 28;
            this.btnSaveToFile.Text = "Save ra file";
            this.btnSaveToFile.Click += new System.EventHandler(this.btnSaveToFile_Click);

            // txtemployee_full_name

            this.txtemployee_full_name.BackColor = System.Drawing.Color.Transparent;
            this.txtemployee_full_name.CharacterCasing = CharacterCasing.Upper;
            this.txtemployee_full_name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtemployee_full_name.Font = new System.Drawing.Font("Tahoma",
                10.2F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtemployee_full_name.HelpText = "";
            this.txtemployee_full_name.LabelLength = 100;
            this.txtemployee_full_name.LabelText = "Họ và tên";
            this.txtemployee_full_name.Location = new System.Drawing.Point(4, 54);
            this.txtemployee_full_name.Name = "txtemployee_full_name";
            this.txtemployee_full_name.Size = new System.Drawing.Size(774, 22);
            this.txtemployee_full_name.TabIndex = 1;
            this.txtemployee_full_name.Text = "Họ và tên";

            // txtemployee_status_name

            this.txtemployee_status_name.BackColor = System.Drawing.Color.Transparent;
            this.txtemployee_status_name.CharacterCasing = CharacterCasing.Upper;
            this.txtemployee_status_name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtemployee_status_name.Font = new System.Drawing.Font("Tahoma",
                10.2F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtemployee_status_name.HelpText = "";
            this.txtemployee_status_name.LabelLength = 100;
            this.txtemployee_status_name.LabelText = "Check status";
            this.txtemployee_status_name.Location = new System.Drawing.Point(4, 29);
            this.txtemployee_status_name.Name = "txtemployee_status_name";
            this.txtemployee_status_name.Size = new System.Drawing.Size(774, 22);
            this.txtemployee_status_name.TabIndex = 2;
            this.txtemployee_status_name.Text = "Check status";

            // txtem_code

            this.txtem_code.BackColor = System.Drawing.Color.Transparent;
            this.txtem_code.CharacterCasing = CharacterCasing.Upper;
            this.txtem_code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtem_code.Font = new System.Drawing.Font("Tahoma",
                10.2F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtem_code.HelpText = "";
            this.txtem_code.LabelLength = 100;
            this.txtem_code.LabelText = "Mã số NV";
            this.txtem_code.Location = new System.Drawing.Point(4, 4);
            this.txtem_code.Name = "txtem_code";
            this.txtem_code.Size = new System.Drawing.Size(774, 22);
            this.txtem_code.TabIndex = 0;
            this.txtem_code.Text = "Mã số NV";

            // txtIdentity_issue_place

            this.txtIdentity_issue_place.CharacterCasing = CharacterCasing.Upper;
            this.txtIdentity_issue_place.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIdentity_issue_place.HelpText = "";
            this.txtIdentity_issue_place.LabelLength = 100;
            this.txtIdentity_issue_place.LabelText = "Nơi cấp";
            this.txtIdentity_issue_place.Location = new System.Drawing.Point(4, 104);
            this.txtIdentity_issue_place.Name = "txtIdentity_issue_place";
            this.txtIdentity_issue_place.Size = new System.Drawing.Size(774, 22);
            this.txtIdentity_issue_place.TabIndex = 4;
            this.txtIdentity_issue_place.Text = "Nơi cấp";

            // txtIdentity_issue_date

            this.txtIdentity_issue_date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIdentity_issue_date.HelpText = "";
            this.txtIdentity_issue_date.IsChanged = false;
            this.txtIdentity_issue_date.LabelLength = 100;
            this.txtIdentity_issue_date.LabelText = "Ngày cấp";
            this.txtIdentity_issue_date.Location = new System.Drawing.Point(4, 79);
            this.txtIdentity_issue_date.Name = "txtIdentity_issue_date";
            this.txtIdentity_issue_date.Size = new System.Drawing.Size(774, 22);
            this.txtIdentity_issue_date.TabIndex = 3;
            this.txtIdentity_issue_date.Text = "Ngày cấp";

            // txtIdentity_For_Number

            this.txtIdentity_For_Number.CharacterCasing = CharacterCasing.Upper;
            this.txtIdentity_For_Number.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIdentity_For_Number.HelpText = "";
            this.txtIdentity_For_Number.LabelLength = 100;
            this.txtIdentity_For_Number.LabelText = "Số";
            this.txtIdentity_For_Number.Location = new System.Drawing.Point(4, 129);
            this.txtIdentity_For_Number.Name = "txtIdentity_For_Number";
            this.txtIdentity_For_Number.Size = new System.Drawing.Size(774, 22);
            this.txtIdentity_For_Number.TabIndex = 35;
            this.txtIdentity_For_Number.Text = "Số";

            // FrmHr_Employee_Identity_Photo

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 621);
            this.Name = "FrmHr_Employee_Identity_Photo";
            this.Text = "Hình Ảnh Thẻ CMTND";
            this.FormClosing +=
                new System.Windows.Forms.FormClosingEventHandler(this
                    .FrmHr_Employee_Identity_Photo_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgEmployee_Photo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private GARRERIAPictureEdit imgEmployee_Photo;
        private GARRERIAShadowPanel groupControl2;
        private GARRERIATextCom txtemployee_full_name;

        private System.ComponentModel.IContainer components = null;
        private GARRERIATextCom txtemployee_status_name;
        private GARRERIATextCom txtem_code;
        private GARRERIATextCom txtIdentity_issue_place;
        private GARRERIADateCom txtIdentity_issue_date;
        private GARRERIAButton btnOpenImage;
        private GARRERIAButton btnSaveToFile;
        private GARRERIAShadowPanel groupControl1;
        private GARRERIARadioButton rdAfter;
        private GARRERIARadioButton rdBefore;
        private GARRERIATextCom txtIdentity_For_Number;
        /// <summary>
        /// Employee id given to the employee constructors; it is copied into pHr_Image.Employee_ID
        /// before pHr_Image.LoadData runs.
        /// </summary>
        private string EmployeeID = string.Empty;
        private string EmployeeName = string.Empty;

        /// <summary>
        /// Builds the controls only, without the layout, binding and data-loading steps the other
        /// constructors run.
        /// </summary>
        public FrmHr_Employee_Identity_Photo() {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// The same object as DataObject, typed as Hr_Employee_Images so the photo properties and
        /// Employee_ID can be reached; assigned in LoadData.
        /// </summary>
        public Hr_Employee_Images pHr_Image;

        #region Form Method
        /// <summary>
        /// Opens the form for one employee and looks up the current status name itself, unlike the
        /// overload that receives it from the caller.
        /// </summary>
        public FrmHr_Employee_Identity_Photo(GARRERIAMain ftsmain, Form frm,
                                             bool SaveandClose, string employee_id,
                                             string employee_name,
                                             bool isshowtoolbar)
            : base(ftsmain, SaveandClose) {
            EmployeeID = string.Empty;
            EmployeeName = string.Empty;

            FlagNew = false;
            EmployeeID = employee_id;
            EmployeeName = employee_name;

            InitializeComponent();
            toolbar.Visible = isshowtoolbar;

            // BinControls binds to DataObject.DataSet, so the data object has to exist before this
            // sequence reaches it.
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();

            // Employee_ID is set before LoadData so the loaded rows belong to this employee.
            pHr_Image.Employee_ID = EmployeeID;
            pHr_Image.LoadData();
            // With no stored row, a blank one is added so the bindings and photo properties have a
            // row to work on.
            if (pHr_Image.DataTable.Rows.Count == 0) { pHr_Image.AddNew(); }

            txtemployee_full_name.Textbox.EditValue = employee_name;

            string emname;
            // Only the status name returned through the out parameter is displayed.
            string em_status_id = Hr_Employee_Status.GetCurrent_StatusID(GARRERIAMain,
                employee_id, out emname);
            // Passing false takes the before-photo branch, which matches rdBefore being checked by
            // default in InitializeComponent.
            this.rdAfter_Check_Change(false);
            txtemployee_status_name.Textbox.Text = emname;
            // Control enable/disable
            txtem_code.Textbox.Properties.ReadOnly = true;
            // Every text field is made read-only; the photos are the only values this form lets
            // the user change.
            txtemployee_full_name.Textbox.Properties.ReadOnly = true;
            txtemployee_status_name.Textbox.Properties.ReadOnly = true;
            txtIdentity_For_Number.Textbox.Properties.ReadOnly = true;
            txtIdentity_issue_date.DateTime.Properties.ReadOnly = true;
            txtIdentity_issue_place.Textbox.Properties.ReadOnly = true;
        }

        /// <summary>
        /// Same setup as the other employee constructor, but the caller supplies the status name
        /// and no stored photo is drawn until the radio pair changes.
        /// </summary>
        public FrmHr_Employee_Identity_Photo(GARRERIAMain ftsmain, Form frm,
                                             bool SaveandClose, string employee_id,
                                             string employee_name,
                                             string em_status_name,
                                             bool isshowtoolbar)
            : base(ftsmain, SaveandClose) {
            EmployeeID = string.Empty;
            EmployeeName = string.Empty;
            FlagNew = false;
            EmployeeID = employee_id;
            EmployeeName = employee_name;

            InitializeComponent();
            toolbar.Visible = isshowtoolbar;

            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();

            pHr_Image.Employee_ID = EmployeeID;
            pHr_Image.LoadData();
            if (pHr_Image.DataTable.Rows.Count == 0) { pHr_Image.AddNew(); }

            txtemployee_full_name.Textbox.EditValue = employee_name;
            this.txtemployee_status_name.Textbox.Text = em_status_name;
            // Control enable/disable
            txtem_code.Textbox.Properties.ReadOnly = true;
            txtemployee_full_name.Textbox.Properties.ReadOnly = true;
            txtemployee_status_name.Textbox.Properties.ReadOnly = true;
            txtIdentity_For_Number.Textbox.Properties.ReadOnly = true;
            txtIdentity_issue_date.DateTime.Properties.ReadOnly = true;
            txtIdentity_issue_place.Textbox.Properties.ReadOnly = true;
        }
        /// <summary>
        ///     Contructor cho form tra cứu
        /// </summary>
        public FrmHr_Employee_Identity_Photo(GARRERIAMain ftsmain, FrmDataList frm,
                                             bool isnew, bool SaveandClose,
                                             object id, string condition)
            : base(ftsmain, SaveandClose, condition) {
            // Record-list constructor: a new record goes through NewRecord, otherwise the row is
            // loaded by IdValue; the list form is kept in FrmParent.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            InitializeComponent();

            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            if (FlagNew) { NewRecord(); }
            else { DataObject.LoadDataByID(IdValue); }
        }
        #endregion

        /// <summary>
        /// Marks every row of the data object deleted, then UpdateData persists the deletions.
        /// </summary>
        public void DeleteAllRecord() {
            pHr_Image.DeleteAll();
            pHr_Image.UpdateData();
        }

        #region Override Method
        /// <summary>
        /// Creates the data object and keeps a typed alias of it; the constructors and BinControls
        /// read DataObject after this has run.
        /// </summary>
        public override void LoadData() {
            DataObject =
                new Hr_Employee_Images(GARRERIAMain, true);
            pHr_Image = (Hr_Employee_Images)DataObject;
        }

        private void imgEmployee_Photo_EditValueChanged(object sender, EventArgs e) {
        }
        #endregion

        #region Method
        /// <summary>
        /// Each binding uses the "TableName.COLUMN" path on the DataSet, so the controls follow the
        /// current row of that table. The photo columns are not bound here.
        /// </summary>
        public override void BinControls() {
            txtIdentity_For_Number.Textbox.DataBindings.Add("EditValue",
                DataObject.DataSet,
                DataObject.TableName + ".IDENTITY_FOR_NUMBER");

            txtIdentity_issue_place.Textbox.DataBindings.Add("EditValue",
                DataObject.DataSet,
                DataObject.TableName + ".IDENTITY_ISSUE_PLACE");

            txtIdentity_issue_date.DateTime.DataBindings.Add("EditValue",
                DataObject.DataSet,
                DataObject.TableName + ".IDENTITY_ISSUE_DATE");

            // The code box shows the EMPLOYEE_ID column, not a separate code column.
            txtem_code.Textbox.DataBindings.Add("EditValue",
                DataObject.DataSet,
                DataObject.TableName + ".EMPLOYEE_ID");
        }

        /// <summary>
        /// Wired to the picture box's DoubleClick event and also called by btnSaveToFile_Click. A
        /// cancelled dialog leaves both the picture and the data unchanged.
        /// </summary>
        private void ImgEmployee_Photo_EditValueChanged(object sender,
                                                        EventArgs e) {
            Image emPhoto = Lookups.ImageHolder.Picture;

            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter =
                @"Hình Ảnh (PNG;JPG)|*.png;*.jpg|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;

            if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                // Image.FromFile keeps the file open for as long as the returned Image is alive.
                emPhoto = Image.FromFile(openFileDialog1.FileName);
                this.imgEmployee_Photo.Image = emPhoto;
                // The same radio state decides both which photo is shown later and which byte
                // field receives the new image.
                if (this.rdBefore.Checked == true) {
                    pHr_Image.IDENTITY_BEFORE_PHOTO = imageToByteArray(emPhoto);
                }
                else {
                    pHr_Image.IDENTITY_AFTER_PHOTO = imageToByteArray(emPhoto);
                }
            }
        }

        /// <summary>
        /// Serialises the image to bytes through System.Drawing's ImageConverter; the display code
        /// turns these bytes back into an image with Image.FromStream.
        /// </summary>
        public byte[] imageToByteArray(Image imageIn) {
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(imageIn, typeof(byte[]));
        }

        /// <summary>
        /// RestoreRecord runs first, then only row 0 is removed and saved through UpdateRecord.
        /// With an empty table nothing is deleted.
        /// </summary>
        public override void DeleteRecord() {
            this.RestoreRecord();
            if (this.pHr_Image.DataTable.Rows.Count > 0) {
                object rowid = this.pHr_Image.GetValue(0, this.pHr_Image.IdField);
                this.pHr_Image.DeleteAtPosition(0);
                this.UpdateRecord();
            }
        }

        /// <summary>
        /// Checks for edit.
        /// </summary>
        /// <returns>true if form is change data, false if don't</returns>
        public bool Check_Edit_HrMain() {
            // EndEdit runs first so that edits still held by the controls reach DataObject before
            // HasChanged is asked.
            EndEdit();
            return DataObject.HasChanged();
        }
        /// <summary>
        /// false shows IDENTITY_BEFORE_PHOTO and true shows IDENTITY_AFTER_PHOTO. A null or
        /// undecodable array leaves the current picture as it was.
        /// </summary>
        private void rdAfter_Check_Change(bool newRecord) {
            if (!newRecord) {
                if (this.pHr_Image.IDENTITY_BEFORE_PHOTO != null) {
                    try {
                        using (MemoryStream ms = new MemoryStream(this.pHr_Image.IDENTITY_BEFORE_PHOTO)) {
                            using (Image img = Image.FromStream(ms)) {
                                // The decoded image is copied into a new Bitmap because an Image
                                // from FromStream needs its stream to stay open, and both stream
                                // and image are disposed here.
                                this.imgEmployee_Photo.Image = new Bitmap(img);
                            }
                        }
                    }
                    catch { }
                }
            }
            else {
                if (this.pHr_Image.IDENTITY_AFTER_PHOTO != null) {
                    try {
                        using (MemoryStream ms = new MemoryStream(this.pHr_Image.IDENTITY_AFTER_PHOTO)) {
                            using (Image img = Image.FromStream(ms)) {
                                this.imgEmployee_Photo.Image = new Bitmap(img);
                            }
                        }
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// Writes the selected stored photo to a file the user chooses, then offers to open it. The
        /// row must have a photo, an employee name and a code, otherwise a message is shown
        /// instead. Only GARRERIAException is caught here.
        /// </summary>
        private void btnOpenImage_Click(object sender, EventArgs e) {
            try {
                if (this.pHr_Image != null) {
                    if (this.pHr_Image.DataTable.Rows.Count > 0) {
                        if (this.pHr_Image.DataTable.Rows[0] != null) {
                            // A DBNull cell converts to an empty string, which makes the check
                            // below show the no-employee message instead.
                            string emName = this.pHr_Image.DataTable.Rows[0]["EMPLOYEE_NAME"].ToString();
                            string emCode = this.pHr_Image.DataTable.Rows[0]["EM_CODE"].ToString();

                            byte[] photo;
                            if (this.rdBefore.Checked == true) {
                                photo = this.pHr_Image.IDENTITY_BEFORE_PHOTO;
                            }
                            else {
                                photo = this.pHr_Image.IDENTITY_AFTER_PHOTO;
                            }

                            // For example, name "AN" and code "001" with rdBefore checked suggest
                            // the file name "AN-001-.BEFORE". The stored bytes are written
                            // unchanged, without re-encoding.
                            if (photo != null && emName != string.Empty && emCode != string.Empty) {
                                SaveFileDialog fsave = new SaveFileDialog();
                                fsave.Title = "Nơi lưu trữ file";
                                fsave.InitialDirectory = Directory.GetCurrentDirectory();
                                fsave.Filter = "JPEG (*.jpg*)|*.jpg";
                                fsave.FilterIndex = 1;
                                if (this.rdBefore.Checked == true) {
                                    fsave.FileName = emName + "-" + emCode + "-.BEFORE";
                                }
                                else {
                                    fsave.FileName = emName + "-" + emCode + "-.AFTER";
                                }

                                if (fsave.ShowDialog() == DialogResult.OK) {
                                    // stream.Name keeps the chosen path after Close, so it can be
                                    // handed to the shell below.
                                    System.IO.FileStream stream = (System.IO.FileStream)fsave.OpenFile();
                                    stream.Write(photo, 0, photo.Length);
                                    stream.Close();
                                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("Save_File_Succesfully"));

                                    if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("System.Notice", "System.Notice.OpenFile")) == DialogResult.Yes) {
                                        try {
                                            // The file is launched with the shell "Open" verb, so
                                            // the program associated with its extension decides
                                            // how it is viewed.
                                            Process myProcess = new Process() {
                                                StartInfo = {
                                                                FileName = stream.Name,
                                                                Verb = "Open",
                                                                WindowStyle = ProcessWindowStyle.Normal
                                                            }
                                            };
                                            myProcess.Start();
                                        }
                                        catch {
                                            GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("Error_Can_not_open"));
                                        }
                                    }
                                }
                            }
                            else {
                                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetString("MsgExportFileNoEmployee"));
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex) {
                // Only GARRERIAException reaches this handler; its id and extra information are
                // joined around the "Error_Unknown" text.
                GARRERIAMessageBox.ShowErrorMessage(ex.ExceptionID + "Error_Unknown" + ex.ExtraInformation);
            }
        }

        /// <summary>
        /// Runs the same picker as a double-click on the picture, then redraws the selected stored
        /// photo. Decoding errors are logged through ExceptionManager rather than ignored.
        /// </summary>
        private void btnSaveToFile_Click(object sender, EventArgs e) {
            this.ImgEmployee_Photo_EditValueChanged(sender, e);

            if (this.rdBefore.Checked == true) {
                if (this.pHr_Image.IDENTITY_BEFORE_PHOTO != null) {
                    try {
                        using (MemoryStream ms = new MemoryStream(this.pHr_Image.IDENTITY_BEFORE_PHOTO)) {
                            using (Image img = Image.FromStream(ms)) {
                                this.imgEmployee_Photo.Image = new Bitmap(img);
                            }
                        }
                    }
                    catch (Exception ex) {
                        ExceptionManager.SaveLogError("Mở ảnh trước chỉnh sửa", ex);
                    }
                }
            }
            else {
                if (this.pHr_Image.IDENTITY_AFTER_PHOTO != null) {
                    try {
                        using (MemoryStream ms = new MemoryStream(this.pHr_Image.IDENTITY_AFTER_PHOTO)) {
                            using (Image img = Image.FromStream(ms)) {
                                this.imgEmployee_Photo.Image = new Bitmap(img);
                            }
                        }
                    }
                    catch (Exception ex) {
                        ExceptionManager.SaveLogError("Mở ảnh trước chỉnh sửa", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Wired only to rdBefore; when the pair toggles as grouped radio buttons, rdBefore's
        /// change covers both directions. Unlike rdAfter_Check_Change, this handler falls back to
        /// Lookups.ImageHolder.Picture when a photo is null or cannot be decoded.
        /// </summary>
        private void rdCaptialSource_CheckedChanged(object sender, EventArgs e) {
            if (this.rdBefore.Checked == true) {
                if (this.pHr_Image.IDENTITY_BEFORE_PHOTO != null) {
                    try {
                        using (MemoryStream ms = new MemoryStream(this.pHr_Image.IDENTITY_BEFORE_PHOTO)) {
                            using (Image img = Image.FromStream(ms)) {
                                this.imgEmployee_Photo.Image = new Bitmap(img);
                            }
                        }
                    }
                    catch {
                        this.imgEmployee_Photo.Image = Lookups.ImageHolder.Picture;
                    }
                }
                else {
                    this.imgEmployee_Photo.Image = Lookups.ImageHolder.Picture;
                }
            }
            else {
                if (this.pHr_Image.IDENTITY_AFTER_PHOTO != null) {
                    try {
                        using (MemoryStream ms = new MemoryStream(this.pHr_Image.IDENTITY_AFTER_PHOTO)) {
                            using (Image img = Image.FromStream(ms)) {
                                this.imgEmployee_Photo.Image = new Bitmap(img);
                            }
                        }
                    }
                    catch {
                        this.imgEmployee_Photo.Image = Lookups.ImageHolder.Picture;
                    }
                }
                else {
                    this.imgEmployee_Photo.Image = Lookups.ImageHolder.Picture;
                }
            }
        }

        /// <summary>
        /// Yes saves through UpdateData, No lets the form close without saving, and Cancel sets
        /// e.Cancel so the form stays open.
        /// </summary>
        private void FrmHr_Employee_Identity_Photo_FormClosing(object sender, FormClosingEventArgs e) {
            if (this.Check_Edit_HrMain()) {
                DialogResult rs = GARRERIAMessageBox.ShowYesNoCancelMessage(this.GARRERIAMain.ResourceManager.GetString("System.SaveChange"), this.GARRERIAMain.ResourceManager.GetString("System.Exit"));
                if (rs == DialogResult.Yes) {
                    this.DataObject.UpdateData();
                }
                else if (rs == DialogResult.Cancel) {
                    e.Cancel = true;
                }
            }
        }
        #endregion
    }
}
