/*
 * Lists service records in a grid and opens the single-record editor to add or change one. One
 * constructor gives the base form the DM_SERVICE table name. The other passes an outside DataSet,
 * table name, condition, value and allow-empty flag. Both then call BindGrid, ConfigGrid,
 * ConfigAction and LoadLayout in that order. LoadData chooses the Dm_Service constructor by
 * ListMode and passes the supplied DataSet only in SELECT mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.Hotel;
namespace GARRERIA.ShareUI.Hotel
{
    /// <summary>
    /// Read-only service list; editing goes through FrmDm_Service_EditDetail.
    /// </summary>
    public class FrmDm_Service_List : FrmDataList
    {
        private System.ComponentModel.IContainer components;

        #region Constructors
        public FrmDm_Service_List()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Opens the list on the DM_SERVICE table.
        /// </summary>
        public FrmDm_Service_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "DM_SERVICE")
        {
            InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }
        /// <summary>
        /// Works on a DataSet from the caller; condition, val and alowempty go to the base form
        /// unchanged.
        /// </summary>
        public FrmDm_Service_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool alowempty)
            : base(ftsmain, ds, tablename, condition, val, alowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        #endregion Constructors

        #region  Override Methods

        /// <summary>
        /// In SELECT mode the business object shares the base form's DataSet instead of creating
        /// its own.
        /// </summary>
        public override void LoadData()
        {
            // SET BUSINESS :
            if (this.Mode == ListMode.SELECT)
                this.DataObject = new Dm_Service(GARRERIAMain, DataSet);
            else
                this.DataObject = new Dm_Service(GARRERIAMain);
        }
        /// <summary>
        /// Uses the same column layout as FrmDm_Service_EditList, including DM_ACCOUNT combos and
        /// PR_DETAIL_ID as text.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("SERVICE_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("SERVICE_NAME"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_VAT"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.SetComboMultiColumn(
                DataObject.GetFieldInfo("INCOME_ACCOUNT_ID"),
                DataObject.DataSet.Tables["DM_ACCOUNT"],
                "ACCOUNT_NAME",
                "ACCOUNT_ID",
                GARRERIA.Base.Controls.ComboComType.NameOnly,
                false);
            grid.SetComboMultiColumn(
                DataObject.GetFieldInfo("TAX_ACCOUNT_ID"),
                DataObject.DataSet.Tables["DM_ACCOUNT"],
                "ACCOUNT_NAME",
                "ACCOUNT_ID",
                GARRERIA.Base.Controls.ComboComType.NameOnly,
                false);
            grid.SetComboMultiColumn(
                DataObject.GetFieldInfo("PR_ACCOUNT_ID"),
                DataObject.DataSet.Tables["DM_ACCOUNT"],
                "ACCOUNT_NAME",
                "ACCOUNT_ID",
                GARRERIA.Base.Controls.ComboComType.NameOnly,
                false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_ID"), false);
            grid.BindData();
        }
        /// <summary>
        /// Creates the editor with this form as parent, SaveandClose true and this list's
        /// Condition; isnew and id pass through unchanged.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            this.frmDataEditDetail = new FrmDm_Service_EditDetail(this.GARRERIAMain, this, isnew, true, id, this.Condition);
        }
        /// <summary>
        /// Resolves a table name to an editable-list form type through GetTypeDic.
        /// </summary>
        public override System.Type GetFrmDicEditList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion Override Methods

        #region Dispose Methods
        protected override void Dispose(bool disposing)
        {
			if (disposing && (components != null))
            {
                 components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose Methods

        /// <summary>
        /// Creates the components container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Service_List";
            this.Name = "FrmDm_Service_List";
        }
	}
}
