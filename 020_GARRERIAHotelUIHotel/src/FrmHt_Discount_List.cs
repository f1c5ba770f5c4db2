/*
 * Lists discount records from the HT_DISCOUNT table and opens a detail form to add or edit one.
 * Both working constructors hand data setup to the base form, then bind the grid, configure the
 * columns and toolbar, and restore the layout, in that order. LoadData chooses how the HT_Discount
 * object is built based on the list mode. GetfrmDataEditDetail passes the list's current Condition
 * on to the detail form.
 */
using System;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel;
using DevExpress.XtraEditors;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using GARRERIA.ReportBase;
using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.HotelUI.Hotel
{
    /// <summary>
    /// FrmHt_Discount_List
    /// </summary>
    public class FrmHt_Discount_List : FrmDataList
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Construction
        /// </summary>
        public FrmHt_Discount_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="ftsmain"></param>
        public FrmHt_Discount_List(GARRERIAMain ftsmain)
            : base(ftsmain, "HT_DISCOUNT")
        {
            InitializeComponent();
            // BindGrid reads DataObject directly after InitializeComponent, so the data object
            // must already exist when the constructor body runs.
            BindGrid();
            //Cap init grid
            ConfigGrid();
            //Cap init ToolBar
            ConfigAction();
            //Phuc hoi vi tri grid
            LoadLayout();

        }

        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        /// <param name="tablename"></param>
        /// <param name="condition"></param>
        /// <param name="val"></param>
        /// <param name="alowempty"></param>
        public FrmHt_Discount_List(GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename, string condition, string val, bool alowempty)
            : base(ftsmain, ds, tablename, condition, val, alowempty)
        {
            // This overload forwards a caller's dataset, table name, condition, value and empty
            // flag to the base form. The rest of its setup matches the other constructor.
            InitializeComponent();
            BindGrid();
            //Cap init grid
            ConfigGrid();
            //Cap init ToolBar
            ConfigAction();
            //Phuc hoi vi tri grid
            LoadLayout();

        }

        /// <summary>
        /// LoadData
        /// </summary>
        public override void LoadData()
        {
            // In LIST mode the data object is built over the form's existing DataSet. In any other
            // mode it is a new HT_Discount without one.
            if (Mode == ListMode.LIST)
            {
                DataObject = new HT_Discount(GARRERIAMain, DataSet);
            }
            else
            {
                DataObject = new HT_Discount(GARRERIAMain);
            }
        }

        /// <summary>
        /// BindGrid
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            //Grid in editgrid
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            // Business source choices come from DM_PR_DETAIL in the same dataset, showing
            // PR_DETAIL_NAME and saving PR_DETAIL_ID.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("BUSINESS_SOURCE_ID"), DataObject.DataSet.Tables["DM_PR_DETAIL"], "PR_DETAIL_NAME", "PR_DETAIL_ID", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("DISCOUNT_TYPE"), HotelEnum.DiscountTypeToBind.GetDiscountTypeList(this.GARRERIAMain));
            // DISCOUNT amounts use the TPSTVND number format setting, the same column setup as the
            // editable discount grid.
            grid.SetNumberColumn(DataObject.GetFieldInfo("DISCOUNT"), this.GARRERIAMain.TPSTVND);
            grid.SetDateColumn(DataObject.GetFieldInfo("VALID_DATE"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);

            // Bound only after all columns have their types.
            grid.BindData();
        }

        /// <summary>
        /// Phương thức khởi tạo form sửa
        /// </summary>
        /// <param name="isnew"></param>
        /// <param name="id"></param>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The detail form receives this list as its owner, the new-or-edit flag, the row id
            // and the list's current Condition.
            frmDataEditDetail = new FrmHt_Discount_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }

        /// <summary>
        /// Phương thức lấy dic
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            // Resolves the edit-list form type for a table name through GetTypeDic.
            return GetTypeDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// Phương thức dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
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
            this.Text = "FrmHt_Discount_List";
            this.Name = "FrmHt_Discount_List";
        }
    }
}
