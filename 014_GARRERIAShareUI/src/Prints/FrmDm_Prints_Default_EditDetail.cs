/*
 * Edits one record of the print-defaults table through a Dm_Prints_Default data object. The main
 * constructor stores the new/edit flag, the parent list form and the record id, and builds the
 * controls. It then binds the five data fields, configures the id control, and either starts a new
 * record or loads the one whose id is IdValue. Two "..." buttons fill the organization and
 * transaction textboxes from filtered tables. The id control resolves its code through the Lookup
 * and Leave handlers. Handler errors go to ExceptionManager instead of propagating.
 */
using System;
using System.Windows.Forms;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using DevExpress.XtraBars;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.Prints
{
	public class FrmDm_Prints_Default_EditDetail : FrmDataEditDetail
	{
		private GARRERIACheckCom chkActive;
		private GARRERIANameIDCom txtPrints_Id;
		private GARRERIANumericCom txtPrints_Year;
		private GARRERIAButton cmdTranList;
		private GARRERIATextCom txtTran_Id;
		private GARRERIATextCom txtOrganization_Id;
		private GARRERIAButton cmdOrgList;
        private System.ComponentModel.IContainer components;

		public FrmDm_Prints_Default_EditDetail()
		{
			InitializeComponent();
		}
        /// <summary>
        /// FlagNew, FrmParent and IdValue are assigned before anything else because later steps
        /// read them; for example, the LoadLayout override reads FlagNew. Binding and SetControls
        /// run before the data step, so the controls already point at the table columns when the
        /// new or loaded row appears.
        /// </summary>
        public FrmDm_Prints_Default_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition): base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            this.LayoutItems();
            this.BinControls();
            this.SetControls();
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }

        /// <summary>
        /// Each binding targets the inner editor's EditValue through a "TableName.COLUMN" path, so
        /// DataObject must already exist and its table must hold PRINTS_ID, ORGANIZATION_ID,
        /// TRAN_ID, PRINTS_YEAR and ACTIVE.
        /// </summary>
        public override void BinControls()
        {
            txtPrints_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PRINTS_ID");
            txtOrganization_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ORGANIZATION_ID");
            txtTran_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".TRAN_ID");
            txtPrints_Year.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PRINTS_YEAR");

            chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
        }

        public override void LoadData()
        {
            // Creates the data object this form binds to; the list form builds the same type
            // without the second argument.
            DataObject =  new Dm_Prints_Default(GARRERIAMain, true);
        }

        public override void SetControls()
        {
            // The id textbox length is taken from the PRINTS_ID field info, and initial focus goes
            // to the organization box rather than the id.
            txtPrints_Id.SetCase(true);
            txtPrints_Id.SetTextLength(DataObject.GetFieldInfo("PRINTS_ID"));
            FocusControl = txtOrganization_Id;
            txtPrints_Id.Set(GARRERIAMain, DataObject.DataSet,"DM_PRINTS", false);
        }
        public override void LoadLayout(GARRERIAMain ftsmain) {
            base.LoadLayout(ftsmain);
            // Save-and-New is shown only while creating a record and is hidden when editing an
            // existing one.
            if (FlagNew)
            {
                toolbar.SaveNewVisible = BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Wired only to txtPrints_Id in InitializeComponent; the cast assumes the sender is a
        /// GARRERIANameIDCom.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Runs when focus leaves txtPrints_Id; failures are reported, not rethrown.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The base refresh runs first, then the id control refreshes its own display.
            txtPrints_Id.UpdateInfo();
        }
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        private void cmdTranList_Click(object sender, EventArgs e)
        {
            try
            {
                // Only active transactions whose TRAN_CLASS is SALE or POS_SALE are offered. The
                // picker shows TRAN_ID with TRAN_NAME and targets txtTran_Id's textbox, after
                // which EndEdit is called.
                DataTable dt = GARRERIAMain.TableManager.LoadTableWithFilter("SYS_TRAN", "ACTIVE=1 AND TRAN_CLASS IN ('SALE','POS_SALE')");
                GetItems.GetList(GARRERIAMain, dt, "TRAN_ID", "TRAN_NAME", txtTran_Id.Textbox);
                this.EndEdit();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void cmdOrgList_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern for organizations, limited to ACTIVE=1 rows of DM_ORGANIZATION.
                DataTable dt = GARRERIAMain.TableManager.LoadTableWithFilter("DM_ORGANIZATION", "ACTIVE=1");
                GetItems.GetList(GARRERIAMain, dt, "ORGANIZATION_ID", "ORGANIZATION_NAME", txtOrganization_Id.Textbox);
                this.EndEdit();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #region Code do VS tu sinh ra

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtPrints_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtPrints_Year = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.cmdTranList = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtTran_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtOrganization_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmdOrgList = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.toolbar.Size = new System.Drawing.Size(667, 32);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = global::System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtOrganization_Id);
            this.palMain.Controls.Add(this.cmdOrgList);
            this.palMain.Controls.Add(this.txtTran_Id);
            this.palMain.Controls.Add(this.cmdTranList);
            this.palMain.Controls.Add(this.txtPrints_Id);
            this.palMain.Controls.Add(this.txtPrints_Year);
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.Margin = new System.Windows.Forms.Padding(5);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(667, 182);
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 109;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new System.Drawing.Point(306, 117);
            this.chkActive.Margin = new System.Windows.Forms.Padding(4);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(129, 25);
            this.chkActive.TabIndex = 6;
            this.chkActive.Text = "Active";
            // 
            // txtPrints_Id
            // 
            this.txtPrints_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPrints_Id.Condition = "";
            this.txtPrints_Id.DisplayName = "";
            this.txtPrints_Id.HelpText = "";
            this.txtPrints_Id.IsChanged = false;
            this.txtPrints_Id.LabelLength = 107;
            this.txtPrints_Id.LabelText = "Mã hóa đơn";
            this.txtPrints_Id.Location = new System.Drawing.Point(29, 83);
            this.txtPrints_Id.Margin = new System.Windows.Forms.Padding(4);
            this.txtPrints_Id.Name = "txtPrints_Id";
            this.txtPrints_Id.Size = new System.Drawing.Size(633, 25);
            this.txtPrints_Id.TabIndex = 7;
            this.txtPrints_Id.Text = "Mã hóa đơn";
            this.txtPrints_Id.TextIDLength = 153;
            this.txtPrints_Id.TextNameLength = 373;
            this.txtPrints_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtPrints_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtPrints_Year
            // 
            this.txtPrints_Year.BackColor = System.Drawing.Color.Transparent;
            this.txtPrints_Year.HelpText = "";
            this.txtPrints_Year.IsChanged = false;
            this.txtPrints_Year.LabelLength = 107;
            this.txtPrints_Year.LabelText = "Năm :";
            this.txtPrints_Year.Location = new System.Drawing.Point(29, 117);
            this.txtPrints_Year.Margin = new System.Windows.Forms.Padding(4);
            this.txtPrints_Year.Max = new decimal(new int[] {
        0,
        0,
        0,
        0});
            this.txtPrints_Year.Min = new decimal(new int[] {
        0,
        0,
        0,
        0});
            this.txtPrints_Year.Name = "txtPrints_Year";
            this.txtPrints_Year.Size = new System.Drawing.Size(259, 25);
            this.txtPrints_Year.TabIndex = 5;
            this.txtPrints_Year.Text = "Năm :";
            // 
            // cmdTranList
            // 
            this.cmdTranList.HelpText = "";
            this.cmdTranList.Location = new System.Drawing.Point(600, 54);
            this.cmdTranList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmdTranList.Name = "cmdTranList";
            this.cmdTranList.Size = new System.Drawing.Size(43, 21);
            this.cmdTranList.TabIndex = 11;
            this.cmdTranList.Text = "...";
            this.cmdTranList.Click += new System.EventHandler(this.cmdTranList_Click);
            // 
            // txtTran_Id
            // 
            this.txtTran_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTran_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTran_Id.HelpText = "";
            this.txtTran_Id.LabelLength = 107;
            this.txtTran_Id.LabelText = "Chứng từ :";
            this.txtTran_Id.Location = new System.Drawing.Point(29, 52);
            this.txtTran_Id.Margin = new System.Windows.Forms.Padding(4);
            this.txtTran_Id.Name = "txtTran_Id";
            this.txtTran_Id.Size = new System.Drawing.Size(567, 25);
            this.txtTran_Id.TabIndex = 10;
            this.txtTran_Id.Text = "Chứng từ :";
            // 
            // txtOrganization_Id
            // 
            this.txtOrganization_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtOrganization_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtOrganization_Id.HelpText = "";
            this.txtOrganization_Id.LabelLength = 107;
            this.txtOrganization_Id.LabelText = "Đơn vị :";
            this.txtOrganization_Id.Location = new System.Drawing.Point(29, 19);
            this.txtOrganization_Id.Margin = new System.Windows.Forms.Padding(4);
            this.txtOrganization_Id.Name = "txtOrganization_Id";
            this.txtOrganization_Id.Size = new System.Drawing.Size(567, 25);
            this.txtOrganization_Id.TabIndex = 12;
            this.txtOrganization_Id.Text = "Đơn vị :";
            // 
            // cmdOrgList
            // 
            this.cmdOrgList.HelpText = "";
            this.cmdOrgList.Location = new System.Drawing.Point(600, 21);
            this.cmdOrgList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmdOrgList.Name = "cmdOrgList";
            this.cmdOrgList.Size = new System.Drawing.Size(43, 21);
            this.cmdOrgList.TabIndex = 13;
            this.cmdOrgList.Text = "...";
            this.cmdOrgList.Click += new System.EventHandler(this.cmdOrgList_Click);
            // 
            // FrmDm_Prints_Default_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 214);
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "FrmDm_Prints_Default_EditDetail";
            this.Text = "FrmDm_Prints_Default_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
