/*
 * Shows the POS_NOTIFICATIONS_CONFIG table as a list grid on top of FrmDataList and opens
 * FrmPos_Notifications_Config_EditDetail for a chosen row. LoadData picks the
 * Pos_Notifications_Config business object, and BindGrid builds the grid columns from that
 * object's DataSet, DataTable and field info. The two working constructors run BindGrid,
 * ConfigGrid, ConfigAction and LoadLayout in that order, after InitializeComponent.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Systems;

namespace GARRERIA.POSUI.Sale
{
    /// <summary>
    /// Summary description for FrmPos_Notifications_Config_List.
    /// </summary>
    public class FrmPos_Notifications_Config_List : FrmDataList
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Runs only InitializeComponent, so a form built this way gets no grid binding,
        /// configuration or layout.
        /// </summary>
        public FrmPos_Notifications_Config_List()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }
        public FrmPos_Notifications_Config_List(GARRERIAMain ftsmain)
            : base(ftsmain, "POS_NOTIFICATIONS_CONFIG")
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            // Only this constructor hides the toolbar's edit-list item; the DataSet constructor
            // leaves it as the base sets it.
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        /// <summary>
        /// The table name given to the base is always POS_NOTIFICATIONS_CONFIG, whatever is passed
        /// in tablename.
        /// </summary>
        public FrmPos_Notifications_Config_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "POS_NOTIFICATIONS_CONFIG", condition, val, allowempty)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        public override void LoadData()
        {
            // In SELECT mode the business object is built over the DataSet the form already holds,
            // so the rows shown belong to the caller; in any other mode it is built from
            // GARRERIAMain alone.
            if (Mode == ListMode.SELECT)
            {
                DataObject = new GARRERIA.POSBusiness.Sale.Pos_Notifications_Config(GARRERIAMain, DataSet);
            }
            else
            {
                DataObject = new GARRERIA.POSBusiness.Sale.Pos_Notifications_Config(GARRERIAMain);
            }
        }
        /// <summary>
        /// Reads DataObject, which LoadData assigns, so DataObject must be set before this runs.
        /// </summary>
        public override void BindGrid()
        {
            // CreateGrid must come before the Set*Column calls, and BindData comes last, once
            // every column has been set.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("NOTIFICATIONS_ID"), false);
            // The notification type shows as a multi-column combo whose choices come from the
            // Pos_Notifications_Type list for GARRERIAMain.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("NOTIFICATIONS_TYPE"), GARRERIA.ShareBusiness.POS.Pos_Notifications_Type.GetPos_Notifications_TypeList(GARRERIAMain));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INDEX_TYPE"),0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("PR_KEY_REPORT"), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("FORM_SMS"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("FORM_EMAIL"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_SEND_EMAIL"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_SEND_SMS"));
            grid.SetTextColumn(DataObject.GetFieldInfo("LINK_API_SMS"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SEND_TO_OTHER"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SEND_CC"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SEND_BCC"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MOBILE_PHONE_OTHER"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_MODIFIED"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("LIST_ORG"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("BLOCK_TIME_SEND"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_TV"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_SEND_CHT"));
            grid.SetTextColumn(DataObject.GetFieldInfo("LIST_PR_DETAIL_CLASS_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TEMPLATE_ID"), false);

            grid.BindData();
        }
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Passes this list form and its Condition to the edit form, along with whether the row
            // is new and the row id.
            frmDataEditDetail = new FrmPos_Notifications_Config_EditDetail(GARRERIAMain,this, isnew, true, id, Condition);
        }
        
        public override Type GetFrmDicEditList(string tablename)
        {
            // Resolves the dictionary edit-list form type for the given table through GetTypeDic.
            return GetTypeDic.GetTypeEditList(tablename);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            //
            // FrmPos_Notifications_Config_List
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmPos_Notifications_Config_List";
            this.Name = "FrmPos_Notifications_Config_List";
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose; base.Dispose runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
