/*
 * Lists warehouses in a grid and opens a warehouse edit form for a selected or new row, on top of
 * the shared FrmDataList behaviour. Both constructors run the same fixed sequence: designer setup,
 * BindGrid, ConfigGrid, ConfigAction, then LoadLayout. LoadData picks how the Dm_Warehouse data
 * object is built based on the list mode. BindGrid reads DataObject and its DataSet, so the data
 * object must already exist before the constructor body calls it.
 */
using System;
using System.ComponentModel;

using System.ComponentModel.Design;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using System.Windows.Forms;
using System.Drawing;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System.Data;
namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Warehouse_List : FrmDataList
    {
        #region Khai bao
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// Khoi tao cac gia tri ban dau
        /// </summary>
        public FrmDm_Warehouse_List(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Warehouse")
        {
            // BindGrid runs first so the grid has its columns and data before ConfigGrid,
            // ConfigAction and LoadLayout run.
            InitializeComponent();

            BindGrid();
            ConfigGrid();

            ConfigAction();

            LoadLayout();
        }

        /// <summary>
        /// Passes the caller's tablename to the base unchanged, whereas the one-argument
        /// constructor always uses "Dm_Warehouse".
        /// </summary>
        public FrmDm_Warehouse_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();

            ConfigAction();

            LoadLayout();
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Size = new System.Drawing.Size(300, 300);
            this.Text = "FrmDm_Warehouse_List";
            this.Name = "FrmDm_Warehouse_List";
        }
        #endregion

        #region Grid
        /// <summary>
        /// Load du lieu tu SERVER
        /// </summary>
        public override void LoadData()
        {
            // In SELECT mode the data object is built over the DataSet the caller supplied; in any
            // other mode it is built from GARRERIAMain alone.
            if (Mode == ListMode.SELECT)
            {
                DataObject = new Dm_Warehouse(GARRERIAMain, DataSet);
            }
            else
            {
                DataObject = new Dm_Warehouse(GARRERIAMain);
            }
        }

        /// <summary>
        /// Cau hinh luoi
        /// </summary>
        public override void BindGrid()
        {
            // DataObject must be non-null here, otherwise every column setup below fails.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetIDTextColumn(DataObject.GetFieldInfo("WAREHOUSE_ID"));

            grid.SetTextColumn(DataObject.GetFieldInfo("WAREHOUSE_NAME"), false);
            // Each combo column needs its lookup table (DM_WAREHOUSE_CLASS, DM_ROOM,
            // DM_ORGANIZATION) in DataObject.DataSet; the cell stores the ID column and, with
            // NameOnly, displays the name column.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("WAREHOUSE_CLASS_ID"), DataObject.DataSet.Tables["DM_WAREHOUSE_CLASS"],
                "WAREHOUSE_CLASS_NAME", "WAREHOUSE_CLASS_ID", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ROOM_ID"), DataObject.DataSet.Tables["DM_ROOM"],
                "ROOM_NAME", "ROOM_ID", ComboComType.NameOnly, false);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"), DataObject.DataSet.Tables["DM_ORGANIZATION"],
                "ORGANIZATION_NAME", "ORGANIZATION_ID", ComboComType.NameOnly, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);

            // Both account columns use the same ID text column setup as WAREHOUSE_ID.
            grid.SetIDTextColumn(DataObject.GetFieldInfo("COST_ACCOUNT_ID"));
            grid.SetIDTextColumn(DataObject.GetFieldInfo("SALE_COST_ACCOUNT_ID"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_PARENT"));
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENT"), false);
            
            // Called last, after every column has been defined.
            grid.BindData();
        }

        /// <summary>
        /// Goi taoi Form chi tiet -Neu la Tu dien thi Xoa EditDetail
        /// </summary>
        /// <param name="isnew"></param>
        /// <param name="id"></param>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The detail form receives this list, the new-or-edit flag, the row id and the current
            // Condition.
            frmDataEditDetail = new FrmDm_Warehouse_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);           
        }
        /// <summary>
        /// Lay du lieu từ điểiển
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditList(string tablename)
        {
            // The edit-list form type is looked up by table name through GetTypeDic.
            return GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion
    }
}
