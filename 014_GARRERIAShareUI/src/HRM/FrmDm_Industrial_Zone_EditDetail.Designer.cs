using System;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

using System.Windows.Forms;


namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Industrial_Zone_EditDetail : FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components = null;

        public FrmDm_Industrial_Zone_EditDetail()
        {
            InitializeComponent();
        }

        public FrmDm_Industrial_Zone_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();

            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;

            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }

        public override void LoadData()
        {
            DataObject = new GARRERIA.ShareBusiness.HR.Dm_Industrial_Zone(GARRERIAMain);
        }

        public override void BinControls()
        {
            txtIndustrial_Zone_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".INDUSTRIAL_ZONE_ID");
            txtIndustrial_Zone_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".INDUSTRIAL_ZONE_NAME");
            txtProvince_Id.txtID.DataBindings.Add("editValue", DataObject.DataSet, DataObject.TableName + ".PROVINCE_ID");
        }

        public override void SetControls()
        {
            txtIndustrial_Zone_Id.SetCase(true);
            txtIndustrial_Zone_Id.SetTextLength(DataObject.GetFieldInfo("INDUSTRIAL_ZONE_ID"));
            txtIndustrial_Zone_Name.SetTextLength(DataObject.GetFieldInfo("INDUSTRIAL_ZONE_NAME"));
            txtProvince_Id.Set(GARRERIAMain, DataObject.DataSet, "DM_PROVINCES", ListType.GRID, false);
            FocusControl = txtIndustrial_Zone_Id;
        } 
        
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {            base.LoadLayout(ftsmain);
            if (FlagNew)
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            txtProvince_Id.UpdateInfo();
            if (FlagNew == false)
            {
                txtIndustrial_Zone_Id.Enabled = false;
            }
            else
            {
                txtIndustrial_Zone_Id.Enabled = true;
            }
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }   

        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        } 

        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                GARRERIANameIDCom t = (GARRERIANameIDCom)sender;
                t.ProcessLookup();
                if (t.IsChanged)
                {
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception exx)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exx);
            }
        }

        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                GARRERIANameIDCom t = (GARRERIANameIDCom)sender;
                t.ProcessMa();
                if (t.IsChanged)
                {
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception exx)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exx);
            }
        }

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
            garreriaShadowpanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            txtIndustrial_Zone_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            txtIndustrial_Zone_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            txtProvince_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            ((System.ComponentModel.ISupportInitialize)palMain).BeginInit();
            palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)garreriaShadowpanel).BeginInit();
            garreriaShadowpanel.SuspendLayout();
            SuspendLayout();
            // 
            // toolbar
            // 
            toolbar.Size = new System.Drawing.Size(385, 26);
            // 
            // palMain
            // 
            palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            palMain.Appearance.Options.UseBackColor = true;
            palMain.Controls.Add(garreriaShadowpanel);
            palMain.NoBorderColor = true;
            palMain.Size = new System.Drawing.Size(385, 118);
            // 
            // garreriaShadowpanel
            // 
            garreriaShadowpanel.Appearance.BackColor = System.Drawing.SystemColors.Control;
            garreriaShadowpanel.Appearance.Options.UseBackColor = true;
            garreriaShadowpanel.BorderColor = System.Drawing.Color.Empty;
            garreriaShadowpanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            garreriaShadowpanel.Controls.Add(txtIndustrial_Zone_Id);
            garreriaShadowpanel.Controls.Add(txtIndustrial_Zone_Name);
            garreriaShadowpanel.Controls.Add(txtProvince_Id);
            garreriaShadowpanel.Location = new System.Drawing.Point(3, 6);
            garreriaShadowpanel.Name = "garreriaShadowpanel";
            garreriaShadowpanel.NoBorderColor = true;
            garreriaShadowpanel.Size = new System.Drawing.Size(371, 85);
            garreriaShadowpanel.SkinBackColor = System.Drawing.SystemColors.Control;
            garreriaShadowpanel.TabIndex = 0;
            // 
            // txtIndustrial_Zone_Id
            // 
            txtIndustrial_Zone_Id.BackColor = System.Drawing.Color.Transparent;
            txtIndustrial_Zone_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            txtIndustrial_Zone_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            txtIndustrial_Zone_Id.HelpText = "";
            txtIndustrial_Zone_Id.LabelLength = 100;
            txtIndustrial_Zone_Id.LabelText = "Mã KCN:";
            txtIndustrial_Zone_Id.Location = new System.Drawing.Point(9, 3);
            txtIndustrial_Zone_Id.Name = "txtIndustrial_Zone_Id";
            txtIndustrial_Zone_Id.Size = new System.Drawing.Size(217, 20);
            txtIndustrial_Zone_Id.TabIndex = 0;
            txtIndustrial_Zone_Id.Text = "Mã KCN:";
            // 
            // txtIndustrial_Zone_Name
            // 
            txtIndustrial_Zone_Name.BackColor = System.Drawing.Color.Transparent;
            txtIndustrial_Zone_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            txtIndustrial_Zone_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            txtIndustrial_Zone_Name.HelpText = "";
            txtIndustrial_Zone_Name.LabelLength = 100;
            txtIndustrial_Zone_Name.LabelText = "Tên KCN:";
            txtIndustrial_Zone_Name.Location = new System.Drawing.Point(9, 29);
            txtIndustrial_Zone_Name.Name = "txtIndustrial_Zone_Name";
            txtIndustrial_Zone_Name.Size = new System.Drawing.Size(355, 20);
            txtIndustrial_Zone_Name.TabIndex = 1;
            txtIndustrial_Zone_Name.Text = "Tên KCN:";
            // 
            // txtProvince_Id
            // 
            txtProvince_Id.BackColor = System.Drawing.Color.Transparent;
            txtProvince_Id.Condition = "";
            txtProvince_Id.DisplayName = "";
            txtProvince_Id.HelpText = "";
            txtProvince_Id.IsChanged = false;
            txtProvince_Id.LabelLength = 100;
            txtProvince_Id.LabelText = "Thuộc Tỉnh/TP";
            txtProvince_Id.Location = new System.Drawing.Point(9, 55);
            txtProvince_Id.Name = "txtProvince_Id";
            txtProvince_Id.Size = new System.Drawing.Size(355, 20);
            txtProvince_Id.TabIndex = 2;
            txtProvince_Id.Text = "Thuộc Tỉnh/TP";
            txtProvince_Id.TextIDLength = 115;
            txtProvince_Id.TextNameLength = 140;
            txtProvince_Id.Lookup += Control_Lookup;
            txtProvince_Id.Leave += Control_Leave;
            // 
            // FrmDm_Industrial_Zone_EditDetail
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(385, 144);
            Name = "FrmDm_Industrial_Zone_EditDetail";
            Text = "FrmDm_Dictricts_EditDetail";
            ((System.ComponentModel.ISupportInitialize)palMain).EndInit();
            palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)garreriaShadowpanel).EndInit();
            garreriaShadowpanel.ResumeLayout(false);
            ResumeLayout(false);
        }


        #endregion

        private GARRERIAShadowPanel garreriaShadowpanel;
        private GARRERIATextCom txtIndustrial_Zone_Id;
        private GARRERIATextCom txtIndustrial_Zone_Name;
        private GARRERIANameIDCom txtProvince_Id;


    }
}
