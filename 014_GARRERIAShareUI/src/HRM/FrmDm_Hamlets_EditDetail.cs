/*
 * Edit form for a single hamlet record. The constructor records whether the record is new, its
 * parent list form and its id, then builds the controls and binds them to the HAMLET_ID,
 * HAMLET_NAME and COMMUNE_ID columns of the Dm_Hamlets data set. It then either starts a new
 * record or loads the existing one by id. The commune picker works through lookup and leave
 * handlers, which commit the binding when its value changed. UpdateInfo locks the hamlet code once
 * the record is no longer new, and handler errors go to the main exception manager.
 */
using System;
using System.Data;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Hamlets_EditDetail : FrmDataEditDetail
    {
        #region DESIGNER

        /// <summary>
        /// Designer container; InitializeComponent in this form never assigns it, so it stays null
        /// and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private GARRERIAShadowPanel garreriaShadowpanel;
        private GARRERIATextCom txtHamlet_Id;
        private GARRERIATextCom txtHamlet_Name;
        /// <summary>
        /// Name/ID pair control for the parent commune; only its ID box is bound, and its Lookup
        /// and Leave events go to Control_Lookup and Control_Leave.
        /// </summary>
        private GARRERIANameIDCom txtCommune_Id;

        #endregion

        public FrmDm_Hamlets_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Khoi tao giao dien
        /// </summary>
        public FrmDm_Hamlets_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // These are set before the setup steps because the branch below reads FlagNew and
            // LoadDataByID reads IdValue.
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            // BinControls and SetControls both use DataObject, which LoadData assigns, so it must
            // already exist here.
            BinControls();
            SetControls();
            this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            // A new record starts empty; otherwise the existing hamlet is fetched by IdValue into
            // the bound data set, and the bindings fill the controls from it.
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }
        /// <summary>
        /// nap du lieu
        /// </summary>
        public override void LoadData()
        {
            // Creates the Dm_Hamlets business object whose DataSet, TableName and field info every
            // binding and control setting in this form uses.
            DataObject = new Dm_Hamlets(GARRERIAMain);
        }
        /// <summary>
        /// Gan du lieu vao control
        /// </summary>
        public override void BinControls()
        {
            // Each binding path is the data object's TableName followed by the column, such as
            // TableName + ".HAMLET_ID".
            this.txtHamlet_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".HAMLET_ID");
            this.txtHamlet_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".HAMLET_NAME");
            this.txtCommune_Id.txtID.DataBindings.Add("editValue", DataObject.DataSet, DataObject.TableName + ".COMMUNE_ID");
        }
        /// <summary>
        /// Cau hinh control
        /// </summary>
        public override void SetControls()
        {
            this.txtHamlet_Id.SetCase(true);
            // Input length for the code and name boxes comes from each column's field info rather
            // than a fixed number.
            this.txtHamlet_Id.SetTextLength(DataObject.GetFieldInfo("HAMLET_ID"));

            this.txtHamlet_Name.SetTextLength(DataObject.GetFieldInfo("HAMLET_NAME"));
            // Connects the commune picker to the DM_COMMUNES list in grid mode.
            this.txtCommune_Id.Set(GARRERIAMain, DataObject.DataSet, "DM_COMMUNES", ListType.GRID, false);
            this.FocusControl = txtHamlet_Id;
        }
        /// <summary>
        /// Bo tri giao dien
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Save-and-New is shown only when the form is working on a new record.
            if (FlagNew)
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            else
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        /// <summary>
        /// Cap nhat thong tin truoc khi luu
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            this.txtCommune_Id.UpdateInfo();
            // The hamlet code stays editable only for new records, so an existing record's key
            // cannot be changed from this form.
            if (!FlagNew)
                this.txtHamlet_Id.Enabled = false;
            else
                this.txtHamlet_Id.Enabled = true;
        }
        #region Xu ly su kien

        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Resolves the edit-detail form type for a table name through GetTypeDic;
            // GetFrmDicList does the same for list forms.
            var frmType = GetTypeDic.GetTypeEditDetail(tablename);
            return frmType;
        }
        public override Type GetFrmDicList(string tablename)
        {
            var frmType = GetTypeDic.GetTypeList(tablename);
            return frmType;
        }

        #region Utilities

        private void Control_Lookup(object sender, System.EventArgs e)
        {
            // EndCurrentEdit pushes the picked value from the bound control into the current data
            // row, and it runs only when IsChanged is set, so an unchanged pick commits nothing.
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                //Cau lenh nay de bao cho GARRERIAForm biet la dang IsModified
                if (((GARRERIANameIDCom)sender).IsChanged)
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
            }
            catch (GARRERIAException fe)
            {
                // Framework exceptions and all other exceptions both go to the main exception
                // manager, so a failed lookup is reported instead of escaping the event handler.
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void Control_Leave(object sender, System.EventArgs e)
        {
            // Same flow as Control_Lookup, but it runs ProcessMa when focus leaves the commune
            // picker.
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                //Cau lenh nay de bao cho GARRERIAForm biet la dang IsModified
                if (((GARRERIANameIDCom)sender).IsChanged)
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only when disposing managed resources, then lets the
            // base form clean up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);


        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.garreriaShadowpanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtHamlet_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtHamlet_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtCommune_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowpanel)).BeginInit();
            this.garreriaShadowpanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(385, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.garreriaShadowpanel);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(385, 107);
            // 
            // garreriaShadowpanel
            // 
            this.garreriaShadowpanel.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowpanel.Appearance.Options.UseBackColor = true;
            this.garreriaShadowpanel.BlankWidth = 2;
            this.garreriaShadowpanel.BorderColor = System.Drawing.Color.Gray;
            this.garreriaShadowpanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.garreriaShadowpanel.Controls.Add(this.txtHamlet_Id);
            this.garreriaShadowpanel.Controls.Add(this.txtHamlet_Name);
            this.garreriaShadowpanel.Controls.Add(this.txtCommune_Id);
            this.garreriaShadowpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.garreriaShadowpanel.Location = new System.Drawing.Point(0, 0);
            this.garreriaShadowpanel.Name = "garreriaShadowpanel";
            this.garreriaShadowpanel.Size = new System.Drawing.Size(385, 107);
            this.garreriaShadowpanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowpanel.TabIndex = 0;
            // 
            // txtHamlet_Id
            // 
            this.txtHamlet_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtHamlet_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtHamlet_Id.HelpText = "";
            this.txtHamlet_Id.LabelLength = 100;
            this.txtHamlet_Id.LabelText = "Mã tổ,thôn:";
            this.txtHamlet_Id.Location = new System.Drawing.Point(14, 13);
            this.txtHamlet_Id.Name = "txtHamlet_Id";
            this.txtHamlet_Id.Size = new System.Drawing.Size(186, 20);
            this.txtHamlet_Id.TabIndex = 0;
            this.txtHamlet_Id.Text = "Mã tổ,thôn:";
            // 
            // txtHamlet_Name
            // 
            this.txtHamlet_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtHamlet_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtHamlet_Name.HelpText = "";
            this.txtHamlet_Name.LabelLength = 100;
            this.txtHamlet_Name.LabelText = "Tên tổ, thôn:";
            this.txtHamlet_Name.Location = new System.Drawing.Point(14, 39);
            this.txtHamlet_Name.Name = "txtHamlet_Name";
            this.txtHamlet_Name.Size = new System.Drawing.Size(355, 20);
            this.txtHamlet_Name.TabIndex = 1;
            this.txtHamlet_Name.Text = "Tên tổ, thôn:";
            // 
            // txtCommune_Id
            // 
            this.txtCommune_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtCommune_Id.DisplayName = "";
            this.txtCommune_Id.HelpText = "";
            this.txtCommune_Id.IsChanged = false;
            this.txtCommune_Id.LabelLength = 100;
            this.txtCommune_Id.LabelText = "Thuộc phường/xã:";
            this.txtCommune_Id.Location = new System.Drawing.Point(14, 65);
            this.txtCommune_Id.Name = "txtCommune_Id";
            this.txtCommune_Id.Size = new System.Drawing.Size(355, 20);
            this.txtCommune_Id.TabIndex = 2;
            this.txtCommune_Id.Text = "Thuộc phường/xã:";
            this.txtCommune_Id.TextIDLength = 85;
            this.txtCommune_Id.TextNameLength = 170;
            this.txtCommune_Id.Lookup += new LookupEventHandler(this.Control_Lookup);
            this.txtCommune_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // FrmDm_Hamlets_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(385, 133);
            this.Name = "FrmDm_Hamlets_EditDetail";
            this.Text = "FrmDm_Hamlets_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowpanel)).EndInit();
            this.garreriaShadowpanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
