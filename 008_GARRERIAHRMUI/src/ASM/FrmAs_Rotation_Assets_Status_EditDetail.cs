/*
 * A Windows Forms edit screen for one rotation-assets status record: header controls bind to the
 * manager's as_rotation_assets_status table and a grid binds to its
 * as_rotation_assets_status_detail table, both in the manager's DataSet. Each constructor runs a
 * fixed sequence: LoadData creates the manager, then header binding, grid setup, lookup and combo
 * setup, then layout. The first constructor then starts a new or next record according to two
 * system variables, while the second loads an existing record by primary key and switches to edit
 * mode. The key string kept from that load is what PrintRecord passes to the print form, and every
 * name/ID lookup control's Lookup event goes through processLookup.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.ASM;

namespace GARRERIA.HRMUI.ASM
{
    public class FrmAs_Rotation_Assets_Status_EditDetail : FrmBase2_Layout
    {
        /// <summary>
        /// Typed reference to the same object held in ObjectManager, assigned only in LoadData; it
        /// is null until then, so BindHeaderControls, BindGrid and SetControls must not run before
        /// LoadData.
        /// </summary>
        public As_Rotation_Assets_Status_Manager pAs_Rotation_Assets_Status_Manager;

        private System.ComponentModel.IContainer components;
        private GARRERIATextCom txt_id;
        private LayoutControlItem layoutControlItem_ID;
        private GARRERIAComboCom cbo_status;
        private GARRERIADateCom txt_period_date;
        private GARRERIATextCom txt_start;
        private GARRERIATextCom txt_employee_import;
        private GARRERIANameIDCom com_employee_import_parent;
        private GARRERIANameIDCom com_employee_import_department;
        private GARRERIANameIDCom com_employee_import_company;
        private GARRERIANameIDCom txt_employee_import_name;
        private GARRERIADateCom txt_request_date;
        private GARRERIAComboCom cbo_export_status;
        private GARRERIAComboCom cbo_export_request_type;
        private GARRERIAComboCom cbo_rotation_type;
        private GARRERIAComboCom cbo_tran_type_parent;
        private GARRERIADateCom txt_sign_date;
        private GARRERIATextCom txt_note;
        private LayoutControlItem layoutControlItem_tran_id;
        private LayoutControlItem layoutControlItem_status;
        private LayoutControlItem layoutControlItem_employee_parent;
        private LayoutControlItem layoutControlItem_employee_company;
        private LayoutControlItem layoutControlItem_employee_department;
        private LayoutControlItem layoutControlItem_employee_name;
        private LayoutControlItem layoutControlItem_export_status;
        private LayoutControlItem layoutControlItem_export_request_type;
        private LayoutControlItem layoutControlItem_rotation_type;
        private LayoutControlItem layoutControlItem_tran_type_parent_code;
        private LayoutControlItem layoutControlItem_request_date;
        private LayoutControlItem layoutControlItem_period_date;
        private LayoutControlItem layoutControlItem_start;
        private LayoutControlItem layoutControlItem_period;
        private LayoutControlItem layoutControlItem_export_status1;
        private GARRERIANameIDCom txt_employee_export_name;
        private GARRERIANameIDCom com_employee_export_parent;
        private GARRERIAComboCom cbo_import_status;
        private GARRERIATextCom txt_desc;
        private LayoutControlItem layoutControlItem_employee_export_name;
        private LayoutControlItem layoutControlItem_employee_export_parent;
        private LayoutControlItem layoutControlItem_employee_export_company;
        private LayoutControlItem layoutControlItem_employee_import;
        /// <summary>
        /// String form of the primary key given to the second constructor; it stays empty for the
        /// first constructor or a null key, and then PrintRecord does nothing.
        /// </summary>
        private string g_colitem = string.Empty;
        /// <summary>
        /// Opens the form for entering a record, with tranid selecting the transaction the manager
        /// works on.
        /// </summary>
        public FrmAs_Rotation_Assets_Status_EditDetail(GARRERIAMain ftsmain, string tranid)
            : base(ftsmain)
        {
            InitializeComponent();
            TranId = tranid;
            // Appends "[" and the transaction id to the designer name, so TranId "AS01" gives
            // "FrmAs_Rotation_Assets_Status_EditDetail[AS01".
            Name = Name + "[" + TranId;
            // LoadData must come first because every following step reads
            // pAs_Rotation_Assets_Status_Manager.
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();            
            LoadLayout();
            LayoutItems();            
            // Both branches assign the same control, so focus starts on txt_note whether or not
            // multi-organization is on.
            if (GARRERIAMain.IsMultiOrganization)
                FocusControl = txt_note;
            else
                FocusControl = txt_note;            
            try
            {
                // The system variable is unboxed straight to bool; ADDNEXT is consulted only when
                // ADDNEW is false, and when both are false neither NewRecord nor NextRecord runs.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("AS_ROTATION_ASSETS_STATUS_ADDNEW"))
                {
                    NewRecord();
                }
                else if ((bool)GARRERIAMain.SystemVars.GetSystemVar("AS_ROTATION_ASSETS_STATUS_ADDNEXT"))
                {
                    NextRecord();
                }
            }
            catch (Exception)
            {
                // A missing (null) or non-bool system variable makes the unboxing throw, so any
                // failure while reading or acting on the flags falls back to a new record.
                NewRecord();
            }
        }
        /// <summary>
        /// Opens an existing record identified by pr_key, using the same setup order as the other
        /// constructor, with TranId set before InitializeComponent.
        /// </summary>
        public FrmAs_Rotation_Assets_Status_EditDetail(GARRERIAMain ftsmain, string tran_id, object pr_key)
            : base(ftsmain)
        {
            TranId = tran_id;
            InitializeComponent();
            Name = Name + "[" + TranId;
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            LoadLayout();
            // BindGrid and SetControls above already read Mode before it becomes EDIT below, so
            // the editability flags they passed reflect the Mode the form had at that point.
            pAs_Rotation_Assets_Status_Manager.LoadRecordWithPrkey(pr_key);
            // A null key leaves g_colitem empty, which later disables printing.
            if (pr_key != null)
            {
                g_colitem = pr_key.ToString();
            }
            Mode = DataMode.EDIT;
            LayoutItems();
            if (GARRERIAMain.IsMultiOrganization)
                FocusControl = txt_note;
            else
                FocusControl = txt_note;
        }
        #region Print
        /// <summary>
        /// Prints only when the manager exists and a key was captured by the second constructor;
        /// the key string goes to the print form, shown modally with this form as owner.
        /// </summary>
        public override void PrintRecord()
        {
            if (pAs_Rotation_Assets_Status_Manager != null)
            {
                if (g_colitem != string.Empty)
                {
                    FrmAs_Rotation_Assets_Status_Manager_Print frm = new FrmAs_Rotation_Assets_Status_Manager_Print(GARRERIAMain, g_colitem);
                    frm.ShowDialog(this);
                }
            }
        }
        #endregion

        #region Base Members
        /// <summary>
        /// Creates the manager for the current TranId and keeps it both as the base ObjectManager
        /// and as the typed field, so both refer to one object.
        /// </summary>
        public override void LoadData()
        {
            ObjectManager = new As_Rotation_Assets_Status_Manager(GARRERIAMain, TranId);
            pAs_Rotation_Assets_Status_Manager = (As_Rotation_Assets_Status_Manager)ObjectManager;
        }

        /// <summary>
        /// Binds each header control's "Value" property to a column of the header table using a
        /// "TableName.column" data member against the shared DataSet; name/ID controls bind only
        /// their txtID part. Windows Forms rejects a second binding of the same property on a
        /// control, so this must run once per form instance.
        /// </summary>
        public override void BindHeaderControls()
        {
            txt_id.Textbox.DataBindings.Add("Value", pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.DataSet,
               pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.TableName + ".id");
            txt_note.Textbox.DataBindings.Add("Value", pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.DataSet,
               pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.TableName + ".note");
            txt_sign_date.DateTime.DataBindings.Add("Value", pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.DataSet,
               pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.TableName + ".SIGN_DATE");
            cbo_tran_type_parent.ComboBox.DataBindings.Add("Value", pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.DataSet,
              pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.TableName + ".TRAN_TYPE_PARENT_CODE");
            cbo_export_request_type.ComboBox.DataBindings.Add("Value", pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.DataSet,
               pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.TableName + ".EXPORT_REQUEST_TYPE");
            cbo_rotation_type.ComboBox.DataBindings.Add("Value", pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.DataSet,
               pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.TableName + ".ROTATION_TYPE");
            cbo_status.ComboBox.DataBindings.Add("Value", pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.DataSet,
               pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.TableName + ".STATUS");
            txt_request_date.DateTime.DataBindings.Add("Value", pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.DataSet,
              pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.TableName + ".REQUEST_DATE");
            com_employee_import_parent.txtID.DataBindings.Add("Value", pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.DataSet,
              pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.TableName + ".EMPLOYEE_IMPORT_PARENT");
            txt_employee_import_name.txtID.DataBindings.Add("Value", pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.DataSet,
              pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.TableName + ".EMPLOYEE_IMPORT_NAME");
            com_employee_import_department.txtID.DataBindings.Add("Value", pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.DataSet,
              pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.TableName + ".EMPLOYEE_IMPORT");
            com_employee_import_company.txtID.DataBindings.Add("Value", pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.DataSet,
              pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.TableName + ".EMPLOYEE_IMPORT_COMPANY");
            txt_employee_import.Textbox.DataBindings.Add("Value", pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.DataSet,
              pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.TableName + ".employee_import_name");
            txt_start.Textbox.DataBindings.Add("Value", pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.DataSet,
              pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.TableName + ".start_date");
            txt_period_date.DateTime.DataBindings.Add("Value", pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.DataSet,
              pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.TableName + ".period_date");
            cbo_export_status.ComboBox.DataBindings.Add("Value", pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.DataSet,
               pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.TableName + ".EXPORT_STATUS");
            txt_desc.Textbox.DataBindings.Add("Value", pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.DataSet,
              pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.TableName + ".DESCRIPTION");
            cbo_import_status.ComboBox.DataBindings.Add("Value", pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.DataSet,
               pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.TableName + ".IMPORT_STATUS");
            txt_employee_export_name.txtID.DataBindings.Add("Value", pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.DataSet,
              pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.TableName + ".EMPLOYEE_EXPORT_NAME");
            com_employee_export_parent.txtID.DataBindings.Add("Value", pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.DataSet,
              pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status.TableName + ".EMPLOYEE_EXPORT_PARENT");
        }

        /// <summary>
        /// Builds the grid over the detail table and then configures each column by its field info;
        /// the Mode != DataMode.READ arguments are evaluated once here, so changing Mode later does
        /// not update them unless BindGrid runs again.
        /// </summary>
        public override void BindGrid()
        {     
            grid.CreateGrid(pAs_Rotation_Assets_Status_Manager.DataSet, pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status_detail.DataTable,
                pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status_detail.TableName);
            grid.SetLookupTextColumn(pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status_detail.GetFieldInfo("ID"), Mode != DataMode.READ);
            grid.SetNumberColumn(pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status_detail.GetFieldInfo("DEGREE_ID"), Mode != DataMode.READ);
            // The employee column is a multi-column combo fed from the HU_EMPLOYEE table of the
            // same DataSet, passing "id" and "EMPLOYEE_ID" as its column names and showing the
            // name only.
            grid.SetComboMultiColumn(pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status_detail.GetFieldInfo("EMPLOYEE_ID"),
                                               pAs_Rotation_Assets_Status_Manager.DataSet.Tables["HU_EMPLOYEE"], "id", "EMPLOYEE_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, Mode != DataMode.READ);
            grid.SetTextColumn(pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status_detail.GetFieldInfo("REMARK"), false, Mode != DataMode.READ);
            grid.SetTextColumn(pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status_detail.GetFieldInfo("REMARK_PD"), false, Mode != DataMode.READ);
            grid.SetTextColumn(pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status_detail.GetFieldInfo("REMARK_HN"), false, Mode != DataMode.READ);
            grid.SetTextColumn(pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status_detail.GetFieldInfo("REMARK_HCM"), false, Mode != DataMode.READ);
            grid.SetTextColumn(pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status_detail.GetFieldInfo("REMARK_HEAD"), false, Mode != DataMode.READ);
            // The P_NUMBER columns get a constant false rather than the Mode test, so their
            // setting does not change between read and edit mode.
            grid.SetNumberColumn(pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status_detail.GetFieldInfo("P_NUMBER1"), false);
            grid.SetNumberColumn(pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status_detail.GetFieldInfo("P_NUMBER2"), false);
            grid.SetNumberColumn(pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status_detail.GetFieldInfo("P_NUMBER3"), false);
            grid.SetNumberColumn(pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status_detail.GetFieldInfo("P_NUMBER4"), false);
            grid.SetNumberColumn(pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status_detail.GetFieldInfo("P_NUMBER5"), false);
            grid.SetDateColumn(pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status_detail.GetFieldInfo("P_DATE1"), "", "");
            grid.SetDateColumn(pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status_detail.GetFieldInfo("P_DATE2"), "", "");
            grid.SetDateColumn(pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status_detail.GetFieldInfo("P_DATE3"), "", "");
            grid.SetDateColumn(pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status_detail.GetFieldInfo("P_DATE4"), "", "");
            grid.SetTextColumn(pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status_detail.GetFieldInfo("DEGREE_PD"), Mode != DataMode.READ, Mode != DataMode.READ);
            grid.SetTextColumn(pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status_detail.GetFieldInfo("DEGREE_HN"), Mode != DataMode.READ, Mode != DataMode.READ);
            grid.SetTextColumn(pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status_detail.GetFieldInfo("DEGREE_HCM"), Mode != DataMode.READ, Mode != DataMode.READ);
            grid.SetDateColumn(pAs_Rotation_Assets_Status_Manager.as_rotation_assets_status_detail.GetFieldInfo("DEGREE_DATE"), "", "");
            // Data is bound only after every column has been configured above.
            grid.BindData();
            
        }
        /// <summary>
        /// Points each name/ID lookup at a list held in the manager's DataSet ("human_left" for the
        /// two import employee controls, "hu_organization" for the other four) and fills the
        /// combos, mostly from static list methods.
        /// </summary>
        public override void SetControls()
        {
            txt_employee_import_name.Set(GARRERIAMain, pAs_Rotation_Assets_Status_Manager.DataSet, "human_left", GARRERIA.Base.Controls.ListType.GRID, Mode != DataMode.READ);
            com_employee_import_parent.Set(GARRERIAMain, pAs_Rotation_Assets_Status_Manager.DataSet, "human_left", GARRERIA.Base.Controls.ListType.GRID, Mode != DataMode.READ);
            com_employee_import_department.Set(GARRERIAMain, pAs_Rotation_Assets_Status_Manager.DataSet, "hu_organization", GARRERIA.Base.Controls.ListType.GRID, Mode != DataMode.READ);
            com_employee_import_company.Set(GARRERIAMain, pAs_Rotation_Assets_Status_Manager.DataSet, "hu_organization", GARRERIA.Base.Controls.ListType.GRID, Mode != DataMode.READ);
            txt_employee_export_name.Set(GARRERIAMain, pAs_Rotation_Assets_Status_Manager.DataSet, "hu_organization", GARRERIA.Base.Controls.ListType.GRID, Mode != DataMode.READ);
            com_employee_export_parent.Set(GARRERIAMain, pAs_Rotation_Assets_Status_Manager.DataSet, "hu_organization", GARRERIA.Base.Controls.ListType.GRID, Mode != DataMode.READ);
            cbo_tran_type_parent.Set(As_Rotation_Assets_Status_Manager.Get_Tran_Rotation_Assets(GARRERIAMain));
            cbo_export_request_type.Set(As_Rotation_Assets_Status_Manager.Get_Request_Type_Assets(GARRERIAMain));
            cbo_rotation_type.Set(Rotation_Type.Get_Rotation_Type_Assets(GARRERIAMain));
            cbo_status.Set(As_Rotation_Assets_Status_Manager.Get_Status_Assets(GARRERIAMain));
            // Unlike the other combos, export status reads ID and NAME_VN from the "description"
            // table of the manager's DataSet.
            cbo_export_status.Set(GARRERIAMain, "ID", pAs_Rotation_Assets_Status_Manager.DataSet, "description", "NAME_VN", GARRERIA.Base.Controls.ComboComType.NameOnly, Mode != DataMode.READ);
            cbo_import_status.Set(Job_Tran_Status.LoadStatusASM(GARRERIAMain));
            
        }
        /// <summary>
        /// Handler attached in InitializeComponent to the Lookup event of all six name/ID controls;
        /// it runs the lookup of whichever control raised it. Any exception, including a failed
        /// cast of sender, is swallowed and the control is left as it was.
        /// </summary>
        private void processLookup(object sender, EventArgs e)
        {
            try
            {
                GARRERIANameIDCom lookup = (GARRERIANameIDCom)sender;
                lookup.ProcessLookup();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Runs the base refresh first, then asks each of the six name/ID controls to refresh its
        /// own displayed information.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            txt_employee_import_name.UpdateInfo();
            com_employee_import_parent.UpdateInfo();
            com_employee_import_department.UpdateInfo();
            com_employee_import_company.UpdateInfo();
            txt_employee_export_name.UpdateInfo();
            com_employee_export_parent.UpdateInfo();
        }
        /// <summary>
        /// Runs when a lookup is requested from a grid text cell. Only the employee_id column,
        /// matched ignoring case, opens the HRMSELECT_EMPLOYEE_ONLY lookup with two column lists of
        /// six and three names; any other column goes straight to UpdateBottom.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                DataRow datarow = gr.ViewGrid.GetDataRow(nrow);

                if (ncol.FieldName.Equals("employee_id", StringComparison.CurrentCultureIgnoreCase))
                {
                    ProcessLookupColumn(gr, textbox, "HRMSELECT_EMPLOYEE_ONLY", "", nrow, ncol,
                        new string[6] { "ORGANIZATION_ID", "EMPLOYEE_ID", "EMPLOYEE_NAME", "PARENT_ID", "PARENT_NAME", "ORGANIZATION_NAME" },
                        new string[3] { "EMPLOYEE_ID", "EMPLOYEE_NAME", "EMPLOYEE_CODE" });                           
                   
                }
                UpdateBottom();
            }
            catch (System.Exception ex)
            {
                // Errors from the lookup or UpdateBottom are passed to the application's exception
                // manager instead of propagating to the grid.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Maps a table name to the form type used to list it, delegating entirely to the shared
        /// GetTypeDic helper.
        /// </summary>
        public override Type GetFrmDicList(String tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Disposes the components container only during an explicit dispose, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the header controls and their layout items, places 20 controls in
        /// layoutControl_Detail and 20 items in the header group, and wires the Lookup event of the
        /// six name/ID controls to processLookup. Item names do not match what they host
        /// (layoutControlItem_status holds txt_sign_date, for example), so follow each item's
        /// Control assignment rather than its name.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutControlItem_ID = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_note = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutControlItem_tran_id = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_sign_date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.layoutControlItem_status = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbo_tran_type_parent = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.layoutControlItem_employee_parent = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbo_export_request_type = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.layoutControlItem_employee_company = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbo_rotation_type = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.layoutControlItem_employee_department = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbo_status = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.layoutControlItem_employee_name = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_request_date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.layoutControlItem_export_status = new DevExpress.XtraLayout.LayoutControlItem();
            this.com_employee_import_parent = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.layoutControlItem_export_request_type = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_employee_import_name = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.layoutControlItem_rotation_type = new DevExpress.XtraLayout.LayoutControlItem();
            this.com_employee_import_department = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.layoutControlItem_tran_type_parent_code = new DevExpress.XtraLayout.LayoutControlItem();
            this.com_employee_import_company = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.layoutControlItem_request_date = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_employee_import = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutControlItem_period_date = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_start = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutControlItem_start = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_period_date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.layoutControlItem_period = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbo_export_status = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.layoutControlItem_export_status1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_desc = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutControlItem_employee_export_name = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbo_import_status = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.layoutControlItem_employee_export_parent = new DevExpress.XtraLayout.LayoutControlItem();
            this.txt_employee_export_name = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.layoutControlItem_employee_export_company = new DevExpress.XtraLayout.LayoutControlItem();
            this.com_employee_export_parent = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.layoutControlItem_employee_import = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).BeginInit();
            this.layoutControl_Detail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_groupHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_tran_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_employee_parent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_employee_company)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_employee_department)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_employee_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_export_status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_export_request_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_rotation_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_tran_type_parent_code)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_request_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_period_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_period)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_export_status1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_employee_export_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_employee_export_parent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_employee_export_company)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_employee_import)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(886, 50);
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new System.Drawing.Point(0, 691);
            this.groupBottom.Size = new System.Drawing.Size(886, 52);
            // 
            // groupBottom0
            // 
            this.groupBottom0.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBottom0.Location = new System.Drawing.Point(0, 691);
            this.groupBottom0.Size = new System.Drawing.Size(886, 52);
            // 
            // groupHeader
            // 
            this.groupHeader.Size = new System.Drawing.Size(856, 197);
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(886, 389);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(856, 0);
            this.palRight.Size = new System.Drawing.Size(30, 691);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(886, 691);
            // 
            // layoutControl_Detail
            // 
            this.layoutControl_Detail.Controls.Add(this.com_employee_export_parent);
            this.layoutControl_Detail.Controls.Add(this.txt_employee_export_name);
            this.layoutControl_Detail.Controls.Add(this.cbo_import_status);
            this.layoutControl_Detail.Controls.Add(this.txt_desc);
            this.layoutControl_Detail.Controls.Add(this.cbo_export_status);
            this.layoutControl_Detail.Controls.Add(this.txt_period_date);
            this.layoutControl_Detail.Controls.Add(this.txt_start);
            this.layoutControl_Detail.Controls.Add(this.txt_employee_import);
            this.layoutControl_Detail.Controls.Add(this.com_employee_import_company);
            this.layoutControl_Detail.Controls.Add(this.com_employee_import_department);
            this.layoutControl_Detail.Controls.Add(this.txt_employee_import_name);
            this.layoutControl_Detail.Controls.Add(this.com_employee_import_parent);
            this.layoutControl_Detail.Controls.Add(this.txt_request_date);
            this.layoutControl_Detail.Controls.Add(this.cbo_status);
            this.layoutControl_Detail.Controls.Add(this.cbo_rotation_type);
            this.layoutControl_Detail.Controls.Add(this.cbo_export_request_type);
            this.layoutControl_Detail.Controls.Add(this.cbo_tran_type_parent);
            this.layoutControl_Detail.Controls.Add(this.txt_sign_date);
            this.layoutControl_Detail.Controls.Add(this.txt_note);
            this.layoutControl_Detail.Controls.Add(this.txt_id);
            this.layoutControl_Detail.Size = new System.Drawing.Size(856, 197);
            // 
            // layoutControlGroup_groupHeader
            // 
            this.layoutControlGroup_groupHeader.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_ID,
            this.layoutControlItem_tran_id,
            this.layoutControlItem_status,
            this.layoutControlItem_employee_parent,
            this.layoutControlItem_employee_company,
            this.layoutControlItem_employee_department,
            this.layoutControlItem_employee_name,
            this.layoutControlItem_export_status,
            this.layoutControlItem_export_request_type,
            this.layoutControlItem_rotation_type,
            this.layoutControlItem_tran_type_parent_code,
            this.layoutControlItem_request_date,
            this.layoutControlItem_period_date,
            this.layoutControlItem_start,
            this.layoutControlItem_period,
            this.layoutControlItem_export_status1,
            this.layoutControlItem_employee_export_name,
            this.layoutControlItem_employee_export_parent,
            this.layoutControlItem_employee_export_company,
            this.layoutControlItem_employee_import});
            this.layoutControlGroup_groupHeader.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_groupHeader.Size = new System.Drawing.Size(874, 200);
            // 
            // txt_id
            // 
            this.txt_id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_id.HelpText = "";
            this.txt_id.LabelLength = 120;
            this.txt_id.LabelText = "";
            this.txt_id.Location = new System.Drawing.Point(12, 12);
            this.txt_id.Name = "TXT_ID";
            this.txt_id.Size = new System.Drawing.Size(116, 22);
            this.txt_id.TabIndex = 0;
            // 
            // layoutControlItem_ID
            // 
            this.layoutControlItem_ID.Control = this.txt_id;
            this.layoutControlItem_ID.CustomizationFormText = "Mã bộ phận";
            this.layoutControlItem_ID.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_ID.Name = "Mã bộ phận";
            this.layoutControlItem_ID.Size = new System.Drawing.Size(108, 26);
            this.layoutControlItem_ID.Text = "Mã bộ phận";
            this.layoutControlItem_ID.TextSize = new System.Drawing.Size(44, 16);
            // 
            // txt_note
            // 
            this.txt_note.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_note.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_note.HelpText = "";
            this.txt_note.LabelLength = 120;
            this.txt_note.LabelText = "";
            this.txt_note.Location = new System.Drawing.Point(351, 84);
            this.txt_note.Name = "txt_note";
            this.txt_note.Size = new System.Drawing.Size(493, 22);
            this.txt_note.TabIndex = 6;
            // 
            // layoutControlItem_tran_id
            // 
            this.layoutControlItem_tran_id.Control = this.txt_note;
            this.layoutControlItem_tran_id.CustomizationFormText = "Note";
            this.layoutControlItem_tran_id.Location = new System.Drawing.Point(342, 72);
            this.layoutControlItem_tran_id.Name = "Note";
            this.layoutControlItem_tran_id.Size = new System.Drawing.Size(505, 26);
            this.layoutControlItem_tran_id.Text = "Note";
            this.layoutControlItem_tran_id.TextSize = new System.Drawing.Size(44, 16);
            // 
            // txt_sign_date
            // 
            this.txt_sign_date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_sign_date.HelpText = "";
            this.txt_sign_date.IsChanged = false;
            this.txt_sign_date.LabelLength = 120;
            this.txt_sign_date.LabelText = "";
            this.txt_sign_date.Location = new System.Drawing.Point(351, 60);
            this.txt_sign_date.Name = "txt_sign_date";
            this.txt_sign_date.Size = new System.Drawing.Size(126, 22);
            this.txt_sign_date.TabIndex = 5;
            // 
            // layoutControlItem_status
            // 
            this.layoutControlItem_status.Control = this.txt_sign_date;
            this.layoutControlItem_status.CustomizationFormText = "Ngày ký";
            this.layoutControlItem_status.Location = new System.Drawing.Point(342, 48);
            this.layoutControlItem_status.Name = "Ngày ký";
            this.layoutControlItem_status.Size = new System.Drawing.Size(235, 26);
            this.layoutControlItem_status.Text = "Ngày ký";
            this.layoutControlItem_status.TextSize = new System.Drawing.Size(96, 16);
            // 
            // cbo_tran_type_parent
            // 
            this.cbo_tran_type_parent.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbo_tran_type_parent.HelpText = "";
            this.cbo_tran_type_parent.IsChanged = false;
            this.cbo_tran_type_parent.LabelLength = 120;
            this.cbo_tran_type_parent.LabelText = "";
            this.cbo_tran_type_parent.Location = new System.Drawing.Point(12, 60);
            this.cbo_tran_type_parent.Name = "cbo_tran_type_parent";
            this.cbo_tran_type_parent.Size = new System.Drawing.Size(213, 22);
            this.cbo_tran_type_parent.TabIndex = 4;
            // 
            // layoutControlItem_employee_parent
            // 
            this.layoutControlItem_employee_parent.Control = this.cbo_tran_type_parent;
            this.layoutControlItem_employee_parent.CustomizationFormText = "Loại";
            this.layoutControlItem_employee_parent.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_employee_parent.Name = "Loại";
            this.layoutControlItem_employee_parent.Size = new System.Drawing.Size(217, 26);
            this.layoutControlItem_employee_parent.Text = "Loại";
            this.layoutControlItem_employee_parent.TextSize = new System.Drawing.Size(44, 16);
            // 
            // cbo_export_request_type
            // 
            this.cbo_export_request_type.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbo_export_request_type.HelpText = "";
            this.cbo_export_request_type.IsChanged = false;
            this.cbo_export_request_type.LabelLength = 120;
            this.cbo_export_request_type.LabelText = "";
            this.cbo_export_request_type.Location = new System.Drawing.Point(351, 108);
            this.cbo_export_request_type.Name = "cbo_export_request_type";
            this.cbo_export_request_type.Size = new System.Drawing.Size(243, 22);
            this.cbo_export_request_type.TabIndex = 7;
            // 
            // layoutControlItem_employee_company
            // 
            this.layoutControlItem_employee_company.Control = this.cbo_export_request_type;
            this.layoutControlItem_employee_company.CustomizationFormText = "Request type";
            this.layoutControlItem_employee_company.Location = new System.Drawing.Point(342, 96);
            this.layoutControlItem_employee_company.Name = "Request type";
            this.layoutControlItem_employee_company.Size = new System.Drawing.Size(355, 26);
            this.layoutControlItem_employee_company.Text = "Request type";
            this.layoutControlItem_employee_company.TextSize = new System.Drawing.Size(69, 16);
            // 
            // cbo_rotation_type
            // 
            this.cbo_rotation_type.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbo_rotation_type.HelpText = "";
            this.cbo_rotation_type.IsChanged = false;
            this.cbo_rotation_type.LabelLength = 120;
            this.cbo_rotation_type.LabelText = "";
            this.cbo_rotation_type.Location = new System.Drawing.Point(13, 108);
            this.cbo_rotation_type.Name = "cbo_rotation_type";
            this.cbo_rotation_type.Size = new System.Drawing.Size(329, 22);
            this.cbo_rotation_type.TabIndex = 7;
            // 
            // layoutControlItem_employee_department
            // 
            this.layoutControlItem_employee_department.Control = this.cbo_rotation_type;
            this.layoutControlItem_employee_department.CustomizationFormText = "Rotation type";
            this.layoutControlItem_employee_department.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_employee_department.Name = "Rotation type";
            this.layoutControlItem_employee_department.Size = new System.Drawing.Size(342, 26);
            this.layoutControlItem_employee_department.Text = "Rotation type";
            this.layoutControlItem_employee_department.TextSize = new System.Drawing.Size(69, 16);
            // 
            // cbo_status
            // 
            this.cbo_status.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbo_status.HelpText = "";
            this.cbo_status.IsChanged = false;
            this.cbo_status.LabelLength = 120;
            this.cbo_status.LabelText = "";
            this.cbo_status.Location = new System.Drawing.Point(12, 132);
            this.cbo_status.Name = "cbo_status";
            this.cbo_status.Size = new System.Drawing.Size(330, 22);
            this.cbo_status.TabIndex = 8;
            // 
            // layoutControlItem_employee_name
            // 
            this.layoutControlItem_employee_name.Control = this.cbo_status;
            this.layoutControlItem_employee_name.CustomizationFormText = "Status";
            this.layoutControlItem_employee_name.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_employee_name.Name = "Status";
            this.layoutControlItem_employee_name.Size = new System.Drawing.Size(342, 36);
            this.layoutControlItem_employee_name.Text = "Status";
            this.layoutControlItem_employee_name.TextSize = new System.Drawing.Size(69, 16);
            // 
            // txt_request_date
            // 
            this.txt_request_date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_request_date.HelpText = "";
            this.txt_request_date.IsChanged = false;
            this.txt_request_date.LabelLength = 120;
            this.txt_request_date.LabelText = "";
            this.txt_request_date.Location = new System.Drawing.Point(12, 36);
            this.txt_request_date.Name = "txt_request_date";
            this.txt_request_date.Size = new System.Drawing.Size(330, 22);
            this.txt_request_date.TabIndex = 2;
            // 
            // layoutControlItem_export_status
            // 
            this.layoutControlItem_export_status.Control = this.txt_request_date;
            this.layoutControlItem_export_status.CustomizationFormText = "Request date";
            this.layoutControlItem_export_status.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_export_status.Name = "Request date";
            this.layoutControlItem_export_status.Size = new System.Drawing.Size(342, 24);
            this.layoutControlItem_export_status.Text = "Request date";
            this.layoutControlItem_export_status.TextSize = new System.Drawing.Size(69, 16);
            // 
            // com_employee_import_parent
            // 
            this.com_employee_import_parent.DisplayName = "";
            this.com_employee_import_parent.HelpText = "";
            this.com_employee_import_parent.IsChanged = false;
            this.com_employee_import_parent.LabelLength = 120;
            this.com_employee_import_parent.LabelText = "";
            this.com_employee_import_parent.Location = new System.Drawing.Point(115, 36);
            this.com_employee_import_parent.Name = "com_employee_import_parent";
            this.com_employee_import_parent.Size = new System.Drawing.Size(227, 22);
            this.com_employee_import_parent.TabIndex = 2;
            this.com_employee_import_parent.TextIDLength = 60;
            this.com_employee_import_parent.TextNameLength = 200;
            this.com_employee_import_parent.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.processLookup);
            // 
            // layoutControlItem_export_request_type
            // 
            this.layoutControlItem_export_request_type.Control = this.com_employee_import_parent;
            this.layoutControlItem_export_request_type.CustomizationFormText = "Employee import parent";
            this.layoutControlItem_export_request_type.Location = new System.Drawing.Point(98, 24);
            this.layoutControlItem_export_request_type.Name = "Employee import parent";
            this.layoutControlItem_export_request_type.Size = new System.Drawing.Size(339, 26);
            this.layoutControlItem_export_request_type.Text = "Employee import parent";
            this.layoutControlItem_export_request_type.TextSize = new System.Drawing.Size(98, 16);
            // 
            // txt_employee_import_name
            // 
            this.txt_employee_import_name.DisplayName = "";
            this.txt_employee_import_name.HelpText = "";
            this.txt_employee_import_name.IsChanged = false;
            this.txt_employee_import_name.LabelLength = 120;
            this.txt_employee_import_name.LabelText = "";
            this.txt_employee_import_name.Location = new System.Drawing.Point(115, 12);
            this.txt_employee_import_name.Name = "txt_employee_import_name";
            this.txt_employee_import_name.Size = new System.Drawing.Size(340, 22);
            this.txt_employee_import_name.TabIndex = 1;
            this.txt_employee_import_name.TextIDLength = 60;
            this.txt_employee_import_name.TextNameLength = 200;
            this.txt_employee_import_name.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.processLookup);
            // 
            // layoutControlItem_rotation_type
            // 
            this.layoutControlItem_rotation_type.Control = this.txt_employee_import_name;
            this.layoutControlItem_rotation_type.CustomizationFormText = "Nhân viên nhận";
            this.layoutControlItem_rotation_type.Location = new System.Drawing.Point(98, 0);
            this.layoutControlItem_rotation_type.Name = "Nhân viên nhận";
            this.layoutControlItem_rotation_type.Size = new System.Drawing.Size(437, 26);
            this.layoutControlItem_rotation_type.Text = "Nhân viên nhận";
            this.layoutControlItem_rotation_type.TextSize = new System.Drawing.Size(98, 16);
            // 
            // com_employee_import_department
            // 
            this.com_employee_import_department.DisplayName = "";
            this.com_employee_import_department.HelpText = "";
            this.com_employee_import_department.IsChanged = false;
            this.com_employee_import_department.LabelLength = 120;
            this.com_employee_import_department.LabelText = "";
            this.com_employee_import_department.Location = new System.Drawing.Point(115, 60);
            this.com_employee_import_department.Name = "com_employee_import_department";
            this.com_employee_import_department.Size = new System.Drawing.Size(227, 22);
            this.com_employee_import_department.TabIndex = 3;
            this.com_employee_import_department.TextIDLength = 60;
            this.com_employee_import_department.TextNameLength = 200;
            this.com_employee_import_department.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.processLookup);
            // 
            // layoutControlItem_tran_type_parent_code
            // 
            this.layoutControlItem_tran_type_parent_code.Control = this.com_employee_import_department;
            this.layoutControlItem_tran_type_parent_code.CustomizationFormText = "Chức vụ";
            this.layoutControlItem_tran_type_parent_code.Location = new System.Drawing.Point(98, 48);
            this.layoutControlItem_tran_type_parent_code.Name = "Chức vụ";
            this.layoutControlItem_tran_type_parent_code.Size = new System.Drawing.Size(341, 26);
            this.layoutControlItem_tran_type_parent_code.Text = "Chức vụ";
            this.layoutControlItem_tran_type_parent_code.TextSize = new System.Drawing.Size(98, 16);
            // 
            // com_employee_import_company
            // 
            this.com_employee_import_company.DisplayName = "";
            this.com_employee_import_company.HelpText = "";
            this.com_employee_import_company.IsChanged = false;
            this.com_employee_import_company.LabelLength = 120;
            this.com_employee_import_company.LabelText = "";
            this.com_employee_import_company.Location = new System.Drawing.Point(115, 84);
            this.com_employee_import_company.Name = "com_employee_import_company";
            this.com_employee_import_company.Size = new System.Drawing.Size(228, 22);
            this.com_employee_import_company.TabIndex = 3;
            this.com_employee_import_company.TextIDLength = 60;
            this.com_employee_import_company.TextNameLength = 200;
            this.com_employee_import_company.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.processLookup);
            // 
            // layoutControlItem_request_date
            // 
            this.layoutControlItem_request_date.Control = this.com_employee_import_company;
            this.layoutControlItem_request_date.CustomizationFormText = "Công ty";
            this.layoutControlItem_request_date.Location = new System.Drawing.Point(98, 72);
            this.layoutControlItem_request_date.Name = "Công ty";
            this.layoutControlItem_request_date.Size = new System.Drawing.Size(342, 24);
            this.layoutControlItem_request_date.Text = "Công ty";
            this.layoutControlItem_request_date.TextSize = new System.Drawing.Size(98, 16);
            // 
            // txt_employee_import
            // 
            this.txt_employee_import.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_employee_import.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_employee_import.HelpText = "";
            this.txt_employee_import.LabelLength = 120;
            this.txt_employee_import.LabelText = "";
            this.txt_employee_import.Location = new System.Drawing.Point(115, 96);
            this.txt_employee_import.Name = "txt_employee_import";
            this.txt_employee_import.Size = new System.Drawing.Size(228, 22);
            this.txt_employee_import.TabIndex = 1;
            // 
            // layoutControlItem_period_date
            // 
            this.layoutControlItem_period_date.Control = this.txt_employee_import;
            this.layoutControlItem_period_date.CustomizationFormText = "Số thẻ";
            this.layoutControlItem_period_date.Location = new System.Drawing.Point(98, 96);
            this.layoutControlItem_period_date.Name = "Số thẻ";
            this.layoutControlItem_period_date.Size = new System.Drawing.Size(600, 22);
            this.layoutControlItem_period_date.Text = "Số thẻ";
            this.layoutControlItem_period_date.TextSize = new System.Drawing.Size(98, 16);
            // 
            // txt_start
            // 
            this.txt_start.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_start.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_start.HelpText = "";
            this.txt_start.LabelLength = 120;
            this.txt_start.LabelText = "";
            this.txt_start.Location = new System.Drawing.Point(351, 132);
            this.txt_start.Name = "txt_start";
            this.txt_start.Size = new System.Drawing.Size(493, 22);
            this.txt_start.TabIndex = 1;
            // 
            // layoutControlItem_start
            // 
            this.layoutControlItem_start.Control = this.txt_start;
            this.layoutControlItem_start.CustomizationFormText = "Ngày bắt đầu";
            this.layoutControlItem_start.Location = new System.Drawing.Point(342, 120);
            this.layoutControlItem_start.Name = "Ngày bắt đầu";
            this.layoutControlItem_start.Size = new System.Drawing.Size(505, 26);
            this.layoutControlItem_start.Text = "Ngày bắt đầu";
            this.layoutControlItem_start.TextSize = new System.Drawing.Size(69, 16);
            // 
            // txt_period_date
            // 
            this.txt_period_date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_period_date.HelpText = "";
            this.txt_period_date.IsChanged = false;
            this.txt_period_date.LabelLength = 120;
            this.txt_period_date.LabelText = "";
            this.txt_period_date.Location = new System.Drawing.Point(230, 60);
            this.txt_period_date.Name = "txt_period_date";
            this.txt_period_date.Size = new System.Drawing.Size(115, 22);
            this.txt_period_date.TabIndex = 3;
            // 
            // layoutControlItem_period
            // 
            this.layoutControlItem_period.Control = this.txt_period_date;
            this.layoutControlItem_period.CustomizationFormText = "Transfer date";
            this.layoutControlItem_period.Location = new System.Drawing.Point(108, 48);
            this.layoutControlItem_period.Name = "Transfer date";
            this.layoutControlItem_period.Size = new System.Drawing.Size(234, 26);
            this.layoutControlItem_period.Text = "Transfer date";
            this.layoutControlItem_period.TextSize = new System.Drawing.Size(102, 16);
            // 
            // cbo_export_status
            // 
            this.cbo_export_status.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbo_export_status.HelpText = "";
            this.cbo_export_status.IsChanged = false;
            this.cbo_export_status.LabelLength = 120;
            this.cbo_export_status.LabelText = "";
            this.cbo_export_status.Location = new System.Drawing.Point(115, 168);
            this.cbo_export_status.Name = "cbo_export_status";
            this.cbo_export_status.Size = new System.Drawing.Size(726, 22);
            this.cbo_export_status.TabIndex = 4;
            // 
            // layoutControlItem_export_status1
            // 
            this.layoutControlItem_export_status1.Control = this.cbo_export_status;
            this.layoutControlItem_export_status1.CustomizationFormText = "Tham chiếu";
            this.layoutControlItem_export_status1.Location = new System.Drawing.Point(98, 156);
            this.layoutControlItem_export_status1.Name = "Tham chiếu";
            this.layoutControlItem_export_status1.Size = new System.Drawing.Size(752, 24);
            this.layoutControlItem_export_status1.Text = "Tham chiếu";
            this.layoutControlItem_export_status1.TextSize = new System.Drawing.Size(98, 16);
            // 
            // txt_desc
            // 
            this.txt_desc.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_desc.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_desc.HelpText = "";
            this.txt_desc.LabelLength = 120;
            this.txt_desc.LabelText = "";
            this.txt_desc.Location = new System.Drawing.Point(13, 156);
            this.txt_desc.Name = "cbo_desc";
            this.txt_desc.Size = new System.Drawing.Size(345, 23);
            this.txt_desc.TabIndex = 4;
            // 
            // layoutControlItem_employee_export_name
            // 
            this.layoutControlItem_employee_export_name.Control = this.txt_desc;
            this.layoutControlItem_employee_export_name.CustomizationFormText = "Mô tả";
            this.layoutControlItem_employee_export_name.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem_employee_export_name.Name = "Mô tả";
            this.layoutControlItem_employee_export_name.Size = new System.Drawing.Size(342, 27);
            this.layoutControlItem_employee_export_name.Text = "Mô tả";
            this.layoutControlItem_employee_export_name.TextSize = new System.Drawing.Size(69, 16);
            // 
            // cbo_import_status
            // 
            this.cbo_import_status.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbo_import_status.HelpText = "";
            this.cbo_import_status.IsChanged = false;
            this.cbo_import_status.LabelLength = 120;
            this.cbo_import_status.LabelText = "";
            this.cbo_import_status.Location = new System.Drawing.Point(462, 12);
            this.cbo_import_status.Name = "cbo_import_status";
            this.cbo_import_status.Size = new System.Drawing.Size(382, 22);
            this.cbo_import_status.TabIndex = 2;
            // 
            // layoutControlItem_employee_export_parent
            // 
            this.layoutControlItem_employee_export_parent.Control = this.cbo_import_status;
            this.layoutControlItem_employee_export_parent.CustomizationFormText = "Status (Export)";
            this.layoutControlItem_employee_export_parent.Location = new System.Drawing.Point(342, 0);
            this.layoutControlItem_employee_export_parent.Name = "Status (Export)";
            this.layoutControlItem_employee_export_parent.Size = new System.Drawing.Size(504, 26);
            this.layoutControlItem_employee_export_parent.Text = "Status (Export)";
            this.layoutControlItem_employee_export_parent.TextSize = new System.Drawing.Size(93, 16);
            // 
            // txt_employee_export_name
            // 
            this.txt_employee_export_name.DisplayName = "";
            this.txt_employee_export_name.HelpText = "";
            this.txt_employee_export_name.IsChanged = false;
            this.txt_employee_export_name.LabelLength = 120;
            this.txt_employee_export_name.LabelText = "";
            this.txt_employee_export_name.Location = new System.Drawing.Point(115, 120);
            this.txt_employee_export_name.Name = "txt_employee_export_name";
            this.txt_employee_export_name.Size = new System.Drawing.Size(228, 22);
            this.txt_employee_export_name.TabIndex = 3;
            this.txt_employee_export_name.TextIDLength = 60;
            this.txt_employee_export_name.TextNameLength = 200;
            this.txt_employee_export_name.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.processLookup);
            // 
            // layoutControlItem_employee_export_company
            // 
            this.layoutControlItem_employee_export_company.Control = this.txt_employee_export_name;
            this.layoutControlItem_employee_export_company.CustomizationFormText = "Nhân viên chuyển";
            this.layoutControlItem_employee_export_company.Location = new System.Drawing.Point(98, 108);
            this.layoutControlItem_employee_export_company.Name = "Nhân viên chuyển";
            this.layoutControlItem_employee_export_company.Size = new System.Drawing.Size(342, 24);
            this.layoutControlItem_employee_export_company.Text = "Nhân viên chuyển";
            this.layoutControlItem_employee_export_company.TextSize = new System.Drawing.Size(98, 16);
            // 
            // com_employee_export_parent
            // 
            this.com_employee_export_parent.DisplayName = "";
            this.com_employee_export_parent.HelpText = "";
            this.com_employee_export_parent.IsChanged = false;
            this.com_employee_export_parent.LabelLength = 120;
            this.com_employee_export_parent.LabelText = "";
            this.com_employee_export_parent.Location = new System.Drawing.Point(115, 144);
            this.com_employee_export_parent.Name = "com_employee_export_parent";
            this.com_employee_export_parent.Size = new System.Drawing.Size(227, 22);
            this.com_employee_export_parent.TabIndex = 2;
            this.com_employee_export_parent.TextIDLength = 60;
            this.com_employee_export_parent.TextNameLength = 200;
            this.com_employee_export_parent.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.processLookup);
            // 
            // layoutControlItem_employee_import
            // 
            this.layoutControlItem_employee_import.Control = this.com_employee_export_parent;
            this.layoutControlItem_employee_import.CustomizationFormText = "Employee export parent";
            this.layoutControlItem_employee_import.Location = new System.Drawing.Point(98, 132);
            this.layoutControlItem_employee_import.Name = "Employee export parent";
            this.layoutControlItem_employee_import.Size = new System.Drawing.Size(339, 26);
            this.layoutControlItem_employee_import.Text = "Employee export parent";
            this.layoutControlItem_employee_import.TextSize = new System.Drawing.Size(98, 16);
            // 
            // FrmAs_Rotation_Assets_Status_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(886, 743);
            this.Name = "FrmAs_Rotation_Assets_Status_EditDetail";
            this.Text = "FrmAs_Rotation_Assets_Status_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).EndInit();
            this.layoutControl_Detail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_groupHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_tran_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_employee_parent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_employee_company)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_employee_department)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_employee_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_export_status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_export_request_type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_rotation_type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_tran_type_parent_code)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_request_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_period_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_period)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_export_status1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_employee_export_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_employee_export_parent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_employee_export_company)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_employee_import)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
