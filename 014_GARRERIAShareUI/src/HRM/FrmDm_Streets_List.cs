/*
 * Shows the street catalogue in a FrmDataList grid, as a browse list or, through the filtering
 * constructor, as a selection list over a caller's DataSet. LoadData chooses how Dm_Streets is
 * built from Mode, BindGrid builds columns from its field metadata, and GetfrmDataEditDetail opens
 * FrmDm_Streets_EditDetail for a new or existing street. Constructors create the designer
 * container, bind the grid, configure it and load the layout in that order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;

using GARRERIA.Base.Utilities;
using DevExpress.XtraEditors;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Streets_List : FrmDataList
    {
        private IContainer components;
        /// <summary>
        /// Filter condition from the filtering constructor, cleared to empty when it is the
        /// match-all "1=1".
        /// </summary>
        private string mDm_Streets = string.Empty;

        public FrmDm_Streets_List()
        {
            InitializeComponent();
        }

        public FrmDm_Streets_List(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_STREETS")
        {
            InitializeComponent();
            // BindGrid needs DataObject to be set once the base constructor returns; this browse
            // constructor uses base.ConfigGrid and skips ConfigAction.
            BindGrid();
            base.ConfigGrid();
            LoadLayout();
        }

        public FrmDm_Streets_List(GARRERIAMain ftsmain, DataSet ds, String tablename, String condition, string val,
            bool allowempty)
            : base(ftsmain, ds, "DM_STREETS", condition, val, allowempty)
        {
            #region FilterTable
            // Any other condition, including null, is stored exactly as given.
            if (condition == "1=1")
            {
                mDm_Streets = string.Empty;
            }
            else
            {
                mDm_Streets = condition;
            }

            #endregion

            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        public override void LoadData()
        {
            // SELECT mode wraps the supplied DataSet and TableName; other modes build Dm_Streets
            // from GARRERIAMain alone.
            if (Mode == ListMode.SELECT)
            {
                DataObject = new Dm_Streets(GARRERIAMain, DataSet, TableName);
            }
            else
            {
                DataObject = new Dm_Streets(GARRERIAMain);
            }
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("STREET_ID"), true);
            // DISTRICT_ID gets a lookup text column, while DISTRICT_NAME is also shown as its own
            // plain text column.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("DISTRICT_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("STREET_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("DISTRICT_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            
            // Runs after every column is declared.
            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Passes this list as owner and forwards Condition to the edit form.
            frmDataEditDetail = new FrmDm_Streets_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditList(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Streets_List";
            this.Name = "FrmDm_Streets_List";
        }
    }
}
