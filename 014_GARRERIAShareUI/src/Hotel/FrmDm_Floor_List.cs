/*
 * Lists DM_FLOOR records in a grid, with the building shown through a lookup column, and opens
 * FrmDm_Floor_EditDetail for a new or existing row. The constructors first bind the grid to the
 * data object set in LoadData, then configure the grid and actions, and finally load the layout.
 * SELECT mode reuses the form's DataSet.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.ShareUI.Hotel
{
    public class FrmDm_Floor_List : FrmDataList
    {
        private System.ComponentModel.IContainer components;

        #region Contructor

        /// <summary>
        /// 
        /// </summary>
        public FrmDm_Floor_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ftsmain"></param>
        public FrmDm_Floor_List(GARRERIAMain ftsmain) : base(ftsmain, "DM_FLOOR")
        {
            // BindGrid dereferences DataObject, so LoadData must already have assigned it by this
            // point.
            InitializeComponent();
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
        public FrmDm_Floor_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool alowempty)
            : base(ftsmain, ds, tablename, condition, val, alowempty)
        {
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
            // SELECT mode shares the form's DataSet with the new data object; any other mode gives
            // it a separate one.
            if (Mode == ListMode.SELECT)
                DataObject = new Dm_Floor(GARRERIAMain, DataSet);
            else
                DataObject = new Dm_Floor(GARRERIAMain);
        }

        /// <summary>
        /// 
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
                           
           grid.SetTextColumn(DataObject.GetFieldInfo("FLOOR_ID"), true);
           grid.SetTextColumn(DataObject.GetFieldInfo("FLOOR_NAME"), false);
           // Building names come from the DM_BUILDING table in the same DataSet, so that table
           // must be loaded there for the lookup to resolve.
           grid.SetComboMultiColumn(DataObject.GetFieldInfo("BUILDING_ID"), DataObject.DataSet.Tables["DM_BUILDING"], "BUILDING_NAME", "BUILDING_ID", Base.Controls.ComboComType.NameOnly, true);
           grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
           grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
           grid.BindData();
                
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="isnew"></param>
        /// <param name="id"></param>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The detail constructor calls NewRecord when isnew is true. Otherwise it loads the
            // record by id, so id matters only for existing rows.
            frmDataEditDetail = new FrmDm_Floor_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditList(string tablename)
        {
            // Resolves the edit-list form type for a table name through the shared
            // Common.GetTypeDic lookup.
            return Common.GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose; the base always runs.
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
            this.Text = "FrmDm_Floor_List";
            this.Name = "FrmDm_Floor_List";
        }

        #endregion
    }
}
