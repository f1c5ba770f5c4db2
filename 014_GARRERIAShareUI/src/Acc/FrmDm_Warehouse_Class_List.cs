using System;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;

using GARRERIA.Tools;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareUI.Common;
using System.Data;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Warehouse_Class_List : FrmDataList
    {
        #region khai báo
        private System.ComponentModel.IContainer components;
        private string mDm_Warehouse_Class = string.Empty;
        /// <summary>
        /// Khởi tạo của DM_WAREHOUSE_CLASS - Khong su dung trong CS
        /// </summary>
        public FrmDm_Warehouse_Class_List()
        {
            // This constructor only builds the designer components; no grid is bound and no layout
            // is loaded.
            InitializeComponent();
        }
        public FrmDm_Warehouse_Class_List(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_WAREHOUSE_CLASS")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        /// <summary>
        /// The tablename argument is not used here; the base is always given "DM_WAREHOUSE_CLASS".
        /// </summary>
        public FrmDm_Warehouse_Class_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "DM_WAREHOUSE_CLASS", condition, val, allowempty)
        {
            // The literal condition "1=1" means no filter, so mDm_Warehouse_Class stays empty; any
            // other condition text is stored as given. The base constructor still receives the
            // condition unchanged.
            if (condition == "1=1")
            {
                mDm_Warehouse_Class = string.Empty;
            }
            else
            {
                mDm_Warehouse_Class = condition;
            }
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        /// <summary>
        /// Load du lieu tu SERVER
        /// </summary>
        public override void LoadData()
        {
            // In dictionary mode the business object wraps the DataSet supplied to the constructor
            // instead of loading from the server.
            if (Mode == ListMode.SELECT)
            {
                DataObject = new Dm_Warehouse_Class(GARRERIAMain, DataSet);
            }
            else
            {
                DataObject = new Dm_Warehouse_Class(GARRERIAMain);
            }
        }
        #endregion

        #region Gird
        /// <summary>
        /// tao Grid
        /// </summary>
        public override void BindGrid()
        {
            // This reads DataObject, so DataObject must already be set when the constructors call
            // BindGrid.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, "DM_WAREHOUSE_CLASS");
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("WAREHOUSE_CLASS_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("WAREHOUSE_CLASS_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.BindData();
        }

        /// <summary>
        /// Goi taoi Form chi tiet -Neu la Tu dien thi Xoa EditDetail
        /// </summary>
        /// <param name="isnew"></param>
        /// <param name="id"></param>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {           
            // Condition is passed through so the edit form works under the same filter as this
            // list.
            frmDataEditDetail = new FrmDm_Warehouse_Class_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);           
        }
        /// <summary>
        /// Lay du lieu từ điểiển
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Warehouse_Class_List";
        }
        #endregion
    }
}
