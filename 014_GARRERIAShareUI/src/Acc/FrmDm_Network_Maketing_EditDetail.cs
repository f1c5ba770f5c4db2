/*
 * Edits one network-marketing unit record held in the data object's table: its parent unit, an
 * administrative address chain, six type lookups, contact fields and validity dates. The
 * constructor stores the mode, the target id and the parent form, then builds and binds the
 * controls. It then either appends a new row or moves the shared binding position to the row whose
 * id matches. Every binding and position lookup uses the same DataSet and table-name key, so they
 * share one currency manager and one current row. Saving ends the edit, persists through the data
 * object and sends the saved row, or the deleted id, back to a list or tree-list parent. Leave and
 * Lookup handlers narrow each address lookup by the value chosen one level above before resolving
 * it.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Forms;
using System.Data;

namespace GARRERIA.ShareUI.Acc
{
    /// <summary>
    /// Takes the toolbar, main panel, data object and record-state members it uses from
    /// FrmDataEditDetail, and adds the field layout, bindings and lookup filters.
    /// </summary>
    public class FrmDm_Network_Maketing_EditDetail : FrmDataEditDetail
    {        
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Key field of the record. It can be edited only while FlagNew is set (see UpdateInfo), it
        /// is set to a casing mode through SetCase, and it gets focus after a new row is added.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom txtNetwordMaketingID;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkActive;
        private GARRERIA.Base.Controls.GARRERIATextCom txtNetwordMaketingTypeName;
        private GARRERIA.Base.Controls.GARRERIANameIDCom cboProvince_ID;
        private GARRERIA.Base.Controls.GARRERIANameIDCom cboDistrict_Id;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtCommune_Id;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtHamlet_Id;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtStreet_Id;
        private GARRERIA.Base.Controls.GARRERIATextCom txtAddress;
        /// <summary>
        /// Parent unit picker. Unlike the other id pickers, its Leave event is ignored and its
        /// Lookup opens a dedicated list dialog.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtParent;
        private GARRERIA.Base.Controls.GARRERIADateCom txtValidDate;
        private GARRERIA.Base.Controls.GARRERIADateCom txtExpireDate;
        private GARRERIA.Base.Controls.GARRERIATextCom txtContactNo;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPhone1;
        private GARRERIA.Base.Controls.GARRERIATextCom txtEmail;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPhone3;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPhone2;
        private GARRERIA.Base.Controls.GARRERIATextCom txtComment;
        /// <summary>
        /// The six type pickers are bound to NETWORK_MAKETING_TYPE1_ID through TYPE6_ID, and each
        /// is set up with its own DM_NETWORK_MAKETING_TYPEn table. None of them ever gets a filter
        /// condition from the handlers.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtNetworkMaketingType5;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtNetworkMaketingType6;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtNetworkMaketingType3;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtNetworkMaketingType4;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtNetworkMaketingType1;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtNetworkMaketingType2;

        #region ========== Constructor ==========   
        /// <summary>
        /// Builds the controls only. This path does no data object setup, binding or record
        /// positioning.
        /// </summary>
        public FrmDm_Network_Maketing_EditDetail()
        {
            InitializeComponent();

        }

        public FrmDm_Network_Maketing_EditDetail(GARRERIAMain ftsmain, GARRERIAForm frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // These must be set before the steps below, because LoadLayout and SetControls branch
            // on FlagNew and the positioning loop compares rows against IdValue.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;            

            InitializeComponent();

            LoadLayout();            
            LayoutItems();
            // Bindings are created before SetControls, so the default dates written there go to
            // controls that are already bound.
            BinControls();
            SetControls();

            // Makes save-and-new visible in both modes, after the layout step has run.
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;

            if (FlagNew)
            {                
                NewRecord();
            }
            else
            {
                //Di chuyen den ban ghi can hien thi
                BindingManagerBase bmb = BindingContext[this.DataObject.DataSet, this.DataObject.TableName];
                // Linear scan for the row whose id field equals IdValue; i ends on the index of
                // the match. Example: ids A, B, C with IdValue B give position 1. With no match, i
                // stops on the last row, and on an empty table it stays -1. The test is
                // object.Equals, so a boxed int id will not match the same number held as a long
                // or a string.
                int i = -1;
                for (int j = 0; j < this.DataObject.DataTable.Rows.Count; j++)
                {
                    ++i;
                    if (this.DataObject.DataTable.Rows[j][this.DataObject.IdField].Equals(this.IdValue))
                        break;
                }
                bmb.Position = i;
            }
        }
        #endregion

        /// <summary>
        /// Proceeds only when CheckChanged does not return Cancel. Otherwise it appends a row,
        /// moves the shared position to it, and then refreshes lookup names, toolbar actions and
        /// focus.
        /// </summary>
        public override void NewRecord()
        {
            //Kiem tra du lieu hien hanh co thay doi tu truoc khong? Neu co thi cho Save
            if (this.CheckChanged() != ChangedStatus.Cancel)
            {
                this.DataObject.AddNew();                
                // Rows.Count is one past the last index. A CurrencyManager clamps an out-of-range
                // position to its last item, so this selects the end of the list.
                this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName].Position = this.DataObject.DataTable.Rows.Count;

                // UpdateInfo runs after the move so that lookup display names and the enabled
                // state of the id box match the new row.
                UpdateInfo();
                ConfigAction();

                if (this.FocusControl != null)
                    this.FocusControl.Focus();
            }
        }

        /// <summary>
        /// Saves the current row and reports the outcome to the parent form. The id, the deleted
        /// flag and the Modified flag are read before UpdateData so that they describe the edit
        /// being saved.
        /// </summary>
        public override void UpdateRecord()
        {
            // Pushes pending control values into the row; without this, HasChanged could miss the
            // last edit.
            EndEdit();

            //Kiem tra xem Dataset co thay doi hay khong? Neu it nhat 1 bang thay doi thi Save
            if (this.DataObject.DataTable.Rows.Count == 0 || !this.DataObject.HasChanged())
            {
                return;
            }

            this.CheckFormRequire(palMain);

            bool deleted = false;
            object id;
            bool isChangeUpdate = false;
            //Xac dinh ban ghi update hien hanh
            BindingManagerBase bmb = BindingContext[this.DataObject.DataSet, this.DataObject.TableName];
            // A deleted row's current values cannot be read, which is why the id comes from the
            // Original version on the next line. The Rows.Count > 0 test always holds here because
            // of the early return.
            if (this.DataObject.DataTable.Rows.Count > 0 && this.DataObject.DataTable.Rows[bmb.Position].RowState == DataRowState.Deleted)
            {
                id = this.DataObject.DataTable.Rows[bmb.Position][this.DataObject.IdField, DataRowVersion.Original];
                deleted = true;
            }
            else
            {
                id = this.DataObject.DataTable.Rows[bmb.Position][this.DataObject.IdField];
                //Xac dinh mot record vua update? (su dung de xac dinh ban ghi nay da co trong danh sach list chua?)
                if (this.DataObject.DataTable.Rows.Count > 0 && this.DataObject.DataTable.Rows[bmb.Position].RowState == DataRowState.Modified)
                {
                    // An Added row leaves this false, which lets the parent tell a new row from a
                    // change to a row it already lists.
                    isChangeUpdate = true;
                }
            }

            this.DataObject.UpdateData();

            // The parent receives a row from this copy, not from the form's own table, and the row
            // is picked by the same binding position used above.
            DataTable dt = this.DataObject.DataTable.Copy();

            // Parents other than FrmDataList or FrmDataTreeList, or a null parent, get no
            // notification.
            if (this.FrmParent != null)
            {
                if (deleted)
                {
                    if (this.FrmParent is FrmDataList)
                        ((FrmDataList)this.FrmParent).UpdateDeletedRecord(id);
                    else if (this.FrmParent is FrmDataTreeList)
                        ((FrmDataTreeList)this.FrmParent).UpdateDeletedRecord(id);
                }
                else
                {
                    if (dt.Rows.Count > 0)
                    {
                        if (this.FrmParent is FrmDataList)
                            ((FrmDataList)this.FrmParent).UpdateChangeRecord(dt.Rows[bmb.Position], isChangeUpdate);
                        else if (this.FrmParent is FrmDataTreeList)
                            ((FrmDataTreeList)this.FrmParent).UpdateChangeRecord(dt.Rows[bmb.Position], isChangeUpdate);
                    }
                }
            }
        }

        /// <summary>
        /// Each control's inner editor is bound through the data-member path "TableName.COLUMN" on
        /// the DataSet. This matches the BindingContext key used elsewhere, so all bindings sit on
        /// one currency manager and a position change moves every control at once.
        /// </summary>
        public override void BinControls()
        {
            //Khoi tao lien ket control voi data - Bat nhay de lien gia tri cua control voi truong tuong ung tren dataset
            this.txtNetwordMaketingID.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".NETWORK_MAKETING_ID");
            this.txtNetwordMaketingTypeName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".NETWORK_MAKETING_NAME");
            this.txtParent.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PARENT_ID");
            this.chkActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");
            this.cboProvince_ID.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PROVINCE_ID");
            this.txtAddress.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ADDRESS");            
            this.txtContactNo.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".CONTACT_NO");
            this.txtPhone1.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PHONE1");
            this.txtPhone2.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PHONE2");
            this.txtPhone3.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PHONE3");
            this.txtEmail.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".EMAIL");
            this.cboDistrict_Id.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DISTRICT_ID");            
            this.txtExpireDate.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".EXPIRE_DATE");
            this.txtValidDate.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".VALID_DATE");
            this.txtCommune_Id.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".COMMUNE_ID");
            this.txtHamlet_Id.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".HAMLET_ID");
            this.txtStreet_Id.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".STREET_ID");
            // Loại đơn vị bán hàng
            this.txtNetworkMaketingType1.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".NETWORK_MAKETING_TYPE1_ID");
            this.txtNetworkMaketingType2.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".NETWORK_MAKETING_TYPE2_ID");
            this.txtNetworkMaketingType3.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".NETWORK_MAKETING_TYPE3_ID");
            this.txtNetworkMaketingType4.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".NETWORK_MAKETING_TYPE4_ID");
            this.txtNetworkMaketingType5.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".NETWORK_MAKETING_TYPE5_ID");
            this.txtNetworkMaketingType6.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".NETWORK_MAKETING_TYPE6_ID");
        }

        /// <summary>
        /// Shows save-and-new only for a new record and hides it when an existing one is opened.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            if (this.FlagNew)
            {
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Refreshes every lookup control against the current row. It then locks the id box for
        /// existing records, so their key cannot be edited here.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();

            this.cboProvince_ID.UpdateInfo();
            this.cboDistrict_Id.UpdateInfo();
            this.txtStreet_Id.UpdateInfo();
            this.txtCommune_Id.UpdateInfo();
            this.txtHamlet_Id.UpdateInfo();
            this.txtParent.UpdateInfo();
            
            this.txtNetworkMaketingType1.UpdateInfo();
            this.txtNetworkMaketingType2.UpdateInfo();
            this.txtNetworkMaketingType3.UpdateInfo();
            this.txtNetworkMaketingType4.UpdateInfo();
            this.txtNetworkMaketingType5.UpdateInfo();
            this.txtNetworkMaketingType6.UpdateInfo();

            //Cho phep sua don vi
            if(!FlagNew)
            {
                this.txtNetwordMaketingID.Enabled = false;
            }
            else
            {
                this.txtNetwordMaketingID.Enabled = true;
            }

        }

        /// <summary>
        /// Supplies the data object whose DataSet, table name and id field every other method here
        /// relies on.
        /// </summary>
        public override void LoadData()
        {
            DataObject = new Dm_Network_Maketing(this.GARRERIAMain);
        }

        /// <summary>
        /// Sets input limits, lookup sources and defaults. The id box gets its extra setup with the
        /// table only for a new record.
        /// </summary>
        public override void SetControls()
        {
            this.txtNetwordMaketingID.SetCase(true);
            // The maximum text length comes from the column's field info, so it follows the table
            // definition.
            this.txtNetwordMaketingID.SetTextLength(this.DataObject.GetFieldInfo("NETWORK_MAKETING_ID"));
            if (FlagNew)
            {
                this.txtNetwordMaketingID.Set(this.GARRERIAMain, this.DataObject.DataTable, this.DataObject.TableName);                                              
            }
            // Both dates start at today when the controls are set up.
            this.txtValidDate.DateTime.EditValue = DateTime.Today;
            this.txtExpireDate.DateTime.EditValue = DateTime.Today;
            //Cap nhat tinh/thanh pho
            this.txtNetwordMaketingTypeName.SetTextLength(this.DataObject.GetFieldInfo("NETWORK_MAKETING_NAME"));
            // Each lookup is set up with this DataSet and a table name, and the last argument is
            // passed as true for all of them.
            this.cboProvince_ID.Set(this.GARRERIAMain, this.DataObject.DataSet, "DM_PROVINCES", true);
            this.cboDistrict_Id.Set(this.GARRERIAMain, this.DataObject.DataSet, "DM_DISTRICTS", true);
            this.txtCommune_Id.Set(this.GARRERIAMain, this.DataObject.DataSet, "DM_COMMUNES", true);
            this.txtHamlet_Id.Set(this.GARRERIAMain, this.DataObject.DataSet, "DM_HAMLETS", true);
            this.txtStreet_Id.Set(this.GARRERIAMain, this.DataObject.DataSet, "DM_STREETS", true);
            this.txtParent.Set(this.GARRERIAMain, this.DataObject.DataSet, "DM_NETWORK_MAKETING_PARENT", true);
            //Cap nhat loại đơn vị bán hàng
            this.txtNetworkMaketingType1.Set(this.GARRERIAMain, this.DataObject.DataSet, "DM_NETWORK_MAKETING_TYPE1", true);
            this.txtNetworkMaketingType2.Set(this.GARRERIAMain, this.DataObject.DataSet, "DM_NETWORK_MAKETING_TYPE2", true);
            this.txtNetworkMaketingType3.Set(this.GARRERIAMain, this.DataObject.DataSet, "DM_NETWORK_MAKETING_TYPE3", true);
            this.txtNetworkMaketingType4.Set(this.GARRERIAMain, this.DataObject.DataSet, "DM_NETWORK_MAKETING_TYPE4", true);
            this.txtNetworkMaketingType5.Set(this.GARRERIAMain, this.DataObject.DataSet, "DM_NETWORK_MAKETING_TYPE5", true);
            this.txtNetworkMaketingType6.Set(this.GARRERIAMain, this.DataObject.DataSet, "DM_NETWORK_MAKETING_TYPE6", true);
            
            //Cap nhat dia chi
            this.txtAddress.SetTextLength(this.DataObject.GetFieldInfo("ADDRESS"));
            //Gan control mac dinh focus
            this.FocusControl = txtNetwordMaketingID;
        }
        
        /// <summary>
        /// Runs when any id picker loses focus. Before ProcessMa resolves the typed code, the
        /// handler sets a filter from the level above: district by province, commune and street by
        /// district, hamlet by commune. Quotes in the value are doubled, so O'Lam becomes
        /// PROVINCE_ID='O''Lam', and a null value leaves empty quotes.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            // Every sender is cast to the id-picker type; this handler is attached only to those
            // controls in InitializeComponent. Exceptions go to the exception manager instead of
            // leaving the event.
            try
            {
                //Parent
                if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).Name == txtParent.Name)
                    return;

                // Filters are set only when IsValidRow(0) holds. Otherwise ProcessMa still runs
                // with whatever Condition the control already has.
                if (DataObject.IsValidRow(0))
                {
                    if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).Name == cboDistrict_Id.Name)
                    {
                        ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).Condition = "PROVINCE_ID='" + this.cboProvince_ID.txtID.EditValue?.ToString().Replace("'", "''") + "'";
                    }
                    if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).Name == txtCommune_Id.Name)
                    {
                        ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).Condition = "DISTRICT_ID='" + this.cboDistrict_Id.txtID.EditValue?.ToString().Replace("'", "''") + "'";
                    }
                    if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).Name == txtHamlet_Id.Name)
                    {
                        ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).Condition = "COMMUNE_ID='" + this.txtCommune_Id.txtID.EditValue?.ToString().Replace("'", "''") + "'";
                    }
                    if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).Name == txtStreet_Id.Name)
                    {
                        ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).Condition = "DISTRICT_ID='" + this.cboDistrict_Id.txtID.EditValue?.ToString().Replace("'", "''") + "'";
                    }
 
                }
                ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).ProcessMa();

            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the parent list modally over the DM_NETWORK_MAKETING_PARENT table of this DataSet.
        /// On OK it takes the id and the name from RetRow.
        /// </summary>
        private void LookupParent()
        {

            FrmDm_Network_Maketing_Parent_List frm = new FrmDm_Network_Maketing_Parent_List(this.GARRERIAMain, this.DataObject.DataSet, "DM_NETWORK_MAKETING_PARENT", string.Empty, string.Empty, true);            

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The chained assignment writes the chosen parent id into both the current row and the id
                // control. The row gets the value even if the binding has not pushed it yet.
                this.txtParent.txtID.EditValue = DataObject.DataTable.Rows[BindingContext[this.DataObject.DataSet, this.DataObject.TableName].Position]["PARENT_ID"] = frm.RetRow["PARENT_ID"];
                // The name is written straight to the display, so the parent needs no ProcessMa
                // lookup.
                this.txtParent.DisplayName = frm.RetRow["NETWORK_MAKETING_PARENT_NAME"].ToString();
            }            
        }

        /// <summary>
        /// Mirrors Control_Leave, with ProcessLookup as the final step, so the filter rules must be
        /// kept the same in both handlers. The parent picker is sent to LookupParent instead.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).Name == txtParent.Name)
                {
                    LookupParent();                    
                    return;
                }                

                // Same gate as in Control_Leave: without a valid row 0, the lookup opens with the
                // control's previous Condition.
                if (DataObject.IsValidRow(0))
                {                    
                    if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).Name == cboDistrict_Id.Name)
                    {
                        ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).Condition = "PROVINCE_ID='" + this.cboProvince_ID.txtID.EditValue?.ToString().Replace("'", "''") + "'";
                    }
                    if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).Name == txtCommune_Id.Name)
                    {
                        ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).Condition = "DISTRICT_ID='" + this.cboDistrict_Id.txtID.EditValue?.ToString().Replace("'", "''") + "'";
                    }
                    if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).Name == txtHamlet_Id.Name)
                    {
                        ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).Condition = "COMMUNE_ID='" + this.txtCommune_Id.txtID.EditValue?.ToString().Replace("'", "''") + "'";
                    }
                    if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).Name == txtStreet_Id.Name)
                    {
                        ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).Condition = "DISTRICT_ID='" + this.cboDistrict_Id.txtID.EditValue?.ToString().Replace("'", "''") + "'";
                    }                                       

                }
                ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).ProcessLookup();

            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Maps a table name to its list form type through the shared GetTypeDic helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Same mapping, for the edit-detail form type.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }   
     
        /// <summary>
        /// Releases the components container when it is present, then lets the base form dispose
        /// its own resources.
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
        /// Creates the controls, places them in palMain and attaches Control_Lookup and
        /// Control_Leave to every id picker; the text, date and check controls get no handlers.
        /// palMain's BeginInit and SuspendLayout are matched by EndInit and ResumeLayout at the
        /// end, so layout runs once after all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtNetwordMaketingID = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtNetwordMaketingTypeName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboProvince_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cboDistrict_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtCommune_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtHamlet_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtStreet_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtAddress = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtParent = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtValidDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtExpireDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtContactNo = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPhone1 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtEmail = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPhone2 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPhone3 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtComment = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtNetworkMaketingType1 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtNetworkMaketingType2 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtNetworkMaketingType3 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtNetworkMaketingType4 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtNetworkMaketingType5 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtNetworkMaketingType6 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.toolbar.Size = new System.Drawing.Size(968, 40);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtNetwordMaketingID);
            this.palMain.Controls.Add(this.txtParent);
            this.palMain.Controls.Add(this.txtPhone1);
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.Controls.Add(this.txtNetwordMaketingTypeName);
            this.palMain.Controls.Add(this.txtValidDate);
            this.palMain.Controls.Add(this.txtExpireDate);
            this.palMain.Controls.Add(this.cboProvince_ID);
            this.palMain.Controls.Add(this.cboDistrict_Id);
            this.palMain.Controls.Add(this.txtCommune_Id);
            this.palMain.Controls.Add(this.txtHamlet_Id);
            this.palMain.Controls.Add(this.txtStreet_Id);
            this.palMain.Controls.Add(this.txtAddress);
            this.palMain.Controls.Add(this.txtContactNo);
            this.palMain.Controls.Add(this.txtPhone2);
            this.palMain.Controls.Add(this.txtPhone3);
            this.palMain.Controls.Add(this.txtEmail);
            this.palMain.Controls.Add(this.txtComment);
            this.palMain.Controls.Add(this.txtNetworkMaketingType1);
            this.palMain.Controls.Add(this.txtNetworkMaketingType2);
            this.palMain.Controls.Add(this.txtNetworkMaketingType3);
            this.palMain.Controls.Add(this.txtNetworkMaketingType4);
            this.palMain.Controls.Add(this.txtNetworkMaketingType5);
            this.palMain.Controls.Add(this.txtNetworkMaketingType6);
            this.palMain.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.palMain.Size = new System.Drawing.Size(968, 595);
            // 
            // txtNetwordMaketingID
            // 
            this.txtNetwordMaketingID.BackColor = System.Drawing.Color.Transparent;
            this.txtNetwordMaketingID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNetwordMaketingID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNetwordMaketingID.HelpText = "";
            this.txtNetwordMaketingID.LabelLength = 150;
            this.txtNetwordMaketingID.LabelText = "Mã đơn vị bán hàng";
            this.txtNetwordMaketingID.Location = new System.Drawing.Point(20, 22);
            this.txtNetwordMaketingID.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtNetwordMaketingID.Name = "txtNetwordMaketingID";
            this.txtNetwordMaketingID.Size = new System.Drawing.Size(320, 31);
            this.txtNetwordMaketingID.TabIndex = 8;
            this.txtNetwordMaketingID.Text = "Mã đơn vị bán hàng";
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 54;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new System.Drawing.Point(870, 22);
            this.chkActive.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(74, 31);
            this.chkActive.TabIndex = 10;
            this.chkActive.Text = "Active";
            // 
            // txtNetwordMaketingTypeName
            // 
            this.txtNetwordMaketingTypeName.BackColor = System.Drawing.Color.Transparent;
            this.txtNetwordMaketingTypeName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNetwordMaketingTypeName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNetwordMaketingTypeName.HelpText = "";
            this.txtNetwordMaketingTypeName.LabelLength = 150;
            this.txtNetwordMaketingTypeName.LabelText = "Tên đơn vị bán hàng";
            this.txtNetwordMaketingTypeName.Location = new System.Drawing.Point(20, 62);
            this.txtNetwordMaketingTypeName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtNetwordMaketingTypeName.Name = "txtNetwordMaketingTypeName";
            this.txtNetwordMaketingTypeName.Size = new System.Drawing.Size(935, 31);
            this.txtNetwordMaketingTypeName.TabIndex = 9;
            this.txtNetwordMaketingTypeName.Text = "Tên đơn vị bán hàng";
            // 
            // cboProvince_ID
            // 
            this.cboProvince_ID.BackColor = System.Drawing.Color.Transparent;
            this.cboProvince_ID.Condition = "";
            this.cboProvince_ID.DisplayName = "";
            this.cboProvince_ID.HelpText = "";
            this.cboProvince_ID.IsChanged = false;
            this.cboProvince_ID.LabelLength = 130;
            this.cboProvince_ID.LabelText = "Tỉnh/Thành:";
            this.cboProvince_ID.Location = new System.Drawing.Point(20, 145);
            this.cboProvince_ID.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboProvince_ID.Name = "cboProvince_ID";
            this.cboProvince_ID.Size = new System.Drawing.Size(935, 31);
            this.cboProvince_ID.TabIndex = 18;
            this.cboProvince_ID.Text = "Tỉnh/Thành:";
            this.cboProvince_ID.TextIDLength = 120;
            this.cboProvince_ID.TextNameLength = 685;
            this.cboProvince_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.cboProvince_ID.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // cboDistrict_Id
            // 
            this.cboDistrict_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboDistrict_Id.Condition = "";
            this.cboDistrict_Id.DisplayName = "";
            this.cboDistrict_Id.HelpText = "";
            this.cboDistrict_Id.IsChanged = false;
            this.cboDistrict_Id.LabelLength = 130;
            this.cboDistrict_Id.LabelText = "Quận,huyện";
            this.cboDistrict_Id.Location = new System.Drawing.Point(20, 186);
            this.cboDistrict_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboDistrict_Id.Name = "cboDistrict_Id";
            this.cboDistrict_Id.Size = new System.Drawing.Size(483, 31);
            this.cboDistrict_Id.TabIndex = 19;
            this.cboDistrict_Id.Text = "Quận,huyện";
            this.cboDistrict_Id.TextIDLength = 120;
            this.cboDistrict_Id.TextNameLength = 233;
            this.cboDistrict_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.cboDistrict_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtCommune_Id
            // 
            this.txtCommune_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtCommune_Id.Condition = "";
            this.txtCommune_Id.DisplayName = "";
            this.txtCommune_Id.HelpText = "";
            this.txtCommune_Id.IsChanged = false;
            this.txtCommune_Id.LabelLength = 120;
            this.txtCommune_Id.LabelText = "Mã phường,xã:";
            this.txtCommune_Id.Location = new System.Drawing.Point(527, 186);
            this.txtCommune_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtCommune_Id.Name = "txtCommune_Id";
            this.txtCommune_Id.Size = new System.Drawing.Size(416, 31);
            this.txtCommune_Id.TabIndex = 20;
            this.txtCommune_Id.Text = "Mã phường,xã:";
            this.txtCommune_Id.TextIDLength = 96;
            this.txtCommune_Id.TextNameLength = 200;
            this.txtCommune_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtCommune_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtHamlet_Id
            // 
            this.txtHamlet_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtHamlet_Id.Condition = "";
            this.txtHamlet_Id.DisplayName = "";
            this.txtHamlet_Id.HelpText = "";
            this.txtHamlet_Id.IsChanged = false;
            this.txtHamlet_Id.LabelLength = 130;
            this.txtHamlet_Id.LabelText = "Mã thôn, tổ:";
            this.txtHamlet_Id.Location = new System.Drawing.Point(20, 225);
            this.txtHamlet_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtHamlet_Id.Name = "txtHamlet_Id";
            this.txtHamlet_Id.Size = new System.Drawing.Size(483, 31);
            this.txtHamlet_Id.TabIndex = 21;
            this.txtHamlet_Id.Text = "Mã thôn, tổ:";
            this.txtHamlet_Id.TextIDLength = 120;
            this.txtHamlet_Id.TextNameLength = 233;
            this.txtHamlet_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtHamlet_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtStreet_Id
            // 
            this.txtStreet_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtStreet_Id.Condition = "";
            this.txtStreet_Id.DisplayName = "";
            this.txtStreet_Id.HelpText = "";
            this.txtStreet_Id.IsChanged = false;
            this.txtStreet_Id.LabelLength = 120;
            this.txtStreet_Id.LabelText = "Mã đường,phố:";
            this.txtStreet_Id.Location = new System.Drawing.Point(527, 225);
            this.txtStreet_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtStreet_Id.Name = "txtStreet_Id";
            this.txtStreet_Id.Size = new System.Drawing.Size(416, 31);
            this.txtStreet_Id.TabIndex = 22;
            this.txtStreet_Id.Text = "Mã đường,phố:";
            this.txtStreet_Id.TextIDLength = 96;
            this.txtStreet_Id.TextNameLength = 200;
            this.txtStreet_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtStreet_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddress.HelpText = "";
            this.txtAddress.LabelLength = 130;
            this.txtAddress.LabelText = "Địa chỉ:";
            this.txtAddress.Location = new System.Drawing.Point(20, 265);
            this.txtAddress.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(931, 31);
            this.txtAddress.TabIndex = 17;
            this.txtAddress.Text = "Địa chỉ:";
            // 
            // txtParent
            // 
            this.txtParent.BackColor = System.Drawing.Color.Transparent;
            this.txtParent.Condition = "";
            this.txtParent.DisplayName = "";
            this.txtParent.HelpText = "";
            this.txtParent.IsChanged = false;
            this.txtParent.LabelLength = 100;
            this.txtParent.LabelText = "Đơn vị mẹ";
            this.txtParent.Location = new System.Drawing.Point(348, 22);
            this.txtParent.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtParent.Name = "txtParent";
            this.txtParent.Size = new System.Drawing.Size(514, 31);
            this.txtParent.TabIndex = 23;
            this.txtParent.Text = "Đơn vị mẹ";
            this.txtParent.TextIDLength = 159;
            this.txtParent.TextNameLength = 255;
            this.txtParent.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtParent.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtValidDate
            // 
            this.txtValidDate.BackColor = System.Drawing.Color.Transparent;
            this.txtValidDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtValidDate.HelpText = "";
            this.txtValidDate.IsChanged = false;
            this.txtValidDate.LabelLength = 130;
            this.txtValidDate.LabelText = "Ngày hiệu lực:";
            this.txtValidDate.Location = new System.Drawing.Point(20, 103);
            this.txtValidDate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtValidDate.Name = "txtValidDate";
            this.txtValidDate.Size = new System.Drawing.Size(336, 32);
            this.txtValidDate.TabIndex = 36;
            this.txtValidDate.Text = "Ngày hiệu lực:";
            // 
            // txtExpireDate
            // 
            this.txtExpireDate.BackColor = System.Drawing.Color.Transparent;
            this.txtExpireDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtExpireDate.HelpText = "";
            this.txtExpireDate.IsChanged = false;
            this.txtExpireDate.LabelLength = 130;
            this.txtExpireDate.LabelText = "Ngày kết thúc:";
            this.txtExpireDate.Location = new System.Drawing.Point(364, 103);
            this.txtExpireDate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtExpireDate.Name = "txtExpireDate";
            this.txtExpireDate.Size = new System.Drawing.Size(320, 31);
            this.txtExpireDate.TabIndex = 35;
            this.txtExpireDate.Text = "Ngày kết thúc:";
            // 
            // txtContactNo
            // 
            this.txtContactNo.BackColor = System.Drawing.Color.Transparent;
            this.txtContactNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtContactNo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtContactNo.HelpText = "";
            this.txtContactNo.LabelLength = 130;
            this.txtContactNo.LabelText = "Trưởng đơn vị:";
            this.txtContactNo.Location = new System.Drawing.Point(20, 306);
            this.txtContactNo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtContactNo.Name = "txtContactNo";
            this.txtContactNo.Size = new System.Drawing.Size(931, 31);
            this.txtContactNo.TabIndex = 37;
            this.txtContactNo.Text = "Trưởng đơn vị:";
            // 
            // txtPhone1
            // 
            this.txtPhone1.BackColor = System.Drawing.Color.Transparent;
            this.txtPhone1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhone1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPhone1.HelpText = "";
            this.txtPhone1.LabelLength = 130;
            this.txtPhone1.LabelText = "Di động:";
            this.txtPhone1.Location = new System.Drawing.Point(20, 348);
            this.txtPhone1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPhone1.Name = "txtPhone1";
            this.txtPhone1.Size = new System.Drawing.Size(348, 31);
            this.txtPhone1.TabIndex = 38;
            this.txtPhone1.Text = "Di động:";
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.Transparent;
            this.txtEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmail.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmail.HelpText = "";
            this.txtEmail.LabelLength = 130;
            this.txtEmail.LabelText = "Email:";
            this.txtEmail.Location = new System.Drawing.Point(20, 389);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(931, 31);
            this.txtEmail.TabIndex = 39;
            this.txtEmail.Text = "Email:";
            // 
            // txtPhone2
            // 
            this.txtPhone2.BackColor = System.Drawing.Color.Transparent;
            this.txtPhone2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhone2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPhone2.HelpText = "";
            this.txtPhone2.LabelLength = 100;
            this.txtPhone2.LabelText = "Số điện thoại:";
            this.txtPhone2.Location = new System.Drawing.Point(376, 348);
            this.txtPhone2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPhone2.Name = "txtPhone2";
            this.txtPhone2.Size = new System.Drawing.Size(294, 31);
            this.txtPhone2.TabIndex = 40;
            this.txtPhone2.Text = "Số điện thoại:";
            // 
            // txtPhone3
            // 
            this.txtPhone3.BackColor = System.Drawing.Color.Transparent;
            this.txtPhone3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhone3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPhone3.HelpText = "";
            this.txtPhone3.LabelLength = 100;
            this.txtPhone3.LabelText = "Sđt cố định";
            this.txtPhone3.Location = new System.Drawing.Point(678, 348);
            this.txtPhone3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPhone3.Name = "txtPhone3";
            this.txtPhone3.Size = new System.Drawing.Size(273, 31);
            this.txtPhone3.TabIndex = 41;
            this.txtPhone3.Text = "Sđt cố định";
            // 
            // txtComment
            // 
            this.txtComment.BackColor = System.Drawing.Color.Transparent;
            this.txtComment.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComment.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtComment.HelpText = "";
            this.txtComment.LabelLength = 130;
            this.txtComment.LabelText = "Ghi chú";
            this.txtComment.Location = new System.Drawing.Point(20, 430);
            this.txtComment.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(931, 31);
            this.txtComment.TabIndex = 42;
            this.txtComment.Text = "Ghi chú";
            // 
            // txtNetworkMaketingType1
            // 
            this.txtNetworkMaketingType1.BackColor = System.Drawing.Color.Transparent;
            this.txtNetworkMaketingType1.Condition = "";
            this.txtNetworkMaketingType1.DisplayName = "";
            this.txtNetworkMaketingType1.HelpText = "";
            this.txtNetworkMaketingType1.IsChanged = false;
            this.txtNetworkMaketingType1.LabelLength = 130;
            this.txtNetworkMaketingType1.LabelText = "Loại 1:";
            this.txtNetworkMaketingType1.Location = new System.Drawing.Point(21, 471);
            this.txtNetworkMaketingType1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtNetworkMaketingType1.Name = "txtNetworkMaketingType1";
            this.txtNetworkMaketingType1.Size = new System.Drawing.Size(483, 31);
            this.txtNetworkMaketingType1.TabIndex = 43;
            this.txtNetworkMaketingType1.Text = "Loại 1:";
            this.txtNetworkMaketingType1.TextIDLength = 120;
            this.txtNetworkMaketingType1.TextNameLength = 233;
            this.txtNetworkMaketingType1.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtNetworkMaketingType1.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtNetworkMaketingType2
            // 
            this.txtNetworkMaketingType2.BackColor = System.Drawing.Color.Transparent;
            this.txtNetworkMaketingType2.Condition = "";
            this.txtNetworkMaketingType2.DisplayName = "";
            this.txtNetworkMaketingType2.HelpText = "";
            this.txtNetworkMaketingType2.IsChanged = false;
            this.txtNetworkMaketingType2.LabelLength = 100;
            this.txtNetworkMaketingType2.LabelText = "Loại 2:";
            this.txtNetworkMaketingType2.Location = new System.Drawing.Point(528, 471);
            this.txtNetworkMaketingType2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtNetworkMaketingType2.Name = "txtNetworkMaketingType2";
            this.txtNetworkMaketingType2.Size = new System.Drawing.Size(416, 31);
            this.txtNetworkMaketingType2.TabIndex = 44;
            this.txtNetworkMaketingType2.Text = "Loại 2:";
            this.txtNetworkMaketingType2.TextIDLength = 116;
            this.txtNetworkMaketingType2.TextNameLength = 200;
            this.txtNetworkMaketingType2.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtNetworkMaketingType2.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtNetworkMaketingType3
            // 
            this.txtNetworkMaketingType3.BackColor = System.Drawing.Color.Transparent;
            this.txtNetworkMaketingType3.Condition = "";
            this.txtNetworkMaketingType3.DisplayName = "";
            this.txtNetworkMaketingType3.HelpText = "";
            this.txtNetworkMaketingType3.IsChanged = false;
            this.txtNetworkMaketingType3.LabelLength = 130;
            this.txtNetworkMaketingType3.LabelText = "Loại 3:";
            this.txtNetworkMaketingType3.Location = new System.Drawing.Point(21, 512);
            this.txtNetworkMaketingType3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtNetworkMaketingType3.Name = "txtNetworkMaketingType3";
            this.txtNetworkMaketingType3.Size = new System.Drawing.Size(483, 31);
            this.txtNetworkMaketingType3.TabIndex = 45;
            this.txtNetworkMaketingType3.Text = "Loại 3:";
            this.txtNetworkMaketingType3.TextIDLength = 120;
            this.txtNetworkMaketingType3.TextNameLength = 233;
            this.txtNetworkMaketingType3.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtNetworkMaketingType3.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtNetworkMaketingType4
            // 
            this.txtNetworkMaketingType4.BackColor = System.Drawing.Color.Transparent;
            this.txtNetworkMaketingType4.Condition = "";
            this.txtNetworkMaketingType4.DisplayName = "";
            this.txtNetworkMaketingType4.HelpText = "";
            this.txtNetworkMaketingType4.IsChanged = false;
            this.txtNetworkMaketingType4.LabelLength = 100;
            this.txtNetworkMaketingType4.LabelText = "Loại 4:";
            this.txtNetworkMaketingType4.Location = new System.Drawing.Point(528, 512);
            this.txtNetworkMaketingType4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtNetworkMaketingType4.Name = "txtNetworkMaketingType4";
            this.txtNetworkMaketingType4.Size = new System.Drawing.Size(416, 31);
            this.txtNetworkMaketingType4.TabIndex = 46;
            this.txtNetworkMaketingType4.Text = "Loại 4:";
            this.txtNetworkMaketingType4.TextIDLength = 116;
            this.txtNetworkMaketingType4.TextNameLength = 200;
            this.txtNetworkMaketingType4.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtNetworkMaketingType4.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtNetworkMaketingType5
            // 
            this.txtNetworkMaketingType5.BackColor = System.Drawing.Color.Transparent;
            this.txtNetworkMaketingType5.Condition = "";
            this.txtNetworkMaketingType5.DisplayName = "";
            this.txtNetworkMaketingType5.HelpText = "";
            this.txtNetworkMaketingType5.IsChanged = false;
            this.txtNetworkMaketingType5.LabelLength = 130;
            this.txtNetworkMaketingType5.LabelText = "Loại 5:";
            this.txtNetworkMaketingType5.Location = new System.Drawing.Point(21, 553);
            this.txtNetworkMaketingType5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtNetworkMaketingType5.Name = "txtNetworkMaketingType5";
            this.txtNetworkMaketingType5.Size = new System.Drawing.Size(483, 31);
            this.txtNetworkMaketingType5.TabIndex = 47;
            this.txtNetworkMaketingType5.Text = "Loại 5:";
            this.txtNetworkMaketingType5.TextIDLength = 120;
            this.txtNetworkMaketingType5.TextNameLength = 233;
            this.txtNetworkMaketingType5.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtNetworkMaketingType5.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtNetworkMaketingType6
            // 
            this.txtNetworkMaketingType6.BackColor = System.Drawing.Color.Transparent;
            this.txtNetworkMaketingType6.Condition = "";
            this.txtNetworkMaketingType6.DisplayName = "";
            this.txtNetworkMaketingType6.HelpText = "";
            this.txtNetworkMaketingType6.IsChanged = false;
            this.txtNetworkMaketingType6.LabelLength = 100;
            this.txtNetworkMaketingType6.LabelText = "Loại 6:";
            this.txtNetworkMaketingType6.Location = new System.Drawing.Point(528, 553);
            this.txtNetworkMaketingType6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtNetworkMaketingType6.Name = "txtNetworkMaketingType6";
            this.txtNetworkMaketingType6.Size = new System.Drawing.Size(416, 31);
            this.txtNetworkMaketingType6.TabIndex = 48;
            this.txtNetworkMaketingType6.Text = "Loại 6:";
            this.txtNetworkMaketingType6.TextIDLength = 116;
            this.txtNetworkMaketingType6.TextNameLength = 200;
            this.txtNetworkMaketingType6.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtNetworkMaketingType6.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // FrmDm_Network_Maketing_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(968, 635);
            this.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.Name = "FrmDm_Network_Maketing_EditDetail";
            this.Text = "FrmDm_Network_Maketing_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
