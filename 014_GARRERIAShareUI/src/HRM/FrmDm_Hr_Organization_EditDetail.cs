/*
 * Edits one organization row held by a Dm_HR_Organization data object, with text boxes and combos
 * bound straight to columns of its table so that edits land in the DataTable. The constructor runs
 * LoadLayout, LayoutItems, BinControls and SetControls in that order. It then either adds a new
 * row under the given parent or moves the binding position to the row whose id matches. LoadData
 * assigns DataObject and mDm_Organization, which binding and setup both dereference. UpdateRecord
 * saves through UpdateData and then reports the deleted or changed row to a parent list or tree
 * form.
 */
using System;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Base.Business;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;               
namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Hr_Organization_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Typed reference to the same instance as DataObject, set in LoadData.
        /// </summary>
        Dm_HR_Organization mDm_Organization;
        private IContainer components;
        protected GARRERIATextCom txtOrganization_Id;
        protected GARRERIATextCom txtOrganization_Name;
        private GARRERIAComboCom garreriaComboCom;
        private GARRERIAComboCom cbOrganization;
        private GARRERIAComboCom txtcboOrganizationType;
        protected GARRERIATextCom txtPr_Organization_Name_Other;
        protected GARRERIATextCom txtPr_Organization_Name_En;
        private GARRERIAComboCom txtcbAccount_Id;

        /// <summary>
        /// Parent id given by the caller; NewRecord writes it into both parent columns and derives
        /// ORGANIZATION_ID from it.
        /// </summary>
        string mParentNode = string.Empty;

        public FrmDm_Hr_Organization_EditDetail()
        {           
            InitializeComponent();
        }

        public FrmDm_Hr_Organization_EditDetail(GARRERIAMain ftsmain, GARRERIAForm frm, Boolean isnew, bool SaveandClose, object id, string parentNode, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            mParentNode = parentNode;

            InitializeComponent();

            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();

            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;

            // New mode adds a row. Edit mode scans for the row whose IdField equals IdValue.
            // Example: ids A, B, C and IdValue B stop the loop at position 1. With no match the
            // position ends at the last row, and with an empty table it stays -1.
            if (FlagNew == true )
            {                
                NewRecord();               
            }
            else
            {
                BindingManagerBase bm = BindingContext[DataObject.DataSet, DataObject.TableName];
                int position = -1;
                for (int i = 0; i < DataObject.DataTable.Rows.Count; i++)
                {
                    position++;
                    if (DataObject.DataTable.Rows[i][DataObject.IdField].Equals(IdValue))
                    {
                        break;
                    }
                }
                bm.Position = position;
            }              
        }

        public override void NewRecord()
        {
            // Adds a row only when CheckChanged is not Canceled, so pending edits on the current
            // row are dealt with first.
            if (CheckChanged() != ChangedStatus.Canceled)
            {
                DataRow dr = DataObject.AddNew();
                // Both parent columns get the same parent id.
                dr["HR_PARENT_ORGANIZATION_ID"] = mParentNode;
                dr["PR_PARENT_ORGANIZATION_ID"] = mParentNode;

                // The organization id of the new row is looked up from the parent through
                // GetRootOrganizationID.
                dr["ORGANIZATION_ID"] = Dm_HR_Organization.GetRootOrganizationID(GARRERIAMain, mParentNode);
                
                // Commits the initial values before the binding position moves onto the row.
                dr.EndEdit();

                BindingContext[DataObject.DataSet, DataObject.TableName].Position = DataObject.DataTable.Rows.Count;

                // With FlagNew set, UpdateInfo leaves the id box enabled for the new row.
                UpdateInfo();
                ConfigAction();

                if (FocusControl != null)
                {
                    FocusControl.Focus();

                }
            }
        }


        public override void UpdateRecord()
        {

            // Pushes pending control edits into the bound row so that HasChanged sees them.
            this.EndEdit();
            // Returns with nothing saved when the table is empty or has no changes.
            if (mDm_Organization.DataTable.Rows.Count == 0 || !mDm_Organization.HasChanged())
            {
                return;
            }            

            CheckFormRequire(palMain);

            bool flagDelete = false;
            object idV;
            bool flagUpdate = false;
            BindingManagerBase b = BindingContext[mDm_Organization.DataSet, mDm_Organization.TableName];

            // A deleted row's current values cannot be read in ADO.NET, so its id comes from the
            // Original version.
            if ((mDm_Organization.DataTable.Rows.Count > 0) && (mDm_Organization.DataTable.Rows[b.Position].RowState == DataRowState.Deleted))
            {
                idV = mDm_Organization.DataTable.Rows[b.Position][mDm_Organization.IdField, DataRowVersion.Original];
                flagDelete = true;
            }
            else
            {
                idV = mDm_Organization.DataTable.Rows[b.Position][mDm_Organization.IdField];
                // Only Modified rows set flagUpdate; an Added row leaves it false when passed to
                // the parent.
                if ((mDm_Organization.DataTable.Rows.Count > 0) && (mDm_Organization.DataTable.Rows[b.Position].RowState == DataRowState.Modified))// chinh sua du lieu
                {
                    flagUpdate = true;
                }
            }  

            // The id typed in the form is handed to the data object before UpdateData.
            mDm_Organization.Edit_Organization = txtOrganization_Id.Textbox.EditValue.ToString();
            mDm_Organization.UpdateData();

            // The copy is taken after UpdateData, and its row at the binding position is what the
            // parent receives.
            DataTable dt = mDm_Organization.DataTable.Copy();
            if (FrmParent != null)
            {                
                    // A deletion is reported by id; otherwise the saved row is passed with
                    // flagUpdate. Parent forms of other types are not notified.
                    if (flagDelete)
                    {
                        if (FrmParent is FrmDataList)
                        {
                            ((FrmDataList)(FrmParent)).UpdateDeletedRecord(idV);
                        }
                        else if (FrmParent is FrmDataTreeList)
                        {
                            ((FrmDataTreeList)(FrmParent)).UpdateDeletedRecord(idV);
                        }
                    }
                    else if (dt.Rows.Count > 0)
                    {
                        if (FrmParent is FrmDataList)
                        {
                            ((FrmDataList)(FrmParent)).UpdateChangeRecord(dt.Rows[b.Position], flagUpdate);
                        }
                        else if (FrmParent is FrmDataTreeList)
                        {
                            ((FrmDataTreeList)(FrmParent)).UpdateChangeRecord(dt.Rows[b.Position], flagUpdate);
                        }
                    }              
            }
        }

        /// <summary>
        /// Sets up a flow layout over panelmain with 3-pixel margins, 15-pixel gaps and leading
        /// alignment.
        /// </summary>
        public override void LayoutItems()
        {
            FlowLayout flay =new FlowLayout();
            flay.ContainerControl = panelmain;
            flay.TopMargin = 3;
            flay.BottomMargin = 3;
            flay.HorzNearMargin = 3;
            flay.VGap = 15;
            flay.HGap = 15;
            flay.AutoLayout = false;
            flay.Alignment = FlowAlignment.Leading;
            
        }

        /// <summary>
        /// Creates the data object and keeps a typed reference to it for the other methods.
        /// </summary>
        public override void LoadData()
        {

            DataObject = new Dm_HR_Organization(GARRERIAMain);
            mDm_Organization = (Dm_HR_Organization)DataObject;
        }

        /// <summary>
        /// Every control binds its EditValue to one column of the organization table. The parent,
        /// organization and account combos hold ids in those columns.
        /// </summary>
        public override void BinControls()
        {
            this.txtOrganization_Id.Textbox.DataBindings.Add("EditValue", mDm_Organization.DataSet, mDm_Organization.TableName + ".PR_ORGANIZATION_ID");
            this.txtOrganization_Name.Textbox.DataBindings.Add("EditValue", mDm_Organization.DataSet, mDm_Organization.TableName + ".PR_ORGANIZATION_NAME");
            this.txtPr_Organization_Name_En.Textbox.DataBindings.Add("EditValue", mDm_Organization.DataSet, mDm_Organization.TableName + ".PR_ORGANIZATION_NAME_EN");
            this.txtPr_Organization_Name_Other.Textbox.DataBindings.Add("EditValue", mDm_Organization.DataSet, mDm_Organization.TableName + ".PR_ORGANIZATION_NAME_OTHER");

            this.garreriaComboCom.ComboBox.DataBindings.Add("EditValue", mDm_Organization.DataSet, mDm_Organization.TableName + ".HR_PARENT_ORGANIZATION_ID");
            this.cbOrganization.ComboBox.DataBindings.Add("EditValue", mDm_Organization.DataSet, mDm_Organization.TableName + ".ORGANIZATION_ID");
            this.txtcboOrganizationType.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".HR_ORGANIZATION_TYPE");
            this.txtcbAccount_Id.ComboBox.DataBindings.Add("EditValue", mDm_Organization.DataSet, mDm_Organization.TableName + ".ACCOUNT_ID");

        }

        /// <summary>
        /// The id and name boxes take their length limits from the field info. The parent,
        /// organization and account combos are filled from lookup tables and show names only. The
        /// type combo takes its list from Hr_Organization_Type.
        /// </summary>
        public override void SetControls()
        {
            this.txtOrganization_Id.SetCase(true);
            txtOrganization_Id.SetTextLength(mDm_Organization.GetFieldInfo("PR_ORGANIZATION_ID"));
            txtOrganization_Name.SetTextLength(mDm_Organization.GetFieldInfo("PR_ORGANIZATION_NAME"));
            
            garreriaComboCom.Set(this.GARRERIAMain, "DM_PR_HR_ORGANIZATION", mDm_Organization.DataSet, "PR_ORGANIZATION_ID", "PR_ORGANIZATION_NAME", ComboComType.NameOnly, true);
            cbOrganization.Set(this.GARRERIAMain, "DM_ORGANIZATION", mDm_Organization.DataSet, "ORGANIZATION_ID", "ORGANIZATION_NAME", ComboComType.NameOnly, true);
            txtcboOrganizationType.Set(Hr_Organization_Type.GetOrganizationTypeList(this.GARRERIAMain));
            txtcbAccount_Id.Set(this.GARRERIAMain, "DM_ACCOUNT", mDm_Organization.DataSet, "ACCOUNT_ID", "ACCOUNT_NAME", ComboComType.NameOnly, true);
        }

        #region Events

        /// <summary>
        /// Runs the lookup of the sending control and hands any exception to the exception manager
        /// instead of letting it escape the event.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs ProcessMa on the control being left, with the same exception routing as
        /// Control_Lookup.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        /// <summary>
        /// The id box is editable only for a new record, so an existing row's key cannot be
        /// retyped.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            if (FlagNew == false)
            {
                this.txtOrganization_Id.Enabled = false;
            }
            else
            {
                this.txtOrganization_Id.Enabled = true;
            }
        }

        /// <summary>
        /// Disposes the designer components container, then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Creates the eight field controls, places them in palMain and sets labels, positions,
        /// sizes and tab order. The panel stays suspended until everything is added.
        /// </summary>
        private void InitializeComponent()
        {


            this.txtOrganization_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtOrganization_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaComboCom = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cbOrganization = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtcboOrganizationType = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtPr_Organization_Name_En = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPr_Organization_Name_Other = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtcbAccount_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();

            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();

            this.toolbar.Size = new System.Drawing.Size(408, 26);

            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtcbAccount_Id);
            this.palMain.Controls.Add(this.txtPr_Organization_Name_Other);
            this.palMain.Controls.Add(this.txtPr_Organization_Name_En);
            this.palMain.Controls.Add(this.txtOrganization_Id);
            this.palMain.Controls.Add(this.txtOrganization_Name);
            this.palMain.Controls.Add(this.garreriaComboCom);
            this.palMain.Controls.Add(this.txtcboOrganizationType);
            this.palMain.Controls.Add(this.cbOrganization);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(408, 227);

            this.txtOrganization_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtOrganization_Id.HelpText = "";
            this.txtOrganization_Id.LabelLength = 100;
            this.txtOrganization_Id.LabelText = "Mã phòng ban : ";
            this.txtOrganization_Id.Location = new System.Drawing.Point(13, 9);
            this.txtOrganization_Id.Name = "txtOrganization_Id";
            this.txtOrganization_Id.Size = new System.Drawing.Size(236, 20);
            this.txtOrganization_Id.TabIndex = 0;
            this.txtOrganization_Id.Text = "Mã phòng ban : ";

            this.txtOrganization_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtOrganization_Name.HelpText = "";
            this.txtOrganization_Name.LabelLength = 100;
            this.txtOrganization_Name.LabelText = "Tên phòng ban : ";
            this.txtOrganization_Name.Location = new System.Drawing.Point(13, 33);
            this.txtOrganization_Name.Name = "txtOrganization_Name";
            this.txtOrganization_Name.Size = new System.Drawing.Size(380, 20);
            this.txtOrganization_Name.TabIndex = 1;
            this.txtOrganization_Name.Text = "Tên phòng ban : ";


            this.garreriaComboCom.BackColor = System.Drawing.Color.Transparent;
            this.garreriaComboCom.HelpText = "";
            this.garreriaComboCom.IsChanged = false;
            this.garreriaComboCom.LabelLength = 100;
            this.garreriaComboCom.LabelText = "Thuộc phòng ban : ";
            this.garreriaComboCom.Location = new System.Drawing.Point(13, 112);
            this.garreriaComboCom.Name = "garreriaComboCom";
            this.garreriaComboCom.Size = new System.Drawing.Size(379, 20);
            this.garreriaComboCom.TabIndex = 2;
            this.garreriaComboCom.Text = "Thuộc phòng ban : ";

            this.cbOrganization.BackColor = System.Drawing.Color.Transparent;
            this.cbOrganization.HelpText = "";
            this.cbOrganization.IsChanged = false;
            this.cbOrganization.LabelLength = 100;
            this.cbOrganization.LabelText = "Đơn vị";
            this.cbOrganization.Location = new System.Drawing.Point(13, 160);
            this.cbOrganization.Name = "cbOrganization";
            this.cbOrganization.Size = new System.Drawing.Size(380, 20);
            this.cbOrganization.TabIndex = 3;
            this.cbOrganization.Text = "Đơn vị";
            // 
            // txtcboOrganizationType
            // 
            this.txtcboOrganizationType.BackColor = System.Drawing.Color.Transparent;
            this.txtcboOrganizationType.HelpText = "";
            this.txtcboOrganizationType.IsChanged = false;
            this.txtcboOrganizationType.LabelLength = 100;
            this.txtcboOrganizationType.LabelText = "Thuộc nhóm";
            this.txtcboOrganizationType.Location = new System.Drawing.Point(13, 136);
            this.txtcboOrganizationType.Name = "txtcboOrganizationType";
            this.txtcboOrganizationType.Size = new System.Drawing.Size(379, 20);
            this.txtcboOrganizationType.TabIndex = 14;
            this.txtcboOrganizationType.Text = "Thuộc nhóm";
            // 
            // txtPr_Organization_Name_En
            // 
            this.txtPr_Organization_Name_En.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Organization_Name_En.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Organization_Name_En.HelpText = "";
            this.txtPr_Organization_Name_En.LabelLength = 100;
            this.txtPr_Organization_Name_En.LabelText = "Tên Tiếng Anh";
            this.txtPr_Organization_Name_En.Location = new System.Drawing.Point(13, 58);
            this.txtPr_Organization_Name_En.Name = "txtPr_Organization_Name_En";
            this.txtPr_Organization_Name_En.Size = new System.Drawing.Size(380, 20);
            this.txtPr_Organization_Name_En.TabIndex = 15;
            this.txtPr_Organization_Name_En.Text = "Tên Tiếng Anh";
            // 
            // txtPr_Organization_Name_Other
            // 
            this.txtPr_Organization_Name_Other.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Organization_Name_Other.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Organization_Name_Other.HelpText = "";
            this.txtPr_Organization_Name_Other.LabelLength = 100;
            this.txtPr_Organization_Name_Other.LabelText = "Ngôn ngữ khác : ";
            this.txtPr_Organization_Name_Other.Location = new System.Drawing.Point(13, 82);
            this.txtPr_Organization_Name_Other.Name = "txtPr_Organization_Name_Other";
            this.txtPr_Organization_Name_Other.Size = new System.Drawing.Size(380, 20);
            this.txtPr_Organization_Name_Other.TabIndex = 16;
            this.txtPr_Organization_Name_Other.Text = "Ngôn ngữ khác : ";
            //
            // txtcbAccount_Id
            // 
            this.txtcbAccount_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtcbAccount_Id.HelpText = "";
            this.txtcbAccount_Id.IsChanged = false;
            this.txtcbAccount_Id.LabelLength = 100;
            this.txtcbAccount_Id.LabelText = "Tài khoản";
            this.txtcbAccount_Id.Location = new System.Drawing.Point(13, 184);
            this.txtcbAccount_Id.Name = "txtcbAccount_Id";
            this.txtcbAccount_Id.Size = new System.Drawing.Size(380, 20);
            this.txtcbAccount_Id.TabIndex = 17;
            this.txtcbAccount_Id.Text = "Tài khoản";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(408, 253);
            this.Name = "FrmDm_Hr_Organization_EditDetail";
            this.Text = "FrmDm_Hr_Organization_EditDetail";

            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
