/*
 * Detail form for adding or editing one street record held in a Dm_Streets data object. The
 * constructor stores whether the record is new, the parent list and the record ID. It then builds
 * and binds the ID, name and district boxes and sets their limits, and either starts a new record
 * or loads the one with that ID. The district box looks up DM_DISTRICTS, and its Lookup and Leave
 * handlers resolve the value and commit it to the bound row. UpdateInfo locks the street ID while
 * an existing record is edited.
 */
using System;
using System.Data;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Forms;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Streets_EditDetail : FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel garreriaShadowpanel;
        private GARRERIA.Base.Controls.GARRERIATextCom txtStreet_Id;
        private GARRERIA.Base.Controls.GARRERIATextCom txtStreet_Name;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtDistrict_Id;

         public FrmDm_Streets_EditDetail()
            : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// FlagNew, FrmParent and IdValue are set before any setup call so later steps can read
        /// them; the record itself is loaded only after the controls are bound.
        /// </summary>
        public FrmDm_Streets_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            
            // BinControls and SetControls both read DataObject, so the data object must already
            // exist at this point.
            BinControls();
            SetControls();
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                // For an existing record, the row matching IdValue is loaded into the DataSet that
                // the boxes were bound to above.
                DataObject.LoadDataByID(IdValue);
            }
           
        }
        public override void LoadData()
        {
            DataObject = new Dm_Streets(GARRERIAMain);
        }

         public override void BinControls()
        {
            // Each binding path is the table name plus the column, so a table named T gives
            // T.STREET_ID; the table must be in the bound DataSet.
            txtStreet_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".STREET_ID");
            txtStreet_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".STREET_NAME");
            // Only the ID part of the district box is bound, to DISTRICT_ID.
            txtDistrict_Id.txtID.DataBindings.Add("editValue", DataObject.DataSet, DataObject.TableName + ".DISTRICT_ID");
            
        }
         public override void SetControls()
         {
             // SetCase(true) is applied to the ID only, and both length limits come from the field
             // definitions, so they follow the table schema.
             txtStreet_Id.SetCase(true);
             txtStreet_Id.SetTextLength(DataObject.GetFieldInfo("STREET_ID"));
             txtStreet_Name.SetTextLength(DataObject.GetFieldInfo("STREET_NAME"));
             // The district box looks up rows of DM_DISTRICTS from the same DataSet and shows them
             // as a grid list.
             txtDistrict_Id.Set(GARRERIAMain, DataObject.DataSet, "DM_DISTRICTS", GARRERIA.Base.Controls.ListType.GRID);
             FocusControl = txtStreet_Id;
         }
         public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
         {
             base.LoadLayout(ftsmain);
           
             // Save-and-New is offered only while a new record is being created.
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
             // The district lookup box needs its own refresh after the base refresh.
             txtDistrict_Id.UpdateInfo();
            // The street ID can be typed only for a new record and is locked otherwise, so the ID
            // the form was opened with stays fixed.
            if (!FlagNew)
            {
                txtStreet_Id.Enabled  = false;
            }
            else
            {
                txtStreet_Id.Enabled = true;
            }
         }
         public override Type GetFrmDicEditDetail(string tablename)
         {
             return GetTypeDic.GetTypeEditDetail(tablename);
         }
         public override Type GetFrmDicList(string tablename)
         {
             return GetTypeDic.GetTypeList(tablename);
         }

        /// <summary>
        /// Handles the district box's Lookup event. ProcessLookup resolves the choice, and only
        /// when the value changed does EndCurrentEdit push the control values into the current row.
        /// Errors of either kind go to the exception manager instead of escaping the event.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).IsChanged)
                {
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Runs when focus leaves the district box and calls ProcessMa in place of ProcessLookup;
        /// the commit on change and the error handling match Control_Lookup.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).IsChanged)
                {
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the three input boxes on the shadow panel inside palMain and wires the district
        /// box's Lookup and Leave events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.garreriaShadowpanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtStreet_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtStreet_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtDistrict_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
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
            this.garreriaShadowpanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.garreriaShadowpanel.Controls.Add(this.txtStreet_Id);
            this.garreriaShadowpanel.Controls.Add(this.txtStreet_Name);
            this.garreriaShadowpanel.Controls.Add(this.txtDistrict_Id);
            this.garreriaShadowpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.garreriaShadowpanel.Location = new System.Drawing.Point(0, 0);
            this.garreriaShadowpanel.Name = "garreriaShadowpanel";
            this.garreriaShadowpanel.Size = new System.Drawing.Size(385, 107);
            this.garreriaShadowpanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowpanel.TabIndex = 0;
            // 
            // txtStreet_Id
            // 
            this.txtStreet_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtStreet_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtStreet_Id.HelpText = "";
            this.txtStreet_Id.LabelLength = 100;
            this.txtStreet_Id.LabelText = "Mã đường phố:";
            this.txtStreet_Id.Location = new System.Drawing.Point(14, 13);
            this.txtStreet_Id.Name = "txtStreet_Id";
            this.txtStreet_Id.Size = new System.Drawing.Size(186, 20);
            this.txtStreet_Id.TabIndex = 0;
            this.txtStreet_Id.Text = "Mã đường phố:";
            // 
            // txtStreet_Name
            // 
            this.txtStreet_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtStreet_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtStreet_Name.HelpText = "";
            this.txtStreet_Name.LabelLength = 100;
            this.txtStreet_Name.LabelText = "Tên đường phố:";
            this.txtStreet_Name.Location = new System.Drawing.Point(14, 39);
            this.txtStreet_Name.Name = "txtStreet_Name";
            this.txtStreet_Name.Size = new System.Drawing.Size(355, 20);
            this.txtStreet_Name.TabIndex = 1;
            this.txtStreet_Name.Text = "Tên đường phố:";
            // 
            // txtDistrict_Id
            // 
            this.txtDistrict_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtDistrict_Id.DisplayName = "";
            this.txtDistrict_Id.HelpText = "";
            this.txtDistrict_Id.IsChanged = false;
            this.txtDistrict_Id.LabelLength = 100;
            this.txtDistrict_Id.LabelText = "Thuộc quận/huyện:";
            this.txtDistrict_Id.Location = new System.Drawing.Point(14, 65);
            this.txtDistrict_Id.Name = "txtDistrict_Id";
            this.txtDistrict_Id.Size = new System.Drawing.Size(355, 20);
            this.txtDistrict_Id.TabIndex = 2;
            this.txtDistrict_Id.Text = "Thuộc quận/huyện:";
            this.txtDistrict_Id.TextIDLength = 85;
            this.txtDistrict_Id.TextNameLength = 170;
            this.txtDistrict_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtDistrict_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // FrmDm_Streets_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(385, 133);
            this.Name = "FrmDm_Streets_EditDetail";
            this.Text = "FrmDm_Streets_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowpanel)).EndInit();
            this.garreriaShadowpanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
