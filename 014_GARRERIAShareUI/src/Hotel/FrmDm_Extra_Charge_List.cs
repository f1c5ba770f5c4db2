/*
 * Shows the DM_EXTRA_CHARGE records in a grid and opens a matching edit form for a chosen row.
 * Both constructors that take the main object run the same chain: build the form, bind the grid to
 * the data object that LoadData assigns, configure the grid and its actions, then restore the
 * saved layout. In SELECT mode the data object wraps the form's existing DataSet instead of
 * creating its own.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.ShareUI.Hotel
{
    public class FrmDm_Extra_Charge_List : FrmDataList
    {
        private System.ComponentModel.IContainer components;

        #region Contructor

        /// <summary>
        /// 
        /// </summary>
        public FrmDm_Extra_Charge_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ftsmain"></param>
        public FrmDm_Extra_Charge_List(GARRERIAMain ftsmain) : base(ftsmain, "DM_EXTRA_CHARGE")
        {
            InitializeComponent();
            // BindGrid reads DataObject, and LoadData is the only method in this class that
            // assigns it, so that object must already exist when this call runs.
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        /// <param name="tablename"></param>
        /// <param name="condition"></param>
        /// <param name="val"></param>
        /// <param name="alowempty"></param>
        public FrmDm_Extra_Charge_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool alowempty)
            : base(ftsmain, ds, tablename, condition, val, alowempty)
        {
            // This runs the same setup chain as the constructor above; the extra arguments only go
            // to the base form.
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        #endregion

        #region Methods

        /// <summary>
        /// 
        /// </summary>
        public override void LoadData()
        {
            // In SELECT mode the data object is built over the form's current DataSet; in every
            // other mode it gets a DataSet of its own.
            if (Mode == ListMode.SELECT)
                DataObject = new Dm_Extra_Charge(GARRERIAMain, DataSet);
            else
                DataObject = new Dm_Extra_Charge(GARRERIAMain);
        }

        /// <summary>
        /// 
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
                           
           grid.SetTextColumn(DataObject.GetFieldInfo("EXTRA_CHARGE_ID"), true);
           grid.SetTextColumn(DataObject.GetFieldInfo("EXTRA_CHARGE_NAME"), true);
           grid.SetNumberColumn(DataObject.GetFieldInfo("RATE"), 2);
           // The VAT column takes its list from the DM_VAT_TAX table of the same DataSet. If that
           // table is absent, the name lookup returns null.
           grid.SetComboMultiColumn(DataObject.GetFieldInfo("VAT_TAX_ID"), DataObject.DataSet.Tables["DM_VAT_TAX"], "VAT_TAX_NAME", "VAT_TAX_ID", Base.Controls.ComboComType.NameOnly, true);
           grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_RATE"), 2);
           grid.SetCheckColumn(DataObject.GetFieldInfo("IS_DAILY"));
           grid.SetCheckColumn(DataObject.GetFieldInfo("IS_ALWAYS"));
           grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
           grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
           // Data is bound only after every column definition above is in place.
           grid.BindData();
                
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="isnew"></param>
        /// <param name="id"></param>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The detail form gets this list as its parent, true for its SaveandClose argument,
            // and the list's current Condition. isnew and id are passed through unchanged.
            frmDataEditDetail = new FrmDm_Extra_Charge_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditList(string tablename)
        {
            // The mapping from table name to form type is delegated to Common.GetTypeDic.
            return Common.GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, and only if one was created;
            // the base form is disposed in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Extra_Charge_List";
            this.Name = "FrmDm_Extra_Charge_List";
        }

        #endregion
    }
}
