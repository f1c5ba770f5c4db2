/*
 * Shows and edits an employee's acceptance status, along with identifying details, in a detail
 * form built on FrmDataEditDetail. Both constructors build the designer controls and lay them out.
 * They then bind each control's Text to a column of the data object's table and fill the lookup
 * lists. The first constructor then starts a new record or loads one by IdValue. The second
 * creates the Hr_Employee_Infor itself through LoadData, loads it by employee id, and chooses
 * whether the toolbar shows only Save or is hidden.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Update_Status : FrmDataEditDetail
    {
        /// <summary>
        /// Typed reference to the same object held in DataObject, assigned in LoadData; it is null
        /// until then, so the second constructor can use it only after LoadData has run.
        /// </summary>
        public Hr_Employee_Infor pHr_Info = null;  
        /// <summary>
        /// Employee id given to the second constructor; an empty value makes that constructor add a
        /// new row instead of editing an existing one.
        /// </summary>
        string emp_id = string.Empty;     

        #region FORM
        /// <summary>
        /// Khoi tao form
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isnew"></param>
        /// <param name="id"></param>
        public FrmHr_Employee_Update_Status(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew decides below between starting a blank record and loading the record keyed
            // by IdValue.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            InitializeComponent();


            // Layout comes first, then binding, then the lookup lists, so each combo and MRU box
            // is already bound when its list is filled.
            LoadLayout();
            this.LayoutItems();
            BinControls();
            this.SetControls();
            if (FlagNew)
            {
                this.NewRecord();
            }
            else
            {

                // Loads the row keyed by IdValue into DataObject's DataSet, which the bindings
                // made in BinControls then display.
                DataObject.LoadDataByID(IdValue);
             
            }
            // The cursor starts in the employee code box.
            FocusControl = ctxt_Employee_Code;
          
            
                   
        } //END FUNC






        /// <summary>
        /// Stand-alone constructor keyed by employee id; it sets GARRERIAMain itself and creates
        /// its own data object rather than receiving a parent list form.
        /// </summary>
        public FrmHr_Employee_Update_Status(GARRERIAMain ftsmain, string employee_id, bool iscontrol)
        {

            emp_id = string.Empty;
            emp_id = employee_id;
            GARRERIAMain = ftsmain;

            InitializeComponent();
            LoadLayout();
            this.LayoutItems();
           
            LoadData();
            BinControls();
            this.SetControls();

            // The employee id is set before LoadData so the data object loads that employee; with
            // an empty id, AddNew then supplies a fresh row instead.
            pHr_Info.Employee_Id = emp_id;
            pHr_Info.LoadData();

            if (emp_id.Length == 0)
            {
                pHr_Info.AddNew();
              
            }

            FocusControl = ctxt_Employee_Code;


            // With iscontrol false, the toolbar is shown, but every button except Save is hidden.
            if (!iscontrol)
            {


                // Hiển thị thanh toolbar
                toolbar.Visible = true;

                // Quyền Thêm mới
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;

                // Quyền Chuyển đến bản ghi tiếp theo
                toolbar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;

                // Quyền Chuyển đến bản ghi trước
                toolbar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;

                // Quyền Chuyển đến bản ghi
                toolbar.GoItemVisible = DevExpress.XtraBars.BarItemVisibility.Never;

                // Quyền Clone bản ghi hiện hành
                toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;

                // Quyền Refresh màn hình
                toolbar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;

                // Quyền Xem màn hình trợ giúp
                toolbar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;

                // Quyền xoá thao tác
                toolbar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;

                // Quyền Lưu thông tin
                toolbar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Always;

                // Quyền Xoá bản ghi hiện hành
                toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;

                // Quyền Cấu hình người dùng
                toolbar.ConfigVisible = DevExpress.XtraBars.BarItemVisibility.Never;

                // Quyền Lưu và Thêm mới
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;

                // Quyền Lưu và Đóng Form
                toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;


            }
            else
            {
                // With iscontrol true, the whole toolbar is hidden.
                toolbar.Visible = false;
            }

        }

        /// <summary>
        /// Giai phong bo nho
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose; the base class is
            // disposed in every case.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion FORM

        #region CHUAN HOA
        /// <summary>
        /// Ket noi CSDL
        /// </summary>
        public override void LoadData()
        {            
            // Creates the data object and keeps a typed copy of the same reference in pHr_Info for
            // use elsewhere in the form.
            DataObject = new Hr_Employee_Infor(GARRERIAMain, true);
            pHr_Info = (Hr_Employee_Infor)DataObject;
        }//END FUNC

        /// <summary>
        /// Chuyen doi bindingsource vao cac control
        /// </summary>
        public override void BinControls()
        {
                   
            // Each binding ties a control's Text to "TableName.Column" in the DataSet, so edits go
            // into the current row; the sex and status combos bind to the Id columns, not to
            // display names.
            Binding blkp_Employee_Sex_Id = cboEmployee_Sex.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Employee_Sex_Id");
            Binding blkp_Employee_Landing_Date = dt_Employee_Landing_Date.DateTime.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Employee_Landing_Date");
            Binding blkp_Employee_Code = ctxt_Employee_Code.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Employee_Code");
            Binding blkp_Employee_Name_VNM = ctxt_Employee_Name_VNM.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Employee_Name_VNM");
            Binding blkp_Organization_Name  = cmruOrganization_Name.MruEdit.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Organization_Name");
            Binding blkp_Email_Official = ctxt_Email_Official.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Email_Official");
            Binding blkp_Employee_Accept_Status_Id = cboEmployee_Accept_Status.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Employee_Accept_Status_Id");
            Binding blkp_Note_Employee_Accept = ctxt_Note_Employee_Accept.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Note_Employee_Accept");
            
            
        }
        
        /// <summary>
        /// Thiet lap thuoc tinh control
        /// </summary>
        public override void SetControls()
        {
            // The organization list comes from a view table already held in the same DataSet and
            // is shown by its Name column, whereas the sex and status lists are fetched separately
            // through GARRERIAMain.
            cmruOrganization_Name.Set(GARRERIAMain, DataObject.DataSet.Tables["vw_Hr_Hr_Organization_List"], "Name");       
            cboEmployee_Sex.Set(Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            cboEmployee_Accept_Status.Set(Hr_Employee_Accept_Status.GetStatusAccept(GARRERIAMain));
        }
        #endregion CHUAN HOA


        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Creates the controls, sets their labels, positions and tab order, and places them all in
        /// one group box inside palMain.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctxt_Employee_Code = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ctxt_Employee_Name_VNM = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboEmployee_Sex = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.dt_Employee_Landing_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ctxt_Email_Official = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmruOrganization_Name = new GARRERIA.Base.Controls.FTSMRUEditCom();
            this.garreriaGroupBox8 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.ctxt_Note_Employee_Accept = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboEmployee_Accept_Status = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox8)).BeginInit();
            this.garreriaGroupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1362, 55);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.garreriaGroupBox8);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(1362, 135);
            // 
            // ctxt_Employee_Code
            // 
            this.ctxt_Employee_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.ctxt_Employee_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctxt_Employee_Code.HelpText = "";
            this.ctxt_Employee_Code.LabelText = "Code";
            this.ctxt_Employee_Code.Location = new System.Drawing.Point(10, 26);
            this.ctxt_Employee_Code.Name = "ctxt_Employee_Code";
            this.ctxt_Employee_Code.Size = new System.Drawing.Size(334, 24);
            this.ctxt_Employee_Code.TabIndex = 0;
            this.ctxt_Employee_Code.Text = "Code";
            // 
            // ctxt_Employee_Name_VNM
            // 
            this.ctxt_Employee_Name_VNM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctxt_Employee_Name_VNM.HelpText = "";
            this.ctxt_Employee_Name_VNM.LabelText = "Full name";
            this.ctxt_Employee_Name_VNM.Location = new System.Drawing.Point(10, 56);
            this.ctxt_Employee_Name_VNM.Name = "ctxt_Employee_Name_VNM";
            this.ctxt_Employee_Name_VNM.Size = new System.Drawing.Size(334, 24);
            this.ctxt_Employee_Name_VNM.TabIndex = 1;
            this.ctxt_Employee_Name_VNM.Text = "Full name";
            // 
            // cboEmployee_Sex
            // 
            this.cboEmployee_Sex.HelpText = "";
            this.cboEmployee_Sex.LabelText = "Gender";
            this.cboEmployee_Sex.Location = new System.Drawing.Point(10, 86);
            this.cboEmployee_Sex.Name = "cboEmployee_Sex";
            this.cboEmployee_Sex.Size = new System.Drawing.Size(334, 24);
            this.cboEmployee_Sex.TabIndex = 2;
            this.cboEmployee_Sex.Text = "Gender";
            // 
            // dt_Employee_Landing_Date
            // 
            this.dt_Employee_Landing_Date.HelpText = "";
            this.dt_Employee_Landing_Date.IsChanged = false;
            this.dt_Employee_Landing_Date.LabelText = "Start date";
            this.dt_Employee_Landing_Date.Location = new System.Drawing.Point(10, 116);
            this.dt_Employee_Landing_Date.Name = "dt_Employee_Landing_Date";
            this.dt_Employee_Landing_Date.Size = new System.Drawing.Size(334, 24);
            this.dt_Employee_Landing_Date.TabIndex = 3;
            this.dt_Employee_Landing_Date.Text = "Start date";
            // 
            // ctxt_Email_Official
            // 
            this.ctxt_Email_Official.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctxt_Email_Official.HelpText = "";
            this.ctxt_Email_Official.LabelText = "Email Official";
            this.ctxt_Email_Official.Location = new System.Drawing.Point(685, 26);
            this.ctxt_Email_Official.Name = "ctxt_Email_Official";
            this.ctxt_Email_Official.Size = new System.Drawing.Size(334, 24);
            this.ctxt_Email_Official.TabIndex = 4;
            this.ctxt_Email_Official.Text = "Email Official";
            // 
            // cmruOrganization_Name
            // 
            this.cmruOrganization_Name.HelpText = "";
            this.cmruOrganization_Name.LabelLength = 90;
            this.cmruOrganization_Name.LabelText = "Department/Team";
            this.cmruOrganization_Name.Location = new System.Drawing.Point(18, 146);
            this.cmruOrganization_Name.Name = "cmruOrganization_Name";
            this.cmruOrganization_Name.Size = new System.Drawing.Size(326, 24);
            this.cmruOrganization_Name.TabIndex = 5;
            this.cmruOrganization_Name.Text = "Department/Team";
            // 
            // garreriaGroupBox8
            // 
            this.garreriaGroupBox8.Controls.Add(this.ctxt_Employee_Code);
            this.garreriaGroupBox8.Controls.Add(this.cboEmployee_Accept_Status);
            this.garreriaGroupBox8.Controls.Add(this.ctxt_Employee_Name_VNM);
            this.garreriaGroupBox8.Controls.Add(this.cboEmployee_Sex);
            this.garreriaGroupBox8.Controls.Add(this.dt_Employee_Landing_Date);
            this.garreriaGroupBox8.Controls.Add(this.ctxt_Email_Official);
            this.garreriaGroupBox8.Controls.Add(this.cmruOrganization_Name);
            this.garreriaGroupBox8.Controls.Add(this.ctxt_Note_Employee_Accept);
            this.garreriaGroupBox8.Location = new System.Drawing.Point(5, 5);
            this.garreriaGroupBox8.Name = "garreriaGroupBox8";
            this.garreriaGroupBox8.Size = new System.Drawing.Size(1347, 125);
            this.garreriaGroupBox8.TabIndex = 6;
            this.garreriaGroupBox8.Text = "Information";
            // 
            // ctxt_Note_Employee_Accept
            // 
            this.ctxt_Note_Employee_Accept.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctxt_Note_Employee_Accept.HelpText = "";
            this.ctxt_Note_Employee_Accept.LabelText = "Reason...";
            this.ctxt_Note_Employee_Accept.Location = new System.Drawing.Point(1020, 86);
            this.ctxt_Note_Employee_Accept.Name = "ctxt_Note_Employee_Accept";
            this.ctxt_Note_Employee_Accept.Size = new System.Drawing.Size(318, 24);
            this.ctxt_Note_Employee_Accept.TabIndex = 7;
            this.ctxt_Note_Employee_Accept.Text = "Reason...";
            // 
            // cboEmployee_Accept_Status
            // 
            this.cboEmployee_Accept_Status.HelpText = "";
            this.cboEmployee_Accept_Status.LabelText = "Status";
            this.cboEmployee_Accept_Status.Location = new System.Drawing.Point(685, 86);
            this.cboEmployee_Accept_Status.Name = "cboEmployee_Accept_Status";
            this.cboEmployee_Accept_Status.Size = new System.Drawing.Size(326, 24);
            this.cboEmployee_Accept_Status.TabIndex = 6;
            this.cboEmployee_Accept_Status.Text = "Status";
            // 
            // FrmHr_Employee_Update_Status
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1362, 212);
            this.Name = "FrmHr_Employee_Update_Status";
            this.Text = "Information";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox8)).EndInit();
            this.garreriaGroupBox8.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code

        /// <summary>
        /// Every control here except the group box is bound to a column in BinControls; the group
        /// box only holds the others.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom ctxt_Employee_Code;
        private GARRERIA.Base.Controls.GARRERIATextCom ctxt_Employee_Name_VNM;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboEmployee_Sex;
        private GARRERIA.Base.Controls.GARRERIADateCom dt_Employee_Landing_Date;
        private GARRERIA.Base.Controls.GARRERIATextCom ctxt_Email_Official;
        private GARRERIA.Base.Controls.FTSMRUEditCom cmruOrganization_Name;
        private GARRERIA.Base.Controls.GARRERIAGroupBox garreriaGroupBox8;
        private GARRERIA.Base.Controls.GARRERIATextCom ctxt_Note_Employee_Accept;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboEmployee_Accept_Status;
    }
}
