/*
 * Shows one employee's photo next to a read-only code, name and status, and lets the user replace
 * the photo or export it to a file. The data object is a Hr_Employee_Images created in LoadData
 * and kept in two fields, DataObject and pHr_Image, which point to the same instance. BinControls
 * ties the code box and the picture to that object's table, so they show the table's current row.
 * A double-click on the picture loads an image file and stores it as bytes. The export button
 * writes those stored bytes to disk unchanged.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using StringTable = Resources.StringTable;

namespace GARRERIA.HRMUI.HR
{

    public class FrmHr_Employee_Photo : FrmDataEditDetail
    {
        #region Declaration

        /// <summary>
        /// Same instance as DataObject, cast to its concrete type; in this class only LoadData
        /// assigns it, and the constructors read it right after SetControls.
        /// </summary>
        public Hr_Employee_Images pHr_Image;
        /// <summary>
        /// Employee whose image row is loaded by the two employee constructors.
        /// </summary>
        private string psEmployee_ID = string.Empty;
        private string _employeeName = string.Empty;

        #endregion

        #region Constructor

        public FrmHr_Employee_Photo()
        {
            InitializeComponent();
        }
        #region 770.1.01 
        /// <summary>
        /// Opens the photo for one employee and looks up the current status name itself; the unused
        /// frm argument is accepted as is.
        /// </summary>
        public FrmHr_Employee_Photo(GARRERIAMain ftsmain, Form frm, bool SaveandClose, string employee_id, string employee_name, bool isshowtoolbar)
            : base(ftsmain, SaveandClose)
        {
            psEmployee_ID = string.Empty;
            _employeeName = string.Empty;
            this.FlagNew = false;
            psEmployee_ID = employee_id;
            _employeeName = employee_name;
            InitializeComponent();
            toolbar.Visible = isshowtoolbar;
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // Neu chua choc anh thi them moi
            pHr_Image.Employee_ID = psEmployee_ID;
            // Employee_ID is assigned first so the ID is in place when LoadData runs.
            pHr_Image.LoadData();
            // The bindings, the export button and DeleteRecord all use row 0, so an employee with
            // no saved photo gets a blank row here.
            if (pHr_Image.DataTable.Rows.Count == 0)
            {
                var dr = pHr_Image.AddNew();
            }

            this.txt_Employee_Name.Textbox.EditValue = _employeeName;
            string current_status = string.Empty;

            // Only the status name from the out parameter is displayed.
            string st_id = Hr_Employee_Status.GetCurrent_StatusID(GARRERIAMain, psEmployee_ID, out current_status);

            this.txt_Employe_Status.Textbox.Text = current_status;


            // All three text fields are locked, so the photo is the only value the user can edit
            // here.
            this.txt_Employee_Name.Textbox.Properties.ReadOnly = true;
            this.txt_Employee_Code.Textbox.Properties.ReadOnly = true;
            this.txt_Employe_Status.Textbox.Properties.ReadOnly = true;
        }
        #endregion
        #region 770.1.02 

        /// <summary>
        /// Same steps as the other employee constructor, except the caller supplies the status name
        /// and no lookup is made.
        /// </summary>
        public FrmHr_Employee_Photo(GARRERIAMain ftsmain, Form frm, bool SaveandClose, string employee_id, string employee_name, string em_status_name, bool isshowtoolbar)
            : base(ftsmain, SaveandClose)
        {
            psEmployee_ID = string.Empty;
            _employeeName = string.Empty;
            this.FlagNew = false;
            psEmployee_ID = employee_id;
            _employeeName = employee_name;
            InitializeComponent();
            toolbar.Visible = isshowtoolbar;
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // Neu chua choc anh thi them moi
            pHr_Image.Employee_ID = psEmployee_ID;
            pHr_Image.LoadData();
            if (pHr_Image.DataTable.Rows.Count == 0)
            {
                var dr = pHr_Image.AddNew();
            }

            this.txt_Employee_Name.Textbox.EditValue = _employeeName;


            this.txt_Employe_Status.Textbox.Text = em_status_name;


            this.txt_Employee_Name.Textbox.Properties.ReadOnly = true;
            this.txt_Employee_Code.Textbox.Properties.ReadOnly = true;
            this.txt_Employe_Status.Textbox.Properties.ReadOnly = true;
        }
        #endregion

        #region 770.1.07
        /// <summary>
        /// Used from a list form: FlagNew chooses between creating a blank record and loading the
        /// record whose key is id.
        /// </summary>
        public FrmHr_Employee_Photo(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
            FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }
        #endregion
        #endregion
        
        #region Load data, add new, save, undo, delete, preview, etc

        /// <summary>
        /// Marks every loaded row deleted, then UpdateData saves the deletions.
        /// </summary>
        public void DeleteAllRecord()
        {
            pHr_Image.DeleteAll();
            pHr_Image.UpdateData();
        }

        public override void LoadData()
        {
            // A new data object on each call replaces any earlier one, and pHr_Image is re-pointed
            // to match.
            this.DataObject = new Hr_Employee_Images(GARRERIAMain, false);
            pHr_Image = (Hr_Employee_Images)DataObject;
        }

        #endregion

        #region Controls binding, etc

        public override void BinControls()
        {
            // Binding through the DataSet with a "Table.Column" member makes both controls follow
            // the table's current row, which is row 0 after loading.
            this.txt_Employee_Code.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".EMPLOYEE_CODE");
            this.picEmp_Photo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".EMPLOYEE_PHOTO");

        }

        private void INPHOTO_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// If the dialog is cancelled, neither the picture nor the stored bytes change.
        /// </summary>
        private void picEmp_Photo_DoubleClick(object sender, EventArgs e)
        {
            Image Unknown = null;
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "Image Files(*.jpg; *.jpeg; *.gif; *.bmp; *.png)|*.jpg; *.jpeg; *.gif; *.bmp; *.png";
            open.FilterIndex = 1;
            if (open.ShowDialog() == DialogResult.OK)
            {
                Unknown = Image.FromFile(open.FileName);
                picEmp_Photo.Image = Unknown;
                // The bytes are written straight to the data object, so the change is saved with
                // the record even though the picture was set through its Image property.
                pHr_Image.EMPLOYEE_PHOTO = imageToByteArray(Unknown);
            }
        }

        /// <summary>
        /// ImageConverter encodes the image in an image file format, so export produces a viewable
        /// file rather than raw pixels.
        /// </summary>
        public byte[] imageToByteArray(Image imageIn)
        {
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(imageIn, typeof(byte[]));
        }

        /// <summary>
        /// Only row 0 is removed, and UpdateRecord saves the removal right away.
        /// </summary>
        public override void DeleteRecord()
        {
            RestoreRecord();
            if (pHr_Image.DataTable.Rows.Count > 0)
            {
                // Lấy ra ID hiện tại để Delete
                object ReItemID = pHr_Image.GetValue(0, pHr_Image.IdField);
                pHr_Image.DeleteAtPosition(0);
                UpdateRecord();
            }
        }
        /// <summary>
        /// Kiểm tra xem có Ấn Edit trên HRMAIN tương ứng EmployeeID hiện tại
        /// </summary>
        /// <returns></returns>
        public bool Check_Edit_HrMain()
        {
            // Pending control edits are committed first so that HasChanged sees them; the result
            // is simply whether the object has changes.
            EndEdit();
            if (DataObject.HasChanged() == false)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
        #region 770.1.03 
        /// <summary>
        /// Export the employee photo to a file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Export_Photo_Click(object sender, EventArgs e)
        {
            // No message appears if there is no data object or no row. A missing photo, code or
            // name shows the data error message. A cancelled save dialog returns silently.
            try
            {
                if (pHr_Image != null)
                {
                    if (pHr_Image.DataTable.Rows.Count > 0)
                    {
                        if (pHr_Image.DataTable.Rows[0] != null)
                        {
                            string employee_code = pHr_Image.DataTable.Rows[0]["EMPLOYEE_CODE"].ToString();
                            string employee_name = pHr_Image.DataTable.Rows[0]["EMPLOYEE_NAME"].ToString();
                            byte[] array_Img = pHr_Image.EMPLOYEE_PHOTO;

                            if (array_Img != null)
                            {
                                if (!String.IsNullOrEmpty(employee_code))
                                {
                                    if (!String.IsNullOrEmpty(employee_name))
                                    {
                                        //Select Photo Folder
                                        SaveFileDialog save = new SaveFileDialog();
                                        save.Title = "Check name & Pick folder to Save!";
                                        save.InitialDirectory = Directory.GetCurrentDirectory();
                                        save.Filter = "Orther PNG Files(*.PNG)|*.PNG|JPG Files(*.JPG)|*.JPG|All files (*.*)|*.*";
                                        save.FilterIndex = 1;
                                        // The default name joins code and name, e.g. code "E01"
                                        // and name "An" give "E01_An", and the dialog adds the
                                        // chosen filter's extension.
                                        save.FileName = string.Concat(employee_code, "_", employee_name);

                                        if (save.ShowDialog() == DialogResult.OK)
                                        {
                                            // Saves the Image via a FileStream created by the OpenFile method.
                                            FileStream fs = (FileStream)save.OpenFile();
                                            // The stored bytes are written as they are, so picking
                                            // JPG or PNG changes only the file name, not the
                                            // encoding.
                                            fs.Write(array_Img, 0, array_Img.Length);
                                            fs.Close();
                                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("EXPORT_PHOTO_SUCCESSFULLY"));
                                            // Giải quyết muốn Mở dể kiểm tra
                                            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("CUSTOMMESSNAME", "SHOWPHOTO_MSG"), GARRERIAMain.ResourceManager.GetLocalizedText("CUSTOMMESSNAME", "LOGMSOPENALERTTITLE")) == DialogResult.Yes)
                                            {
                                                try
                                                {
                                                    // The "open" verb hands the saved path to whatever
                                                    // program the system associates with that file type;
                                                    // any failure to start it is reported as an error
                                                    // message.
                                                    bool x = new System.Diagnostics.Process
                                                    {
                                                        StartInfo = { FileName = fs.Name, Verb = "open", WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized }
                                                    }.Start();
                                                }
                                                catch
                                                {
                                                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("OPEN_PHOTO_ERORR"));
                                                }
                                            }

                                        }
                                        // Returning here also skips the data error message when
                                        // the user cancels the dialog.
                                        return;
                                    }


                                }
                            }
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("CUSTOMMESSNAME", "Data_ERR_MSG"));
                        }
                    }
                }

            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                // Only GARRERIAException is caught and shown with its ID and extra information;
                // other exception types leave this handler.
                GARRERIAMessageBox.ShowErrorMessage(string.Format("{0} \n{1}", ex.ExceptionID, ex.ExtraInformation));
            }

        }
        #endregion

        #region Designer

        /// <summary>
        /// Holds designer components so that Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GARRERIAPictureEdit picEmp_Photo;
        private GARRERIAShadowPanel pnlEmployee_Info;
        private GARRERIATextCom txt_Employe_Status;
        private GARRERIATextCom txt_Employee_Code;
        private GARRERIATextCom txt_Employee_Name;
        private GARRERIAButton btn_Export_Photo;

        /// <summary>
        /// Disposes the designer components only on explicit disposal, then lets the base form
        /// release its own resources.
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
        /// Lays out the photo docked on the right at a width of 216. The info panel fills the rest,
        /// with code, name and status stacked 30 pixels apart and the export button docked at the
        /// bottom. It also wires the picture's double-click and the button's click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Photo));
            this.picEmp_Photo = new GARRERIAPictureEdit();
            this.pnlEmployee_Info = new GARRERIAShadowPanel();
            this.txt_Employee_Name = new GARRERIATextCom();
            this.txt_Employe_Status = new GARRERIATextCom();
            this.txt_Employee_Code = new GARRERIATextCom();
            this.btn_Export_Photo = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmp_Photo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlEmployee_Info)).BeginInit();
            this.pnlEmployee_Info.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(600, 28);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.pnlEmployee_Info);
            this.palMain.Controls.Add(this.picEmp_Photo);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(600, 302);
            // 
            // picEmp_Photo
            // 
            this.picEmp_Photo.Dock = System.Windows.Forms.DockStyle.Right;
            this.picEmp_Photo.Location = new System.Drawing.Point(382, 2);
            this.picEmp_Photo.Name = "picEmp_Photo";
            this.picEmp_Photo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.picEmp_Photo.Size = new System.Drawing.Size(216, 298);
            this.picEmp_Photo.TabIndex = 1;
            this.picEmp_Photo.EditValueChanged += new System.EventHandler(this.INPHOTO_EditValueChanged);
            this.picEmp_Photo.DoubleClick += new System.EventHandler(this.picEmp_Photo_DoubleClick);
            // 
            // pnlEmployee_Info
            // 
            this.pnlEmployee_Info.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.pnlEmployee_Info.Appearance.Options.UseBackColor = true;
            this.pnlEmployee_Info.BorderColor = System.Drawing.Color.Empty;
            this.pnlEmployee_Info.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlEmployee_Info.Controls.Add(this.btn_Export_Photo);
            this.pnlEmployee_Info.Controls.Add(this.txt_Employee_Name);
            this.pnlEmployee_Info.Controls.Add(this.txt_Employe_Status);
            this.pnlEmployee_Info.Controls.Add(this.txt_Employee_Code);
            this.pnlEmployee_Info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEmployee_Info.Location = new System.Drawing.Point(2, 2);
            this.pnlEmployee_Info.Name = "pnlEmployee_Info";
            this.pnlEmployee_Info.NoBorderColor = false;
            this.pnlEmployee_Info.ShowCaption = false;
            this.pnlEmployee_Info.Size = new System.Drawing.Size(380, 298);
            this.pnlEmployee_Info.SkinBackColor = System.Drawing.SystemColors.Control;
            this.pnlEmployee_Info.TabIndex = 0;
            // 
            // txt_Employee_Name
            // 
            this.txt_Employee_Name.BackColor = System.Drawing.Color.Transparent;
            this.txt_Employee_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Employee_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_Employee_Name.Font = new System.Drawing.Font(StringTable.Get(2050), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Employee_Name.HelpText = "";
            this.txt_Employee_Name.LabelLength = 110;
            this.txt_Employee_Name.LabelText = StringTable.Get(1641392);
            this.txt_Employee_Name.Location = new System.Drawing.Point(10, 45);
            this.txt_Employee_Name.Name = "txt_Employee_Name";
            this.txt_Employee_Name.Size = new System.Drawing.Size(360, 22);
            this.txt_Employee_Name.TabIndex = 1;
            this.txt_Employee_Name.Text = StringTable.Get(1641392);
            // 
            // txt_Employe_Status
            // 
            this.txt_Employe_Status.BackColor = System.Drawing.Color.Transparent;
            this.txt_Employe_Status.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Employe_Status.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_Employe_Status.Font = new System.Drawing.Font(StringTable.Get(2050), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Employe_Status.HelpText = "";
            this.txt_Employe_Status.LabelLength = 110;
            this.txt_Employe_Status.LabelText = StringTable.Get(1641409);
            this.txt_Employe_Status.Location = new System.Drawing.Point(10, 75);
            this.txt_Employe_Status.Name = "txt_Employe_Status";
            this.txt_Employe_Status.Size = new System.Drawing.Size(360, 22);
            this.txt_Employe_Status.TabIndex = 2;
            this.txt_Employe_Status.Text = StringTable.Get(1641409);
            // 
            // txt_Employee_Code
            // 
            this.txt_Employee_Code.BackColor = System.Drawing.Color.Transparent;
            this.txt_Employee_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Employee_Code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_Employee_Code.Font = new System.Drawing.Font(StringTable.Get(2050), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Employee_Code.HelpText = "";
            this.txt_Employee_Code.LabelLength = 110;
            this.txt_Employee_Code.LabelText = StringTable.Get(1641436);
            this.txt_Employee_Code.Location = new System.Drawing.Point(10, 15);
            this.txt_Employee_Code.Name = "txt_Employee_Code";
            this.txt_Employee_Code.Size = new System.Drawing.Size(360, 22);
            this.txt_Employee_Code.TabIndex = 0;
            this.txt_Employee_Code.Text = StringTable.Get(1641436);
            // 
            // btn_Export_Photo
            // 
            this.btn_Export_Photo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btn_Export_Photo.HelpText = "";
            this.btn_Export_Photo.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(988150))));
            this.btn_Export_Photo.Location = new System.Drawing.Point(0, 270);
            this.btn_Export_Photo.Name = "btn_Export_Photo";
            this.btn_Export_Photo.Size = new System.Drawing.Size(380, 28);
            this.btn_Export_Photo.TabIndex = 3;
            this.btn_Export_Photo.Text = StringTable.Get(1488277);
            this.btn_Export_Photo.ToolTip = StringTable.Get(1488316);
            this.btn_Export_Photo.Click += new System.EventHandler(this.btn_Export_Photo_Click);
            // 
            // FrmHr_Employee_Photo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 330);
            this.Name = "FrmHr_Employee_Photo";
            this.Text = "FrmHr_Employee_Photo";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picEmp_Photo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlEmployee_Info)).EndInit();
            this.pnlEmployee_Info.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
