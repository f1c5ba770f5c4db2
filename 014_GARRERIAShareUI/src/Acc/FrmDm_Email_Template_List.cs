/*
 * Lists the DM_EMAIL_TEMPLATE records, with their email and SMS title and body text, in a grid on
 * top of FrmDataList. Both constructors run the same setup order: designer init, grid binding,
 * grid config, action config, then the saved layout. LoadData builds the Dm_Email_Template data
 * object, BindGrid reads that object's DataSet, table and field info to build the columns, and
 * GetfrmDataEditDetail creates the matching edit-detail form for a new or existing row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
namespace GARRERIA.ShareUI.Acc
{
    /// <summary>
    /// Summary description for FrmDm_Email_Template_List.
    /// </summary>
    public class FrmDm_Email_Template_List : FrmDataList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        #region Constructor
        public FrmDm_Email_Template_List(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_EMAIL_TEMPLATE")
        {
            InitializeComponent();
            // BindGrid reads DataObject, which this constructor does not assign, so DataObject
            // must already be set when this line runs.
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// Passes the DataSet, table name, condition, value and allow-empty flag straight to the
        /// base, then runs the same setup as the other constructor.
        /// </summary>
        public FrmDm_Email_Template_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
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
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Size = new System.Drawing.Size(300, 300);
            Text = "FrmDm_Email_Template_List";
            Name = "FrmDm_Email_Template_List";
        }
        #endregion

        #region Methods
        public override void LoadData()
        {
            // In Dic mode the template object is given the form's DataSet; otherwise it is created
            // from GARRERIAMain alone.
            if (Mode == ListMode.SELECT)
            {
                // Only SELECT mode hands the form's DataSet to the data object; every other mode
                // gets an object built from GARRERIAMain alone.
                DataObject = new Dm_Email_Template(GARRERIAMain, DataSet);
            }
            else
            {
                DataObject = new Dm_Email_Template(GARRERIAMain);
            }
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // TEMPLATE_ID is the only text column set with true; the other four text columns pass
            // false.
            grid.SetTextColumn(DataObject.GetFieldInfo("TEMPLATE_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("TITLE"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("BODY"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SMS_TITLE"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SMS_BODY"), false);
            // ACTIVE is shown as a checkbox column, not text.
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));

            // Called only after every column has been declared.
            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // isnew and id are passed through unchanged, the fourth argument is always true, and
            // the list's Condition is handed to the edit form.
            frmDataEditDetail = new FrmDm_Email_Template_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            // The edit-list type is looked up by table name in Common.GetTypeDic, not chosen by
            // this form.
            return Common.GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion
    }
}
